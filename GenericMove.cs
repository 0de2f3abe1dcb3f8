namespace DockSample
{
    /// <summary>
    /// Subclasses raise change events through the protected OnPropertyChanged overloads, since the
    /// event can only be invoked from this class.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : System.ComponentModel.INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Implementation
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        // Protected Invocation Method for use by subclasses.

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;

            // With no subscribers, raising a change does nothing.
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Pass the exact public property name, because bindings match on that string.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion // INotifyPropertyChanged Implementation
    }
    /// <summary>
    /// Generic move class
    /// </summary>
    public abstract class GenericMove : NotifyPropertyChangedBase
    {
        protected string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // OldName moves only on a real change, so it always holds the name before the
                // latest rename. After the first assignment it is the field's earlier value, which
                // is null unless a subclass set it.
                if (value == _name) return;   // End here if no actual change.

                this._oldName = this._name;
                this._name = value;
                OnPropertyChanged("Name");
            }
        }

        protected string _oldName;
        /// <summary>
        /// This is read-only here, so it changes only through Name or a subclass writing _oldName.
        /// </summary>
        public string OldName
        {
            get { return _oldName; }
        }

        protected double _time;
        /// <summary>
        /// Move time in second
        /// </summary>
        public double Time
        {
            get { return _time; }
            set
            {
                // Exact double comparison: NaN never equals itself, so assigning NaN raises Time
                // again on every set. The same applies to every double property below.
                if (value == _time) return;   // End here if no actual change.

                _time = value;
                OnPropertyChanged("Time");
            }
        }

        protected double _degrees;
        /// <summary>
        /// degrees of arc
        /// </summary>
        public double Degrees
        {
            get { return _degrees; }
            set
            {
                if (value == _degrees) return;   // End here if no actual change.

                _degrees = value;
                OnPropertyChanged("Degrees");
            }
        }

        protected double _distance;
        /// <summary>
        /// microsteps
        /// </summary>
        public double Distance
        {
            get { return _distance; }
            set
            {
                if (value == _distance) return;   // End here if no actual change.
                
                _distance = value;
                OnPropertyChanged("Distance");
            }
        }

        protected double _initialSpeed;
        /// <summary>
        /// steps/second
        /// </summary>
        public double InitialSpeed
        {
            get { return _initialSpeed; }
            set
            {
                if (value == _initialSpeed) return;   // End here if no actual change.
                
                _initialSpeed = value;
                OnPropertyChanged("InitialSpeed");
            }
        }

        protected double _finalSpeed;
        /// <summary>
        /// steps/second
        /// </summary>
        public double FinalSpeed
        {
            get { return _finalSpeed; }
            set
            {
                if (value == _finalSpeed) return;   // End here if no actual change.
                
                _finalSpeed = value;
                OnPropertyChanged("FinalSpeed");
            }
        }

        protected double _averageAcc;
        /// <summary>
        /// steps/second^2
        /// </summary>
        public double AverageAcc
        {
            get { return _averageAcc; }
            set
            {
                if (value == _averageAcc) return;   // End here if no actual change.
                
                _averageAcc = value;
                OnPropertyChanged("AverageAcc");
            }
        }

        protected double _averageSpeed;
        /// <summary>
        /// steps/second
        /// </summary>
        public double AverageSpeed
        {
            get { return _averageSpeed; }
            set
            {
                if (value == _averageSpeed) return;   // End here if no actual change.
                
                _averageSpeed = value;
                OnPropertyChanged("AverageSpeed");
            }
        }
        
        /// <summary>
        /// The field starts at 0, outside the 1..100 range, until the setter first runs.
        /// </summary>
        protected double _percentSineVel;
        /// <summary>
        /// Percent of the period with speed changes
        /// </summary>
        public double PercentSineVel
        {
            get { return _percentSineVel; }
            set
            {
                // The equality test runs before clamping. With 100 stored, setting 150 passes the
                // test, clamps to 100 and still raises PercentSineVel although the stored value is
                // unchanged.
                if (value == _percentSineVel) return;   // End here if no actual change.

                // Clamp to 1..100. For example, 0.5 becomes 1 and 250 becomes 100.
                if (value > 100) value = 100;
                if (value < 1) value = 1;
                _percentSineVel = value;
                OnPropertyChanged("PercentSineVel");
            }
        }
        
        /// <summary>
        /// The field starts at 0, outside the 1..100 range, until the setter first runs.
        /// </summary>
        protected double _percentSineAcc;
        /// <summary>
        /// Percent of the period with acc changes
        /// </summary>
        public double PercentSineAcc
        {
            get { return _percentSineAcc; }
            set
            {
                // As with PercentSineVel, an out-of-range value such as 0 with 1 stored passes
                // this test and raises PercentSineAcc even though clamping leaves 1 in place.
                if (value == _percentSineAcc) return;   // End here if no actual change.
                
                if (value > 100) value = 100;
                if (value < 1) value = 1;
                _percentSineAcc = value;
                OnPropertyChanged("PercentSineAcc");
            }
        }

       
        public struct SectorOffset
        {
            public double timetoAdd, valuetoAdd;

            public SectorOffset(double remTime, double remValue)
            {
                timetoAdd = remTime;
                valuetoAdd = remValue;
            }
        }
    }
}
