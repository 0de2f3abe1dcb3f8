/*
 * Adds to LoadResult an inertia ratio whose setter calls OnPropertyChanged only when the value
 * changes.
 */
namespace DockSample
{
    public class MotorResult : LoadResult
    {
        protected double _inertiaRatio;
 
        public MotorResult()
            : base()
        {

        }

        public double InertiaRatio
        {
            get { return this._inertiaRatio; }
            set
            {
                // Exact comparison, so NaN never equals itself and assigning it always notifies.
                if (value == _inertiaRatio) return;
                _inertiaRatio = value;
                OnPropertyChanged("InertiaRatio");
            }
        }
    }
}
