/*
 * Maps a cable table through LINQ to SQL attributes onto read-only objects. Rows load into the
 * private fields named by each Storage value, and no property has a setter. The table and column
 * names default to the class and property names. The change events follow the notification
 * interfaces, but nothing here raises them.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblCables : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every changing notification; its empty property name tells listeners the
        /// object is changing without naming which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _ArticleNo = null;

        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        public tblCables()
        {
        }

        /// <summary>
        /// Sole primary key; UpdateCheck.Never on every column keeps all of them out of optimistic
        /// concurrency checks.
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
        /// The column is named SubType while data lands in _Type, so renaming the field means
        /// editing this Storage string too.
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

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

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
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
