/*
 * Maps two database tables, motors and gearboxes, onto LINQ to SQL entity classes that a
 * DataContext fills from query results. For each mapped column, LINQ to SQL writes the value
 * straight into the private field named by Storage and does not call the property setter, so a
 * property with only a getter still receives its data. The motor class can change only Sold, while
 * every column of the gearbox class has a setter. Each setter raises PropertyChanging, assigns the
 * field and then raises PropertyChanged, and does so only when the value differs. The
 * DataContext's change tracker and any data-bound controls see edits through these two events.
 * Every column uses UpdateCheck.Never, so SubmitChanges finds the row to update by the ArticleNo
 * primary key alone.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace DockSample
{
    /// <summary>
    /// The class represents the database table of motors
    /// </summary>
    [Table] // tells LINQ that the class is a LINQ entity that matches a table, so lookups on the entity go to the table it is applied to
    public class tblMotors : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the mapped columns. The DataContext writes them directly through each
        /// Column's Storage name when it materializes a row. The explicit initializers only restate
        /// the default values, so a motor built with new holds null strings, zeros and false until
        /// it comes from a query.
        /// </summary>
        private string _ArticleNo = null;
        private string _Type = null;
        private string _Brand = null;
        private string _Description = null;
        private long _Eff = 0;
        private double _Inertia = 0.0;
        private long _InertiaRatio = 0;
        private long _Resolution = 0;
        private long _FldWeakSpd = 0;
        private double _MaxTrq = 0;
        private long _MaxTrqDur = 0;
        private long _TrqED = 0;
        private double _NomTrq = 0;
        private long _MaxSpd = 0;
        private long _MaxSpdDur = 0;
        private long _SpdED = 0;
        private long _NomSpd = 0;
        private string _OutType = null;
        private long _OutMinDia = 0;
        private long _OutMaxDia = 0;
        private long _OutRadFrc = 0;
        private int _OutAxFrc = 0;
        private double _PriceSEK = 0;
        private string _Braked = null;
        private double _DrivePrice = 0;
        private string _Family = null;
        /// <summary>
        /// Holds the BIT column exposed by the Campaign property. The field name and the property
        /// name differ, and Storage ties the column to this field.
        /// </summary>
        private bool _Used = false;
        /// <summary>
        /// Has no initializer, so it starts as false like the other bool field. Unlike every other
        /// motor field, it can be changed after loading through the Sold setter.
        /// </summary>
        private bool _Sold;


        /// <summary>
        /// LINQ to SQL builds entities with this parameterless constructor and then fills the
        /// fields. A constructor with parameters would have to keep this one alongside it.
        /// </summary>
        public tblMotors()
        {
        }

        /// <summary>
        /// Primary key of the motor table. The DataContext uses it to match rows to already tracked
        /// objects, so the same ArticleNo returns the same instance within one context.
        /// SubmitChanges also uses it alone in the update's row filter. No setter is exposed, so a
        /// loaded motor's key cannot change.
        /// </summary>
        [Column(Storage = "_ArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string ArticleNo
        {
            get
            {
                return this._ArticleNo;
            }
        }
        /// <summary>
        /// The property is called SubType, but Storage points at the _Type field, so the column and
        /// the property name differ. Queries written against SubType still translate to that
        /// column.
        /// </summary>
        [Column(Storage = "_Type", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string SubType
        {
            get
            {
                return this._Type;
            }
        }
        [Column(Storage = "_Brand", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Brand
        {
            get
            {
                return this._Brand;
            }
        }
        [Column(Storage = "_Description", DbType = "VARCHAR(65)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
        }
        /// <summary>
        /// From here on, every numeric column is also marked UpdateCheck.Never. An update therefore
        /// does not compare the stored value to detect concurrent edits, and a later write simply
        /// overwrites whatever another user saved.
        /// </summary>
        [Column(Storage = "_Eff", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long Eff
        {
            get
            {
                return this._Eff;
            }
        }
        [Column(Storage = "_Inertia", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double Inertia
        {
            get
            {
                return this._Inertia;
            }
        }
        [Column(Storage = "_InertiaRatio", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long InertiaRatio
        {
            get
            {
                return this._InertiaRatio;
            }
        }
        [Column(Storage = "_Resolution", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long Resolution
        {
            get
            {
                return this._Resolution;
            }
        }
        [Column(Storage = "_FldWeakSpd", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long FldWeakSpd
        {
            get
            {
                return this._FldWeakSpd;
            }
        }
        [Column(Storage = "_MaxTrq", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double MaxTrq
        {
            get
            {
                return this._MaxTrq;
            }
        }
        [Column(Storage = "_MaxTrqDur", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long MaxTrqDur
        {
            get
            {
                return this._MaxTrqDur;
            }
        }
        [Column(Storage = "_TrqED", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long TrqED
        {
            get
            {
                return this._TrqED;
            }
        }
        [Column(Storage = "_NomTrq", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double NomTrq
        {
            get
            {
                return this._NomTrq;
            }
        }
        [Column(Storage = "_MaxSpd", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long MaxSpd
        {
            get
            {
                return this._MaxSpd;
            }
        }
        [Column(Storage = "_MaxSpdDur", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long MaxSpdDur
        {
            get
            {
                return this._MaxSpdDur;
            }
        }
        [Column(Storage = "_SpdED", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long SpdED
        {
            get
            {
                return this._SpdED;
            }
        }
        [Column(Storage = "_NomSpd", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long NomSpd
        {
            get
            {
                return this._NomSpd;
            }
        }
        [Column(Storage = "_OutType", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string OutType
        {
            get
            {
                return this._OutType;
            }
        }
        [Column(Storage = "_OutMinDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutMinDia
        {
            get
            {
                return this._OutMinDia;
            }
        }
        [Column(Storage = "_OutMaxDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutMaxDia
        {
            get
            {
                return this._OutMaxDia;
            }
        }
        [Column(Storage = "_OutRadFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutRadFrc
        {
            get
            {
                return this._OutRadFrc;
            }
        }
        [Column(Storage = "_OutAxFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int OutAxFrc
        {
            get
            {
                return this._OutAxFrc;
            }
        }
        /// <summary>
        /// Exposed as Price but stored in _PriceSEK. LINQ queries must use the property name Price,
        /// and the mapping turns it into that column.
        /// </summary>
        [Column(Storage = "_PriceSEK", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double Price
        {
            get
            {
                return this._PriceSEK;
            }
        }
        [Column(Storage = "_Braked", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Braked
        {
            get
            {
                return this._Braked;
            }
        }
        [Column(Storage = "_DrivePrice", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double DrivePrice
        {
            get
            {
                return this._DrivePrice;
            }
        }
        [Column(Storage = "_Family", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string Family
        {
            get
            {
                return this._Family;
            }
        }
        /// <summary>
        /// Exposed as Campaign over the _Used field. This property has no setter, so the flag can
        /// only be read on a motor, unlike the gearbox class.
        /// </summary>
        [Column(Storage = "_Used", DbType = "BIT", UpdateCheck = UpdateCheck.Never)]
        public bool Campaign
        {
            get
            {
                return this._Used;
            }
        }
        /// <summary>
        /// The only motor member that can be changed and saved. Setting it marks the entity as
        /// modified, so the next SubmitChanges on the owning DataContext writes this column for the
        /// row with this ArticleNo.
        /// </summary>
        [Column(Storage = "_Sold", DbType = "BIT", UpdateCheck = UpdateCheck.Never)]
        public bool Sold
        {
            get
            {
                return this._Sold;
            }
            set
            {
                // Skips the notifications when the value does not change. For example, with _Sold
                // already true, assigning true raises no events and leaves the entity unmodified.
                // Assigning false raises PropertyChanging, stores false and raises
                // PropertyChanged("Sold").
                if ((this._Sold != value))
                {
                    // Must run before the assignment: the change tracker reacts to
                    // PropertyChanging by keeping the entity's original values, which it later
                    // compares against to build the update.
                    this.SendPropertyChanging();
                    _Sold = value;
                    // The string has to match the property name exactly, or bindings listening for
                    // "Sold" will not refresh.
                    this.SendPropertyChanged("Sold");
                }
            }
        }
        #region INotifyPropertyChanging Members

        /// <summary>
        /// The DataContext subscribes to this event on the entities it tracks. While an entity has
        /// not raised it, LINQ to SQL can treat it as unchanged without comparing values.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// One shared, immutable argument object with an empty property name is reused for every
        /// changing notification. An empty name signals that the entity is about to change without
        /// saying which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Raised by each setter just before its field is written. It checks for subscribers first,
        /// so an entity created with new and never attached to a DataContext raises nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called after the field is written with the property name, not the storage field name, so
        /// listeners receive "Price" or "Campaign" rather than "_PriceSEK" or "_Used".
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
    
    /// <summary>
    /// The class represents the database table of gearboxes
    /// </summary>
    [Table] // tells LINQ that the class is a LINQ entity that matches a table, so lookups on the entity go to the table it is applied to
    public class tblGearBoxes : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for every gearbox column. They have no initializers, so a newly
        /// constructed gearbox has null strings, zero numbers and false flags until it is loaded or
        /// its setters are called.
        /// </summary>
        private string _ArticleNo;
        private string _Type;
        private string _Brand;
        private string _Description;
        private long _Gearing;
        private double _IdleTrq;
        private long _Backlash;
        private double _Inertia;
        private long _Eff;
        private double _MaxTrq;
        private double _MaxTrqDur;
        private long _TrqED;
        private double _NomTrq;
        private long _MaxSpd;
        private long _MaxSpdDur;
        private long _SpdED;
        private long _NomSpd;
        private string _InpType;
        private long _InpMinDia;
        private long _InpMaxDia;
        private long _InpRadFrc;
        private long _InpAxFrc;
        private string _OutType;
        private long _OutMinDia;
        private long _OutMaxDia;
        private long _OutRadFrc;
        private long _OutAxFrc;
        private double _PriceSEK;
        private string _Family;
        private bool _Used;
        private bool _Sold;

        /// <summary>
        /// Parameterless constructor through which LINQ to SQL creates each gearbox before it
        /// writes the mapped fields through Storage.
        /// </summary>
        public tblGearBoxes()
        {
        }
        
        /// <summary>
        /// Primary key, here with a setter, so a gearbox built with new can receive its key before
        /// it is inserted. Unlike the motor mappings, the string columns of this class do not set
        /// CanBeNull, so they are mapped as nullable.
        /// </summary>
        [Column(Storage = "_ArticleNo", DbType = "VARCHAR(50)", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string ArticleNo
        {
            get
            {
                return this._ArticleNo;
            }
            set
            {
                // For strings, != compares contents, not references. Assigning an equal string
                // loaded separately therefore raises no notifications and leaves the entity
                // unmodified.
                if ((this._ArticleNo != value))
                {
                    // As in every setter below, the changing notification comes first so the
                    // tracker keeps the key's prior value before it is overwritten.
                    this.SendPropertyChanging();
                    this._ArticleNo = value;
                    this.SendPropertyChanged("ArticleNo");
                }
            }
        }
        /// <summary>
        /// SubType maps to the _Type field, as on the motor class. Setting it raises
        /// PropertyChanged with "SubType", matching the property rather than the field.
        /// </summary>
        [Column(Storage = "_Type", DbType = "VARCHAR(50)", UpdateCheck = UpdateCheck.Never)]
        public string SubType
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this.SendPropertyChanging();
                    this._Type = value;
                    this.SendPropertyChanged("SubType");
                }
            }
        }
        [Column(Storage = "_Brand", DbType = "VARCHAR(50)", UpdateCheck = UpdateCheck.Never)]
        public string Brand
        {
            get
            {
                return this._Brand;
            }
            set
            {
                if ((this._Brand != value))
                {
                    this.SendPropertyChanging();
                    this._Brand = value;
                    this.SendPropertyChanged("Brand");
                }
            }
        }
        /// <summary>
        /// Description is the one text column declared with length 65 and not 50. This attribute
        /// describes the column to LINQ to SQL and does not trim or check values assigned to the
        /// property.
        /// </summary>
        [Column(Storage = "_Description", DbType = "VARCHAR(65)", UpdateCheck = UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }
        /// <summary>
        /// Same setter pattern as the other columns: the change check, then the changing event, the
        /// assignment and the changed event carrying the property's own name.
        /// </summary>
        [Column(Storage = "_Gearing", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long Gearing
        {
            get
            {
                return this._Gearing;
            }
            set
            {
                if ((this._Gearing != value))
                {
                    this.SendPropertyChanging();
                    _Gearing = value;
                    this.SendPropertyChanged("Gearing");
                }
            }
        }
        [Column(Storage = "_IdleTrq", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double IdleTrq
        {
            get
            {
                return this._IdleTrq;
            }
            set
            {
                // For double values, != is true when either side is NaN. Assigning NaN therefore
                // always raises both events and marks the entity modified, even if the field
                // already holds NaN.
                if ((this._IdleTrq != value))
                {
                    this.SendPropertyChanging();
                    _IdleTrq = value;
                    this.SendPropertyChanged("IdleTrq");
                }
            }
        }
        [Column(Storage = "_Backlash", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long Backlash
        {
            get
            {
                return this._Backlash;
            }
            set
            {
                if ((this._Backlash != value))
                {
                    this.SendPropertyChanging();
                    this._Backlash = value;
                    this.SendPropertyChanged("Backlash");
                }
            }
        }
        [Column(Storage = "_Inertia", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double Inertia
        {
            get
            {
                return this._Inertia;
            }
            set
            {
                if ((this._Inertia != value))
                {
                    this.SendPropertyChanging();
                    this._Inertia = value;
                    this.SendPropertyChanged("Inertia");
                }
            }
        }
        [Column(Storage = "_Eff", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long Eff
        {
            get
            {
                return this._Eff;
            }
            set
            {
                if ((this._Eff != value))
                {
                    this.SendPropertyChanging();
                    this._Eff = value;
                    this.SendPropertyChanged("Eff");
                }
            }
        }
        [Column(Storage = "_MaxTrq", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double MaxTrq
        {
            get
            {
                return this._MaxTrq;
            }
            set
            {
                if ((this._MaxTrq != value))
                {
                    this.SendPropertyChanging();
                    this._MaxTrq = value;
                    this.SendPropertyChanged("MaxTrq");
                }
            }
        }
        [Column(Storage = "_MaxTrqDur", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public double MaxTrqDur
        {
            get
            {
                return this._MaxTrqDur;
            }
            set
            {
                if ((this._MaxTrqDur != value))
                {
                    this.SendPropertyChanging();
                    this._MaxTrqDur = value;
                    this.SendPropertyChanged("MaxTrqDur");
                }
            }
        }
        [Column(Storage = "_TrqED", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long TrqED
        {
            get
            {
                return this._TrqED;
            }
            set
            {
                if ((this._TrqED != value))
                {
                    this.SendPropertyChanging();
                    this._TrqED = value;
                    this.SendPropertyChanged("TrqED");
                }
            }
        }
        [Column(Storage = "_NomTrq", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double NomTrq
        {
            get
            {
                return this._NomTrq;
            }
            set
            {
                if ((this._NomTrq != value))
                {
                    this.SendPropertyChanging();
                    this._NomTrq = value;
                    this.SendPropertyChanged("NomTrq");
                }
            }
        }
        [Column(Storage = "_MaxSpd", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long MaxSpd
        {
            get
            {
                return this._MaxSpd;
            }
            set
            {
                if ((this._MaxSpd != value))
                {
                    this.SendPropertyChanging();
                    this._MaxSpd = value;
                    this.SendPropertyChanged("MaxSpd");
                }
            }
        }
        [Column(Storage = "_MaxSpdDur", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long MaxSpdDur
        {
            get
            {
                return this._MaxSpdDur;
            }
            set
            {
                if ((this._MaxSpdDur != value))
                {
                    this.SendPropertyChanging();
                    this._MaxSpdDur = value;
                    this.SendPropertyChanged("MaxSpdDur");
                }
            }
        }
        [Column(Storage = "_SpdED", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long SpdED
        {
            get
            {
                return this._SpdED;
            }
            set
            {
                if ((this._SpdED != value))
                {
                    this.SendPropertyChanging();
                    this._SpdED = value;
                    this.SendPropertyChanged("SpdED");
                }
            }
        }
        [Column(Storage = "_NomSpd", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long NomSpd
        {
            get
            {
                return this._NomSpd;
            }
            set
            {
                if ((this._NomSpd != value))
                {
                    this.SendPropertyChanging();
                    this._NomSpd = value;
                    this.SendPropertyChanged("NomSpd");
                }
            }
        }
        [Column(Storage = "_InpType", DbType = "VARCHAR(50)", UpdateCheck = UpdateCheck.Never)]
        public string InpType
        {
            get
            {
                return this._InpType;
            }
            set
            {
                if ((this._InpType != value))
                {
                    this.SendPropertyChanging();
                    this._InpType = value;
                    this.SendPropertyChanged("InpType");
                }
            }
        }
        [Column(Storage = "_InpMinDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long InpMinDia
        {
            get
            {
                return this._InpMinDia;
            }
            set
            {
                if ((this._InpMinDia != value))
                {
                    this.SendPropertyChanging();
                    this._InpMinDia = value;
                    this.SendPropertyChanged("InpMinDia");
                }
            }
        }
        [Column(Storage = "_InpMaxDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long InpMaxDia
        {
            get
            {
                return this._InpMaxDia;
            }
            set
            {
                if ((this._InpMaxDia != value))
                {
                    this.SendPropertyChanging();
                    this._InpMaxDia = value;
                    this.SendPropertyChanged("InpMaxDia");
                }
            }
        }
        [Column(Storage = "_InpRadFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long InpRadFrc
        {
            get
            {
                return this._InpRadFrc;
            }
            set
            {
                if ((this._InpRadFrc != value))
                {
                    this.SendPropertyChanging();
                    this._InpRadFrc = value;
                    this.SendPropertyChanged("InpRadFrc");
                }
            }
        }
        [Column(Storage = "_InpAxFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long InpAxFrc
        {
            get
            {
                return this._InpAxFrc;
            }
            set
            {
                if ((this._InpAxFrc != value))
                {
                    this.SendPropertyChanging();
                    this._InpAxFrc = value;
                    this.SendPropertyChanged("InpAxFrc");
                }
            }
        }
        [Column(Storage = "_OutType", DbType = "VARCHAR(50)", UpdateCheck = UpdateCheck.Never)]
        public string OutType
        {
            get
            {
                return this._OutType;
            }
            set
            {
                if ((this._OutType != value))
                {
                    this.SendPropertyChanging();
                    this._OutType = value;
                    this.SendPropertyChanged("OutType");
                }
            }
        }
        [Column(Storage = "_OutMinDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutMinDia
        {
            get
            {
                return this._OutMinDia;
            }
            set
            {
                if ((this._OutMinDia != value))
                {
                    this.SendPropertyChanging();
                    this._OutMinDia = value;
                    this.SendPropertyChanged("OutMinDia");
                }
            }
        }
        [Column(Storage = "_OutMaxDia", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutMaxDia
        {
            get
            {
                return this._OutMaxDia;
            }
            set
            {
                if ((this._OutMaxDia != value))
                {
                    this.SendPropertyChanging();
                    this._OutMaxDia = value;
                    this.SendPropertyChanged("OutMaxDia");
                }
            }
        }
        [Column(Storage = "_OutRadFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutRadFrc
        {
            get
            {
                return this._OutRadFrc;
            }
            set
            {
                if ((this._OutRadFrc != value))
                {
                    this.SendPropertyChanging();
                    this._OutRadFrc = value;
                    this.SendPropertyChanged("OutRadFrc");
                }
            }
        }
        [Column(Storage = "_OutAxFrc", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public long OutAxFrc
        {
            get
            {
                return this._OutAxFrc;
            }
            set
            {
                if ((this._OutAxFrc != value))
                {
                    this.SendPropertyChanging();
                    this._OutAxFrc = value;
                    this.SendPropertyChanged("OutAxFrc");
                }
            }
        }
        /// <summary>
        /// Price reads and writes _PriceSEK. The changed event reports "Price", the name a binding
        /// or LINQ query would use.
        /// </summary>
        [Column(Storage = "_PriceSEK", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public double Price
        {
            get
            {
                return this._PriceSEK;
            }
            set
            {
                if ((this._PriceSEK != value))
                {
                    this.SendPropertyChanging();
                    this._PriceSEK = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }
        [Column(Storage = "_Family", DbType = "VARCHAR(50)", UpdateCheck = UpdateCheck.Never)]
        public string Family
        {
            get
            {
                return this._Family;
            }
            set
            {
                if ((this._Family != value))
                {
                    this.SendPropertyChanging();
                    this._Family = value;
                    this.SendPropertyChanged("Family");
                }
            }
        }
        /// <summary>
        /// Campaign edits the _Used field and reports "Campaign" in PropertyChanged. Here the flag
        /// is writable, unlike the read-only Campaign on motors.
        /// </summary>
        [Column(Storage = "_Used", DbType = "BIT", UpdateCheck = UpdateCheck.Never)]
        public bool Campaign
        {
            get
            {
                return this._Used;
            }
            set
            {
                if ((this._Used != value))
                {
                    this.SendPropertyChanging();
                    this._Used = value;
                    this.SendPropertyChanged("Campaign");
                }
            }
        }
        /// <summary>
        /// Writable Sold flag, as on motors. Changing it makes the next SubmitChanges write this
        /// column for the row identified by ArticleNo.
        /// </summary>
        [Column(Storage = "_Sold", DbType = "BIT", UpdateCheck = UpdateCheck.Never)]
        public bool Sold
        {
            get
            {
                return this._Sold;
            }
            set
            {
                if ((this._Sold != value))
                {
                    this.SendPropertyChanging();
                    this._Sold = value;
                    this.SendPropertyChanged("Sold");
                }
            }
        }
        #region INotifyPropertyChanging Members

        /// <summary>
        /// Event the DataContext listens to so it knows when a tracked gearbox is about to be
        /// edited.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Static, so one instance serves every gearbox. Its empty property name means listeners
        /// cannot tell which column is about to change, only that one is.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Fires before each field write when at least one handler is attached. Without handlers,
        /// for example on an object not yet attached to a DataContext, the setters simply assign.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Allocates new arguments carrying the property name on every change, after the field
        /// already holds the new value, so handlers that read the property see the updated data.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    
}
