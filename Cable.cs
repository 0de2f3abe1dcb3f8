/*
 * Models a cable accessory whose MainType is supplied by the caller rather than fixed, plus a
 * Length that is stored without raising any change notification.
 */
namespace DockSample
{
    public class Cable : GenericStaticComponent, IAccessory
    {
        public Cable(MainType mainType)
        {
            _mainType                       = mainType;
        }
        private double                      _length;

        public double Length
        {
            get
            {
                return _length;
            }
            set
            {
                if (value != _length)
                {
                    _length                 = value;
                }
            }
        }
    }
}
