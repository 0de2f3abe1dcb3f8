/*
 * Defines two component data classes: BrakeResistor, with resistance and power ratings, and Drive,
 * with current ratings, capacitor charge and an internal BrakeResistor. Both follow the same
 * setter rule: store the value and call OnPropertyChanged only when it differs, with no AutoSelect
 * guard. A Drive builds its own BrakeResistor in its constructor, so IntBrkRes is non-null unless
 * a caller later assigns null. Only BrakeResistor's properties carry Description and Category
 * attributes for a property grid.
 */
using System.ComponentModel;

namespace DockSample
{
    /// <summary>
    /// Brake resistor in a drive
    /// </summary>
    public class BrakeResistor : GenericStaticComponent, IAccessory
    {
        // USER'S DISPLAYED INFORMATION //
      
        private double _resistance;
        private double _maxPwr;
        private double _maxPwrDur;
        private double _pwrED;
        private double _nomPwr;

        /// <summary>
        /// Only a parameterless constructor exists, so unlike BrakeUnit no name is set at
        /// construction.
        /// </summary>
        public BrakeResistor()
        {
            _mainType = MainType.BrakeResistor;            
        }

        // PROPERTIES EXPOSED TO USER //

        [DescriptionAttribute("Resistance in ohms (Ω)."), CategoryAttribute("Regenerative")]
        public double Resistance
        {
            get
            {
                return _resistance;
            }
            set
            {
                if (value != _resistance)
                {
                    _resistance = value;
                    OnPropertyChanged("Resistance");
                }
            }
        }

        [DescriptionAttribute("Maximum brake power in watts (W)."), CategoryAttribute("Regenerative")]
        public double MaxPwr
        {
            get
            {
                return _maxPwr;
            }
            set
            {
                if (value != _maxPwr)
                {
                    _maxPwr = value;
                    OnPropertyChanged("MaxPwr");
                }
            }
        }

        [DescriptionAttribute("Maximum brake time in seconds (s) at maximum current."), CategoryAttribute("Regenerative")]
        public double MaxPwrDur
        {
            get
            {
                return _maxPwrDur;
            }
            set
            {
                if (value != _maxPwrDur)
                {
                    _maxPwrDur = value;
                    OnPropertyChanged("MaxPwrDur");
                }
            }
        }
               
        [DescriptionAttribute("Maximum brake time in seconds (s) at maximum current."), CategoryAttribute("Regenerative")]
        public double PwrED
        {
            get
            {
                return _pwrED;
            }
            set
            {
                if (value != _pwrED)
                {
                    _pwrED = value;
                    OnPropertyChanged("PwrED");
                }
            }
        }

        /// <summary>
        /// ReadOnly(true) lets a property grid show NomPwr without letting the user edit it there,
        /// but code can still assign it through the public setter.
        /// </summary>
        [DescriptionAttribute("Nominal brake power in watts (W)."), ReadOnly(true), CategoryAttribute("Regenerative")]
        public double NomPwr
        {
            get
            {
                return _nomPwr;
            }
            set
            {
                if (value != _nomPwr)
                {
                    _nomPwr = value;
                    OnPropertyChanged("NomPwr");
                }
            }
        }
    }
    /// <summary>
    /// Drive
    /// </summary>
    public class Drive : GenericStaticComponent, IAccessory
    {
        // USER'S DISPLAYED INFORMATION //
        private BrakeResistor _intBrkRes;
        private double _capCharge;
        private double _maxCur;
        private double _maxCurDur;
        private double _curED;
        private double _nomCur;

        public Drive()
        {
            _mainType = MainType.Drive;
            // Each Drive created here gets its own new BrakeResistor, so drives built this way do
            // not share a resistor.
            _intBrkRes = new BrakeResistor();
        }

        // PROPERTIES EXPOSED TO USER //
        public BrakeResistor IntBrkRes
        {
            get
            {
                return _intBrkRes;
            }
            set
            {
                // Assigning the instance already held raises no notification, and changes made
                // inside the resistor are reported by the resistor's own OnPropertyChanged, not as
                // an IntBrkRes change.
                if (value != _intBrkRes)
                {
                    _intBrkRes = value;
                    OnPropertyChanged("IntBrkRes");
                }
            }
        }        

        /// <summary>
        /// Like the other numeric fields, CapCharge starts at 0, so assigning 0 to a new drive
        /// raises no notification.
        /// </summary>
        public double CapCharge
        {
            get
            {
                return _capCharge;
            }
            set
            {
                if (value != _capCharge)
                {
                    _capCharge = value;
                    OnPropertyChanged("CapCharge");
                }
            }
        }

        
        public double MaxCur
        {
            get
            {
                return _maxCur;
            }
            set
            {
                if (value != _maxCur)
                {
                    _maxCur = value;
                    OnPropertyChanged("MaxCur");
                }
            }
        }

        public double MaxCurDur
        {
            get
            {
                return _maxCurDur;
            }
            set
            {
                if (value != _maxCurDur)
                {
                    _maxCurDur = value;
                    OnPropertyChanged("MaxCurDur");
                }
            }
        }

        public double CurED
        {
            get
            {
                return _curED;
            }
            set
            {
                if (value != _curED)
                {
                    _curED = value;
                    OnPropertyChanged("CurED");
                }
            }
        }

        public double NomCur
        {
            get
            {
                return _nomCur;
            }
            set
            {
                if (value != _nomCur)
                {
                    _nomCur = value;
                    OnPropertyChanged("NomCur");
                }
            }
        }
    }
}
