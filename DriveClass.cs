/*
 * Holds the settings of a drive and of a brake resistor as two component classes that a property
 * grid or other binding code can edit. Each class stamps its main type in its constructor and
 * exposes plain double values through properties, and the drive also holds a link to a
 * BrakeResistor object. Every setter stores the value and calls OnPropertyChanged with the
 * property name only when the new value differs from the stored one, so listeners hear only of
 * real changes. The two classes share no state, and a Drive refers to a BrakeResistor only through
 * IntBrkRes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using WeifenLuo.WinFormsUI.Docking;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

using DockSample;
using DockSample.Customization;

namespace DockSample
{
    #region Class Drive
    public class Drive : GenericStaticComponent, IAccessory
    {
        // Regenerative
        private BrakeResistor _intBrkRes;
        private double _invEff;
        private double _capCharge;
        private double _maxCur;
        private double _maxCurDur;
        private double _curED;
        private double _nomCur;

        public Drive()
        {
            // Stamps the inherited main type so the component reads as a drive from the moment it
            // exists.
            _mainType = MainType.Drive;
        }
        public BrakeResistor IntBrkRes
        {
            get { return _intBrkRes; }
            set
            {
                // Compares with != against the held object, so assigning the same instance again
                // raises no notification, and setting null when null is stored stays silent too.
                if (value != _intBrkRes)
                {
                    _intBrkRes = value;
                    this.OnPropertyChanged("IntBrkRes");
                }
            }
        }
        public double InvEff
        {
            get { return _invEff; }
            set
            {
                // Doubles compare by value here, so setting 0.5 when 0.5 is stored is silent, but
                // a NaN never equals itself and assigning NaN raises the notification every time.
                if (value != _invEff)
                {
                    _invEff = value;
                    this.OnPropertyChanged("InvEff");
                }
            }
        }
        public double CapCharge
        {
            get { return _capCharge; }
            set
            {
                if (value != _capCharge)
                {
                    _capCharge = value;
                    this.OnPropertyChanged("CapCharge");
                }
            }
        }
        public double MaxCur
        {
            get { return _maxCur; }
            set
            {
                if (value != _maxCur)
                {
                    _maxCur = value;
                    this.OnPropertyChanged("MaxCur");
                }
            }
        }
        public double MaxCurDur
        {
            get { return _maxCurDur; }
            set
            {
                if (value != _maxCurDur)
                {
                    _maxCurDur = value;
                    this.OnPropertyChanged("MaxCurDur");
                }
            }
        }
        public double CurED
        {
            get { return _curED; }
            set
            {
                if (value != _curED)
                {
                    _curED = value;
                    this.OnPropertyChanged("CurED");
                }
            }
        }
        public double NomCur
        {
            get { return _nomCur; }
            set
            {
                if (value != _nomCur)
                {
                    _nomCur = value;
                    this.OnPropertyChanged("NomCur");
                }
            }
        }
    }
    #endregion

    #region Class BrakeResistor
    public class BrakeResistor : GenericStaticComponent, IAccessory
    {
        // Regenerative
        private double _resistance;
        private double _maxPwr;
        private double _maxPwrDur;
        private double _pwrED;
        private double _nomPwr;

        public BrakeResistor()
        {
            // Stamps the inherited main type as a brake resistor before any property is set.
            _mainType = MainType.BrakeResistor;
        }

        /// <summary>
        /// Category and Description tell a PropertyGrid to list this value under a Regenerative
        /// heading with this help text, while the Drive properties carry no such attributes and a
        /// grid shows them under its default category.
        /// </summary>
        [CategoryAttribute("Regenerative"),
         DescriptionAttribute("Resistance in ohms (Ω).")]
        public double Resistance
        {
            get { return _resistance; }
            set
            {
                if (value != _resistance)
                {
                    _resistance = value;
                    this.OnPropertyChanged("Resistance");
                }
            }
        }
        [CategoryAttribute("Regenerative"),
         DescriptionAttribute("Maximum brake power in watts (W).")]
        public double MaxPwr
        {
            get { return _maxPwr; }
            set
            {
                if (value != _maxPwr)
                {
                    _maxPwr = value;
                    this.OnPropertyChanged("MaxPwr");
                }
            }
        }
        [CategoryAttribute("Regenerative"),
         DescriptionAttribute("Maximum brake time in seconds (s) at maximum current.")]
        public double MaxPwrDur
        {
            get { return _maxPwrDur; }
            set
            {
                if (value != _maxPwrDur)
                {
                    _maxPwrDur = value;
                    this.OnPropertyChanged("MaxPwrDur");
                }
            }
        }
        [CategoryAttribute("Regenerative"),
         DescriptionAttribute("Maximum brake time in seconds (s) at maximum current.")]
        public double PwrED
        {
            get { return _pwrED; }
            set
            {
                if (value != _pwrED)
                {
                    _pwrED = value;
                    this.OnPropertyChanged("PwrED");
                }
            }
        }
        /// <summary>
        /// ReadOnly(true) only stops editing in a property grid, and the setter below still changes
        /// the value and raises the notification when code assigns it.
        /// </summary>
        [CategoryAttribute("Regenerative"),
         DescriptionAttribute("Nominal brake power in watts (W)."),
         ReadOnly(true)]
        public double NomPwr
        {
            get { return _nomPwr; }
            set
            {
                if (value != _nomPwr)
                {
                    _nomPwr = value;
                    this.OnPropertyChanged("NomPwr");
                }
            }
        }
    }
    #endregion
}
