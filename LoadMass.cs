/*
 * Models a non-rotating mass load. The constructor fixes its MainType to Mass. Assigning Mass
 * raises PropertyChanged only when the value differs, so re-assigning the same value stays silent.
 * Unlike Coupling's setters, it notifies regardless of AutoSelect.
 */
using System.ComponentModel;

namespace DockSample
{
    public class LoadMass : DetachableLoad
    {
        private double                      _mass;

        public LoadMass(string name)
        {
            _name                           = name;
            _mainType                       = DockSample.MainType.Mass;
        }

        #region Properties

        [Description("Moving (non rotating) mass in kilograms (kg)."), 
            Category("Main"), ReadOnly(false)]
        public double Mass
        {
            get
            {
                return _mass;
            }
            set
            {
                if (value != _mass)
                {
                    _mass                   = value;
                    OnPropertyChanged("Mass");
                }
            }
        }

        #endregion
    }
}
