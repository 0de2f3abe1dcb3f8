using System.ComponentModel;

namespace DockSample
{
    /// <summary>
    /// A load with a fixed external force; its type is always MainType.Force.
    /// </summary>
    public class LoadForce : DetachableLoad
    {
        protected double _force;

        public LoadForce(string name)
        {
            _name = name;
            _mainType = MainType.Force;
        }

        [Category("Main"), Description("External force in newtons (N).")]
        public double Force
        {
            get { return _force; }
            set
            {
                // Assigning an equal value raises no change notification.
                if (value != _force)
                {
                    _force = value;
                    OnPropertyChanged("Force");
                }
            }
        }
    }
}
