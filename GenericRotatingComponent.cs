/*
 * Holds the torque and speed ratings shared by rotating components and derives each nominal value
 * from its maximum, its duration and its duty-cycle percentage. Setting MaxTrq, MaxTrqDur or TrqED
 * recomputes NomTrq through the NomTrq setter. MaxSpd, MaxSpdDur and SpdED do the same for NomSpd.
 * Every setter here ignores an unchanged value. While the inherited AutoSelect flag is set, a
 * setter stores the new value but raises no change notification, so values the application fills
 * in do not signal as user edits.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DockSample
{
	// Base class for shafts, breaks and load components
    public abstract class GenericRotatingComponent : GenericStaticComponent
	{
        // General shaft fields for all rotating components
        protected double _inertia;
        /// <summary>
        /// The torque setters below write this through the NomTrq property, so the same AutoSelect
        /// notification rule applies to it.
        /// </summary>
        protected double _maxTrq;
        protected double _nomTrq;
        /// <summary>
        /// The defaults of 1 second at maximum and a 10 percent duty cycle let the first MaxTrq
        /// assignment produce a nominal value without setting either of them first. For example,
        /// MaxTrq 20 then gives NomTrq sqrt(400 × 0.1) ≈ 6.32.
        /// </summary>
        protected double _maxTrqDur = 1.0;
        protected double _trqED = 10.0;
        protected double _maxSpd;
        protected double _nomSpd;
        /// <summary>
        /// The speed pair has the same defaults as the torque pair and feeds the NomSpd formula.
        /// </summary>
        protected double _maxSpdDur = 1.0;
        protected double _spdED = 10.0;

        [ReadOnly(false)]
        [Category("Main")]
        [Description("Inertia in kilogram times squaremeter (kg•m²).")]
        [Editor(typeof(UIInertiaEditor), typeof(UITypeEditor))]
        public double Inertia
        {
            get { return _inertia; }
            set
            {
                if (value != _inertia)
                {
                    _inertia = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Inertia");
                }
            }
        }

        /// <summary>
        /// RefreshProperties.All makes a property grid reload every row after an edit, so the
        /// recomputed, read-only NomTrq shows at once.
        /// </summary>
        [ReadOnly(false)]
        [Category("Torque")]
        [Description("Maximum torque in newton meters (Nm).")]
        [RefreshProperties(RefreshProperties.All)]
        public double MaxTrq
        {
            get { return _maxTrq; }
            set
            {
                if (value != _maxTrq)
                {
                    _maxTrq = value;
                    // The field is assigned first so the formula uses the new maximum. The
                    // duration cancels out, leaving MaxTrq × sqrt(TrqED/100); with MaxTrq 50 and
                    // TrqED 25 this is sqrt(2500 × 0.25) = 25. A duration of 0 gives 0/0, so
                    // NomTrq becomes NaN, and TrqED 0 gives 0. NomTrq's own notification is raised
                    // before this property's.
                    this.NomTrq = Math.Sqrt((Math.Pow(_maxTrq, 2) * _maxTrqDur) / (_maxTrqDur / (_trqED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("MaxTrq");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Torque")]
        [Description("Maximum time in seconds (s) at maximum torque.")]
        [RefreshProperties(RefreshProperties.All)]
        public double MaxTrqDur
        {
            get { return _maxTrqDur; }
            set
            {
                if (value != _maxTrqDur)
                {
                    _maxTrqDur = value;
                    // Because the duration cancels, NomTrq changes here only when moving to or
                    // from a duration of 0, which yields NaN.
                    this.NomTrq = Math.Sqrt((Math.Pow(_maxTrq, 2) * _maxTrqDur) / (_maxTrqDur / (_trqED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("MaxTrqDur");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Torque")]
        [Description("Maximum time at maximum torque in percent (%) of the total cycle time.")]
        [RefreshProperties(RefreshProperties.All)]
        public double TrqED
        {
            get { return _trqED; }
            set
            {
                if (value != _trqED)
                {
                    _trqED = value;
                    // A negative TrqED puts a negative value under the root and makes NomTrq NaN.
                    // A value of 100 makes NomTrq equal MaxTrq.
                    this.NomTrq = Math.Sqrt((Math.Pow(_maxTrq, 2) * _maxTrqDur) / (_maxTrqDur / (_trqED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("TrqED");
                }
            }
        }

        /// <summary>
        /// The grid shows this row read-only, and SetOrResetReadOnlyAttributes relocks it. Its
        /// value comes from the three torque setters above.
        /// </summary>
        [ReadOnly(true)]
        [Category("Torque")]
        [Description("Nominal torque for continous operation in newton meters (Nm).")]
        public double NomTrq
        {
            get { return _nomTrq; }
            set
            {
                if (value != _nomTrq)
                {
                    _nomTrq = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("NomTrq");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Speed")]
        [Description("Maximum speed in revolutions per minute (rpm).")]
        [RefreshProperties(RefreshProperties.All)]
        public double MaxSpd
        {
            get { return _maxSpd; }
            set
            {
                if (value != _maxSpd)
                {
                    _maxSpd = value;
                    // This uses the same derivation as NomTrq: MaxSpd 3000 with the default SpdED
                    // of 10 gives 3000 × sqrt(0.1) ≈ 949 rpm.
                    this.NomSpd = Math.Sqrt((Math.Pow(_maxSpd, 2) * _maxSpdDur) / (_maxSpdDur / (_spdED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("MaxSpd");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Speed")]
        [Description("Maximum time in seconds (s) at maximum speed.")]
        [RefreshProperties(RefreshProperties.All)]
        public double MaxSpdDur
        {
            get { return _maxSpdDur; }
            set
            {
                if (value != _maxSpdDur)
                {
                    _maxSpdDur = value;
                    this.NomSpd = Math.Sqrt((Math.Pow(_maxSpd, 2) * _maxSpdDur) / (_maxSpdDur / (_spdED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("MaxSpdDur");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Speed")]
        [Description("Maximum time at maximum speed in percent (%) of the total cycle time.")]
        [RefreshProperties(RefreshProperties.All)]
        public double SpdED
        {
            get { return _spdED; }
            set
            {
                if (value != _spdED)
                {
                    _spdED = value;
                    this.NomSpd = Math.Sqrt((Math.Pow(_maxSpd, 2) * _maxSpdDur) / (_maxSpdDur / (_spdED / 100.0)));
                    
                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("SpdED");
                }
            }
        }

        /// <summary>
        /// The speed setters above fill this value, and the grid shows it read-only.
        /// </summary>
        [ReadOnly(true)]
        [Category("Speed")]
        [Description("Nominal speed for continous operation in revolutions per minute (rpm).")]
        public double NomSpd
        {
            get { return _nomSpd; }
            set
            {
                if (value != _nomSpd)
                {
                    _nomSpd = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("NomSpd");
                }
            }
        }
	}

}
