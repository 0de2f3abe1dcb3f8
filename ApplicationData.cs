/*
 * Holds six free-text fields that describe a sizing project, and reports each real change by name
 * through OnPropertyChanged. The Category, ReadOnly and Description attributes group the fields
 * under Application in a PropertyGrid, where MainForm edits them. After an edit there, MainForm
 * rebuilds the ApplicationData tree node from this object. Each setter compares with the string !=
 * operator, so assigning an equal value, including null over null, raises nothing.
 */
using System.ComponentModel;

namespace DockSample
{
    /// <summary>
    /// Data about the application being sized, shown under OverView and edited in the grid.
    /// </summary>
    public class ApplicationData : NotifyPropertyChangedBase
    {
        /// <summary>
        /// All six backing fields start null because the empty constructor assigns nothing, so a
        /// new project has every field unset until the grid or a loaded file fills it.
        /// </summary>
        private string _appName;
        /// <summary>
        /// Date is kept as free text, and no format is parsed or checked anywhere in this class.
        /// </summary>
        private string _date;
        private string _customer;
        private string _ourRef;
        private string _yourRef;
        private string _description;

        public ApplicationData()
        {
        }

        #region Properties

        [Category("Application"), ReadOnly(false), Description("Name of the application.")]
        public string AppName
        {
            get { return _appName; }
            set
            {
                // String != compares contents, so typing the same text again raises no
                // notification.
                if (value != _appName)
                {
                    _appName = value;
                    OnPropertyChanged("AppName");
                }
            }
        }

        [Category("Application"), ReadOnly(false), Description("Date of the sizing.")]
        public string Date
        {
            get { return _date; }
            set
            {
                if (value != _date)
                {
                    _date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        [Category("Application"), ReadOnly(false), Description("Customer the drive is sized for.")]
        public string Customer
        {
            get { return _customer; }
            set
            {
                if (value != _customer)
                {
                    _customer = value;
                    OnPropertyChanged("Customer");
                }
            }
        }

        [Category("Application"), ReadOnly(false), Description("Our reference.")]
        public string OurRef
        {
            get { return _ourRef; }
            set
            {
                if (value != _ourRef)
                {
                    _ourRef = value;
                    OnPropertyChanged("OurRef");
                }
            }
        }

        [Category("Application"), ReadOnly(false), Description("The customer's reference.")]
        public string YourRef
        {
            get { return _yourRef; }
            set
            {
                if (value != _yourRef)
                {
                    _yourRef = value;
                    OnPropertyChanged("YourRef");
                }
            }
        }

        [Category("Application"), ReadOnly(false), Description("Description of the application.")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        #endregion
    }
}
