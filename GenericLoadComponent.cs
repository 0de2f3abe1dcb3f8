using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace DockSample
{
	// Base class for shafts, breaks and load components
    public abstract class GenericLoadComponent : GenericRotatingComponent
	{
        // General shaft fields for all rotating components
        protected double _idleTrq;
        /// <summary>
        /// All these fields start at their type defaults. None of them feeds the derived nominal
        /// torque or speed.
        /// </summary>
        protected double _backlash;
        protected MechInterface _inpType;
        protected double _inpMinDia;
        protected double _inpMaxDia;
        protected double _inpRadFrc;
        protected double _inpAxFrc;

        /// <summary>
        /// IdleTrq is only stored. Unlike MaxTrq, it triggers no recalculation.
        /// </summary>
        [ReadOnly(false)]
        [Category("Main")]
        [Description("Torque in newton meters (Nm) when running without load.")]
        public double IdleTrq
        {
            get { return _idleTrq; }
            set
            {
                // Assigning an equal value raises nothing. NaN always counts as a change, because
                // it never equals itself.
                if (value != _idleTrq)
                {
                    _idleTrq = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("IdleTrq");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Main")]
        [Description("Maximum backlash in arcminutes (arcmin).")]
        public double Backlash
        {
            get { return _backlash; }
            set
            {
                if (value != _backlash)
                {
                    _backlash = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Backlash");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Mechanical input")]
        [Description("Mechanical input type.")]
        public MechInterface InpType
        {
            get { return _inpType; }
            set
            {
                if (value != _inpType)
                {
                    _inpType = value;
                // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("InpType");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Mechanical input")]
        [Description("Minimum input diameter in millimeters (mm).")]
        public double InpMinDia
        {
            get { return _inpMinDia; }
            set
            {
                if (value != _inpMinDia)
                {
                    // The minimum and maximum diameters are set independently; neither setter
                    // compares one with the other.
                    _inpMinDia = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("InpMinDia");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Mechanical input")]
        [Description("Maximum input diameter in millimeters (mm).")]
        public double InpMaxDia
        {
            get { return _inpMaxDia; }
            set
            {
                if (value != _inpMaxDia)
                {
                    _inpMaxDia = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("InpMaxDia");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Mechanical input")]
        [Description("Maximum radial force in newtons (N) on the mechanical input.")]
        public double InpRadFrc
        {
            get { return _inpRadFrc; }
            set
            {
                if (value != _inpRadFrc)
                {
                    // Forces are stored as given, with no sign or range check.
                    _inpRadFrc = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("InpRadFrc");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Mechanical input")]
        [Description("Maximum axial force in newtons (N) on the mechanical input.")]
        public double InpAxFrc
        {
            get { return _inpAxFrc; }
            set
            {
                if (value != _inpAxFrc)
                {
                    _inpAxFrc = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("InpAxFrc");
                }
            }
        }
	}

}
