/*
 * Maps a filters table through LINQ to SQL onto read-only objects whose four text columns are
 * loaded straight into the private fields named by Storage. Table and column names default to the
 * class and property names, and ArticleNo alone is the primary key. The change events are
 * declared, but no property here raises them.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblFilters : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A single static instance with an empty property name serves every changing notification,
        /// meaning the whole object rather than one property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _ArticleNo = null;

        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        public tblFilters()
        {
        }

        [Column(Storage = "_ArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string ArticleNo
        {
            get
            {
                return this._ArticleNo;
            }
        }

        /// <summary>
        /// Column SubType is backed by _Type, so a field rename must be repeated in this Storage
        /// value.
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

        /// <summary>
        /// Allows 65 characters, wider than the other text columns.
        /// </summary>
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
