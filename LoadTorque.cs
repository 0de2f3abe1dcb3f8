/*
 * A named torque load that fixes its main type to Torque and keeps a static torque value, raising
 * a change notification only when a different value is assigned.
 */
using System.ComponentModel;

namespace DockSample
{
    public class LoadTorque : DetachableLoad
    {
        protected double _torque;

        public LoadTorque(string name)
        {
            _name = name;
            _mainType = MainType.Torque;
        }

        [Category("Main"), Description("Static torque in newton meters (Nm).")]
        public double Torque
        {
            get { return _torque; }
            set
            {
                if (value != _torque)
                {
                    _torque = value;
                    OnPropertyChanged("Torque");
                }
            }
        }
    }
}
