namespace DockSample {
    /// <summary>
    /// Drive unit class
    /// </summary>
    public class DriveUnit : GenericStaticComponent
    {        
        private BrakeResistor _intBrkRes;
        private double _invEff;
        private double _capCharge;
        private double _maxCur;
        private double _maxCurDur;
        private double _curED;
        private double _nomCur;
        /// <summary>
        /// Stores the name in the base field _name and fixes the main type to Drive; every numeric
        /// property starts at 0 and IntBrkRes at null until set.
        /// </summary>
        public DriveUnit(string name) {
            _name = name;
            _mainType = MainType.Drive;
        }

        public BrakeResistor IntBrkRes { get => _intBrkRes;
            set {
                // Compares references: assigning a different instance with equal contents still
                // raises a change, and reassigning the same instance raises none.
                if (value != _intBrkRes) {
                    _intBrkRes = value;
                    // Raised only after the field is updated, so listeners reading IntBrkRes see
                    // the new value.
                    OnPropertyChanged("IntBrkRes");
                }
            }
        }

        public double InvEff { get => _invEff;
            set
            {
                // Exact double comparison: any bit difference raises a change. NaN never equals
                // itself, so setting NaN raises a change on every assignment.
                if (value != _invEff)
                {
                    _invEff = value;
                    OnPropertyChanged("InvEff");
                }
            }
        }

        public double CapCharge { get => _capCharge;
            set
            {
                if (value != _capCharge)
                {
                    _capCharge = value;
                    OnPropertyChanged("CapCharge");
                }
            }
        }

        public double MaxCur { get => _maxCur;
            set
            {
                if (value != _maxCur)
                {
                    _maxCur = value;
                    OnPropertyChanged("MaxCur");
                }
            }
        }
        
        public double MaxCurDur { get => _maxCurDur;
            set
            {
                if (value != _maxCurDur)
                {
                    _maxCurDur = value;
                    OnPropertyChanged("MaxCurDur");
                }
            }
        }

        public double CurED { get => _curED;
            set
            {
                if (value != _curED)
                {
                    _curED = value;
                    OnPropertyChanged("CurED");
                }
            }
        }

        public double NomCur { get => _nomCur;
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
