namespace DockSample
{
    /// <summary>
    /// Passive data holder for brake unit ratings. Every setter raises PropertyChanged only when
    /// the value actually changes.
    /// </summary>
    public class BrakeUnit : GenericStaticComponent
    {
        public BrakeUnit(string name)
        {
            _name                           = name;
            _mainType                       = DockSample.MainType.BrakeUnit;
        }

        #region Properties

        /// <summary>Max transistor current in amperes (A).
        /// If exceeded the brake unit may be damaged.
        /// </summary>
        public double MaxTransCur
        {
            get
            {
                return _maxTransCur;
            }
            set
            {
                // Comparing doubles for exact inequality means any tiny difference counts as a
                // change and raises the event.
                if (value != _maxTransCur)
                {
                    _maxTransCur = value;
                    OnPropertyChanged("MaxTransCur");
                }
            }
        }
        protected double _maxTransCur;

        /// <summary>Duration of max transistor current in seconds (s).
        /// </summary>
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
        protected double _maxTransDur;

        /// <summary>Max transistor load in percent (%) during intermittent operation.
        /// </summary>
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
        protected double _transED;

        /// <summary>Nominal transistor current in amperes (A).
        /// </summary>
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
        protected double _nomTransCur;

        /// <summary>Nominal DC (direct current) input voltage in volt DC (VDC).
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
        /// <summary>
        /// The field name is abbreviated differently from the BrkDCVolt property, but they refer to
        /// the same value.
        /// </summary>
        protected double _brkDCVlt;

        /// <summary>Minimum allowed resistance of brake resistor in ohms (OHM).
        /// If exceeded the brake unit may be damaged and brake energy 
        /// of motor will be dissipated in drive.
        /// </summary>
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
        protected double _minBrkRes;

        #endregion
    }
}
