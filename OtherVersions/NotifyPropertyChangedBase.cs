using System.ComponentModel;

namespace DockSample
{
    // Implements INotifyPropertyChanged.
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        // Notifies that a property has been changed.
        protected void OnPropertyChanged(PropertyChangedEventArgs e) { PropertyChangedEventHandler handler = PropertyChanged; if (handler != null) handler(this, e); }
        // Notifies that a property has been changed.
        protected void OnPropertyChanged(string propertyName) { OnPropertyChanged(new PropertyChangedEventArgs(propertyName)); }
        /// <summary>
        /// Raised through the protected OnPropertyChanged helpers; the handler is copied to a local
        /// first so an unsubscribe between the null check and the call cannot cause a null
        /// invocation.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
