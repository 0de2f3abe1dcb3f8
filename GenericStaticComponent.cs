/*
 * Base for every component: it holds identity, catalogue and price data, raises a change
 * notification per property, and controls at run time which rows a property grid lets the user
 * edit. The ReadOnly attributes are changed in place through reflection, using the FieldInfo from
 * ReadOnlyFlag.Field, so a row's editability can follow state. Campaign unlocks or locks Sold, and
 * SetOrResetReadOnlyAttributes locks or unlocks a load's rows from its AutoSelect flag before
 * applying fixed exceptions. Most setters skip unchanged values and stay silent while AutoSelect
 * is set. Setting Sold on a component with an article number writes the flag to the database table
 * for its main type.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Reflection;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DockSample
{
	// Base class for static components
    public abstract class GenericStaticComponent : NotifyPropertyChangedBase, ICloneable
	{
        // General static fields for all components
        protected string _name;
        /// <summary>
        /// Holds the previous Name, captured by the Name setter just before it overwrites _name. It
        /// is read through OldName.
        /// </summary>
        protected string _oldName;
        /// <summary>
        /// While this is true, most setters store values without notifying; AutoSelect itself,
        /// Name, ArticleNo and MainType still notify.
        /// </summary>
        protected bool _autoSelect;
        /// <summary>
        /// Starts empty, so the Sold setter does not touch the database until an article number is
        /// given.
        /// </summary>
        protected string _articleNo = "";
        protected bool _campaign;
        protected bool _sold;
        protected Brand _brand;
        protected MainType _mainType;
        protected string _description = "";
        protected double _price;
        /// <summary>
        /// Efficiency in percent, defaulting to full efficiency.
        /// </summary>
        protected double _eff = 100.0;
        /// <summary>
        /// There is no setter, so this stays false unless a subclass writes the field.
        /// </summary>
        protected bool _detachable = false;
		
		/// <summary>
		/// MemberwiseClone copies the fields shallowly. Strings and numbers stand alone in the
		/// copy, but _brand refers to the same object if Brand is a reference type, and the clone
		/// keeps the same AutoSelect value.
		/// </summary>
		public object Clone()
        {
            return MemberwiseClone();
        }

		[RefreshProperties(RefreshProperties.All)]
        public void SetAutoSelectTrue()
        {
            // Looks up AutoSelect on the runtime type and sets its ReadOnly flag to true, which
            // locks that row in a grid; the _autoSelect value itself is not changed.
            PropertyDescriptor props = TypeDescriptor.GetProperties(GetType())["AutoSelect"];
            ReadOnlyAttribute attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            FieldInfo fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, true);
        }

		// Make sure to refresh properties when the iLoad is set because the list of components may have been changed
		[RefreshProperties(RefreshProperties.All)]
        public void SetOrResetReadOnlyAttributes(ILoad iLoad)
        {
            // The load's AutoSelect flag decides the base state. An auto-selected load gets every
            // row with its own ReadOnly locked and a manual one every such row unlocked, before the
            // fixed exceptions below.
            bool selected = iLoad.AutoSelect;
            PropertyDescriptor props;
            ReadOnlyAttribute attr;
            FieldInfo fi;

            // SET READ ONLY ALL FIELDS
            foreach (PropertyDescriptor rof in TypeDescriptor.GetProperties(iLoad))
            {
                attr = (ReadOnlyAttribute)rof.Attributes[typeof(ReadOnlyAttribute)];
                // A property without its own ReadOnly gets the shared default instance, which
                // every such property of every type uses; it is left alone.
                if (attr == ReadOnlyAttribute.Default) continue;
                fi = ReadOnlyFlag.Field(attr);
                // Every other row with its own ReadOnly takes the load's AutoSelect value. This
                // includes rows declared ReadOnly(true), such as Campaign, which the lines below
                // relock.
                fi.SetValue(attr, selected);
            }

            // UNSET READ ONLY FOR ALL SPECIFIED FIELDS
            props = TypeDescriptor.GetProperties(iLoad.GetType())["Name"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, false);

            props = TypeDescriptor.GetProperties(iLoad.GetType())["AutoSelect"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, false);

            // Campaign, MainType, NomSpd and NomTrq are locked whatever the load's AutoSelect
            // value.
            props = TypeDescriptor.GetProperties(iLoad.GetType())["Campaign"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, true);

            props = TypeDescriptor.GetProperties(iLoad.GetType())["Sold"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            // Sold's state is decided by this component's own AutoSelect and Campaign, not by
            // iLoad's. Sold is editable only for a manually chosen campaign item, the same rule
            // the Campaign setter applies.
            if (!AutoSelect && Campaign)
                fi.SetValue(attr, false);
            else
                fi.SetValue(attr, true);

            props = TypeDescriptor.GetProperties(iLoad.GetType())["MainType"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, true);

            // The nominal values are derived by the rotating-component setters, so their rows stay
            // locked.
            props = TypeDescriptor.GetProperties(iLoad.GetType())["NomSpd"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, true);

            props = TypeDescriptor.GetProperties(iLoad.GetType())["NomTrq"];
            attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
            fi = ReadOnlyFlag.Field(attr);
            fi.SetValue(attr, true);
        }

        [ReadOnly(false)]
        [Category("Application")]
        [Description("The identifying name of this component.")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    // The old value is saved before it is overwritten. This notification is raised
                    // whatever AutoSelect is.
                    _oldName = _name;
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Hidden from the grid and has no setter; it changes only through Name.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(false)]
        public string OldName
        {
            get { return _oldName; }
        }

        [ReadOnly(false)]
        [Category("Application")]
        [Description("Set whether this component is automatically selected " +
                    "by the application or manually by the the user.")]
        [RefreshProperties(RefreshProperties.All)]
        public bool AutoSelect
		{
            get { return _autoSelect; }
            set
            {
                // There is no equality check, so assigning the same value still raises a
                // notification. With RefreshProperties.All, that makes a grid re-read its rows.
                _autoSelect = value;
                OnPropertyChanged("AutoSelect");
            }
        }

        [ReadOnly(false)]
        [Category("Component")]
        [Description("Article no used when ordered by a customer.")]
        [Editor(typeof(UIArticleDialog), typeof(UITypeEditor))]
        public string ArticleNo
        {
            get { return _articleNo; }
            set
            {
                if (value != _articleNo)
                {
                    _articleNo = value;
                    OnPropertyChanged("ArticleNo");
                }
            }
        }

        [ReadOnly(true)]
        [Category("Component")]
        [Description("Component condition.")]
        public bool Campaign
		{
            get { return _campaign; }
            set
            {
                if (value != _campaign)
                {
                    _campaign = value;
                    
                    // Turning Campaign on unlocks Sold for editing, and turning it off locks Sold
                    // again. This runs even while AutoSelect is set; only the notification is
                    // skipped.
                    PropertyDescriptor props = TypeDescriptor.GetProperties(GetType())["Sold"];
                    ReadOnlyAttribute attr = (ReadOnlyAttribute)props.Attributes[typeof(ReadOnlyAttribute)];
                    FieldInfo fi = ReadOnlyFlag.Field(attr);

                    if (value == true)
                        fi.SetValue(attr, false);
                    else
                        fi.SetValue(attr, true);

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                    OnPropertyChanged("Campaign");
                }
            }
        }

        /// <summary>
        /// Declared read-only; it becomes editable through Campaign or
        /// SetOrResetReadOnlyAttributes.
        /// </summary>
        [ReadOnly(true)]
        [Category("Component")]
        [Description("Component is sold and cannot be used.")]
        public bool Sold
        {
            get { return _sold; }
            set
            {
                if (value != _sold)
                {
                    _sold = value;
                    // The database write happens before the notification and regardless of
                    // AutoSelect, and clearing Sold writes false the same way. With an empty
                    // article number, only the in-memory value changes.
                    if (ArticleNo != "")
                        this.MarkAsSoldInDb();

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                    OnPropertyChanged("Sold");
                }
            }
        }

        /// <summary>
        /// Locked by its declaration and by SetOrResetReadOnlyAttributes. MarkAsSoldInDb uses it to
        /// pick the table.
        /// </summary>
        [ReadOnly(true)]
        [Category("Component")]
        [Description("Main type of this component.")]
        public MainType MainType
        {
            get { return _mainType; }
            set
            {
                if (value != _mainType)
                {
                    _mainType = value;
                    OnPropertyChanged("MainType");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Component")]
        [Description("Brand name displayed on component.")]
        public Brand Brand
        {
            get { return _brand; }
            set
            {
                if (value != _brand)
                {
                    _brand = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Brand");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Component")]
        [Description("Brief description including model name and main properties not described by other fields.")]
        public string Description
        {
            get { return _description; }
            set
            {
                if (value != _description)
                {
                    _description = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Description");
                }
            }
        }

        [ReadOnly(false)]
        [Category("Component")]
        [Description("Customer list price in local currency.")]
        public double Price
        {
            get { return _price; }
            set
            {
                if (value != _price)
                {
                    _price = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Price");
                }
            }
        }

        /// <summary>
        /// No range check is made, so any double is stored.
        /// </summary>
        [ReadOnly(false)]
        [Category("Main")]
        [Description("(Efficiency) Total efficiency in percent (%) at nominal operation.")]
        public double Eff
        {
            get { return _eff; }
            set
            {
                if (value != _eff)
                {
                    _eff = value;

                    // Only trigger the sates if manually changed by the user
                    if (!AutoSelect)
                        OnPropertyChanged("Eff");
                }
            }
        }

        /// <summary>
        /// Hidden from the grid and has no setter; it returns _detachable.
        /// </summary>
        [Browsable(false)]
        public bool Detachable
        {
            get { return _detachable; }
        }

        /// <summary>
        /// Writes the current Sold value for this ArticleNo into the table for the component's main
        /// type. It runs synchronously inside Sold's setter, and no error is caught here, so a
        /// database failure propagates out of that setter.
        /// </summary>
        private void MarkAsSoldInDb()
        {
            // The database file is expected in a Database folder below the application's startup
            // directory.
            string dbPath = Application.StartupPath + @"\Database\DriveSystems.mdb";

            // Create a connector
            OleDbConnection dbCon = new OleDbConnection(
                "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source=" + dbPath + ";" +
                "Jet OLEDB:Database Password=YOUR_DB_PASSWORD;"
            );
            
            // Create a reference to the data base
            using (dbCon)
            {
                // The inner using disposes the data context first, then the outer using disposes
                // the connection.
                using (var dataContext = new dbDriveSystemsDataClassesDataContext(dbCon))
                {
                    // Only motors and gearboxes have a table here; for any other main type nothing
                    // is written.
                    if (this.MainType == MainType.Motor)
                        dataContext.ExecuteCommand("UPDATE tblMotors SET Sold = {0} WHERE ArticleNo = {1}", this.Sold, this.ArticleNo);
                    if (this.MainType == MainType.GearBox)
                        dataContext.ExecuteCommand("UPDATE tblGearBoxes SET Sold = {0} WHERE ArticleNo = {1}", this.Sold, this.ArticleNo);
                }
            }
        }
    }

}
