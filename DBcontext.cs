/*
 * Maps five database tables to read-only LINQ to SQL entity classes. Two are catalogs of brake
 * resistors and options keyed by article number, two are link tables pairing a drive article
 * number with a brake resistor or option article number, and one describes types by brand, main
 * type and family. No TableAttribute or ColumnAttribute gives a Name, so table and column names
 * come from the class and property names. No property has a setter, so LINQ to SQL writes loaded
 * values straight into the private field named in each Storage. Every column uses
 * UpdateCheck.Never, so no column takes part in optimistic concurrency checks on update or delete.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data;

namespace DockSample
{
    /// <summary>
    /// Catalog of brake resistors, one row per ArticleNo, read from a table named tblBrakeResistors
    /// because the attribute gives no Name.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblBrakeResistors : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null until LINQ to SQL materializes a row and fills it through the Storage mapping
        /// on ArticleNo; without a setter this field is the only write path.
        /// </summary>
        private string _ArticleNo = null;

        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        public tblBrakeResistors()
        {
        }

        /// <summary>
        /// Sole primary key, so within one DataContext the identity cache returns the same object
        /// for each ArticleNo value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string ArticleNo
        {
            get
            {
                return this._ArticleNo;
            }
        }

        /// <summary>
        /// The column is named SubType after the property, while its value is stored in _Type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string SubType
        {
            get
            {
                return this._Type;
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Brand", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Brand
        {
            get
            {
                return this._Brand;
            }
        }

        /// <summary>
        /// DbType limits Description to 65 characters here, against 100 for the description column
        /// in tblFamilies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "VARCHAR(65)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
        }

        /// <summary>
        /// Declared to satisfy INotifyPropertyChanging; stays null until a handler subscribes.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with a shared argument object whose property name is empty, so
        /// handlers learn only that this object is about to change, not which member.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber the event field is null, and invoking it would throw
            // NullReferenceException.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike SendPropertyChanging, allocates fresh arguments on every call so each carries the
        /// given name, for example "Brand".
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Created once per class and reused by every SendPropertyChanging call, since it holds no
        /// per-call data.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Link table pairing a drive with a brake resistor, each row a single drive and resistor pair.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblDriveAndBrakeResistorCombinations : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {

        private string _MotorArticleNo = null;

        private string _GearBoxArticleNo = null;

        public tblDriveAndBrakeResistorCombinations()
        {
        }

        /// <summary>
        /// No DbType is given, so the SQL type is inferred from the string property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MotorArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string DriveArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        /// <summary>
        /// Second key column alongside DriveArticleNo, making a composite key. A drive listed with
        /// two resistors gives two distinct rows, and the same pair cannot appear twice. Its value
        /// is held in _GearBoxArticleNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GearBoxArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string BrakeResistorArticleNo
        {
            get
            {
                return this._GearBoxArticleNo;
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Catalog of options, with the same columns, key and lengths as tblBrakeResistors, read from a
    /// table named tblOptions.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblOptions : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {

        private string _ArticleNo = null;

        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        public tblOptions()
        {
        }

        /// <summary>
        /// Sole primary key, so each ArticleNo maps to at most one tracked object per DataContext.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string ArticleNo
        {
            get
            {
                return this._ArticleNo;
            }
        }

        /// <summary>
        /// Column named SubType, stored in _Type, as in the other catalog classes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string SubType
        {
            get
            {
                return this._Type;
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Brand", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Brand
        {
            get
            {
                return this._Brand;
            }
        }

        /// <summary>
        /// Description is limited to 65 characters by DbType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "VARCHAR(65)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends an empty property name through the shared static arguments, as in the other
        /// classes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }

    /// <summary>
    /// Link table pairing a drive with an option, structured like
    /// tblDriveAndBrakeResistorCombinations.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblDriveAndOptionsCombinations : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {

        private string _MotorArticleNo = null;

        private string _GearBoxArticleNo = null;

        public tblDriveAndOptionsCombinations()
        {
        }

        /// <summary>
        /// First half of the composite key; the same drive may appear once per distinct option.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MotorArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string DriveArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        /// <summary>
        /// Second key column, stored in _GearBoxArticleNo; together with DriveArticleNo it
        /// identifies a row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GearBoxArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string OptionArticleNo
        {
            get
            {
                return this._GearBoxArticleNo;
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached, passing the caller's property
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);
    }
    /// <summary>
    /// Describes product families. It has no primary key and implements neither notification
    /// interface, so LINQ to SQL can query it but refuses inserts, updates and deletes on it when
    /// changes are submitted.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute()]
    public class tblFamilies
    {

        /// <summary>
        /// Filled through the Storage mapping on SubType; null until a row is loaded.
        /// </summary>
        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        private string _MainType = null;

        private string _Family = null;

        public tblFamilies()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string SubType
        {
            get
            {
                return this._Type;
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Brand", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Brand
        {
            get
            {
                return this._Brand;
            }
        }

        /// <summary>
        /// Exposed and mapped as column Comment, stored in _Description, and allowed up to 100
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "VARCHAR(100)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Comment
        {
            get
            {
                return this._Description;
            }
        }

        /// <summary>
        /// MainType and Family together place a SubType within a grouping; neither is a key, so
        /// duplicate rows are not prevented by the mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MainType", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string MainType
        {
            get
            {
                return this._MainType;
            }
        }

        /// <summary>
        /// Last mapped column, read like the others from the Storage field with no setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Family", DbType = "VARCHAR(50)", CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Family
        {
            get
            {
                return this._Family;
            }
        }
    }
}
