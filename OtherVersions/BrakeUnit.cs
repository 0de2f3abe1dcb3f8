/*
 * Stores six numeric ratings of a brake unit component (MaxTransCur, MaxTransDur, TransED,
 * NomTransCur, BrkDCVolt, MinBrkRes) as double properties. Each setter stores a value only when it
 * differs and then always calls OnPropertyChanged with the property name. There is no AutoSelect
 * guard here, unlike GearBox, and no attributes are attached, so a property grid shows these
 * properties without descriptions or categories.
 */
namespace DockSample
{
    /// <summary>
    /// Macanical brake
    /// </summary>
    public class BrakeUnit : GenericStaticComponent
    {
        // USER'S DISPLAYED INFORMATION //

        protected double _maxTransCur;
        protected double _maxTransDur;
        protected double _transED;
        protected double _nomTransCur;
        protected double _brkDCVlt;
        protected double _minBrkRes;
        
        /// <summary>
        /// The only constructor takes a name, so callers must supply one; it also tags the object
        /// as MainType.BrakeUnit.
        /// </summary>
        public BrakeUnit(string name)
        {
            this.Name = name;
            _mainType = MainType.BrakeUnit;
        }

        // PROPERTIES EXPOSED TO USER //
        
        public double MaxTransCur
        {
            get
            {
                return _maxTransCur;
            }
            set
            {
                // All fields start at 0, so assigning 0 to a new unit raises no notification.
                if (value != _maxTransCur)
                {
                    _maxTransCur = value;
                    OnPropertyChanged("MaxTransCur");
                }
            }
        }

        public double MaxTransDur
        {
            get
            {
                return _maxTransDur;
            }
            set
            {
                if (value != _maxTransDur)
                {
                    _maxTransDur = value;
                    OnPropertyChanged("MaxTransDur");
                }
            }
        }

        public double TransED
        {
            get
            {
                return _transED;
            }
            set
            {
                if (value != _transED)
                {
                    _transED = value;
                    OnPropertyChanged("TransED");
                }
            }
        }

        public double NomTransCur
        {
            get
            {
                return _nomTransCur;
            }
            set
            {
                if (value != _nomTransCur)
                {
                    _nomTransCur = value;
                    OnPropertyChanged("NomTransCur");
                }
            }
        }

        /// <summary>
        /// The property name BrkDCVolt differs from the field _brkDCVlt; the string passed to
        /// OnPropertyChanged must match the property name, not the field.
        /// </summary>
        public double BrkDCVolt
        {
            get
            {
                return _brkDCVlt;
            }
            set
            {
                if (value != _brkDCVlt)
                {
                    _brkDCVlt = value;
                    OnPropertyChanged("BrkDCVolt");
                }
            }
        }

        public double MinBrkRes
        {
            get
            {
                return _minBrkRes;
            }
            set
            {
                if (value != _minBrkRes)
                {
                    _minBrkRes = value;
                    OnPropertyChanged("MinBrkRes");
                }
            }
        }

        
    }
}
