/*
 * Maps a drives table through LINQ to SQL. Article number, type, brand, description and price are
 * read-only, and the Campaign and Sold flags are writable. Each flag setter announces the change
 * before writing the field and reports it by name afterward, which lets a subscribing DataContext
 * note the original value and track the row for update. A setter given the value already held does
 * nothing, so no events fire and nothing is marked changed.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblDrives : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _ArticleNo = null;

        private string _Type = null;

        private string _Brand = null;

        private string _Description = null;

        /// <summary>
        /// Stays 0 on objects built with new rather than loaded from a row.
        /// </summary>
        private double _Price = 0;

        private bool _Used;

        private bool _Sold;

        public tblDrives()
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

        [Column(Storage = "_Price", DbType = "Float", UpdateCheck = UpdateCheck.Never)]
        public Double Price
        {
            get
            {
                return this._Price;
            }
        }

        /// <summary>
        /// The column is named Campaign after the property while its value is stored in _Used, so
        /// the Storage string must match that field.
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
                // Example: setting Campaign to true when _Used is already true skips both events
                // and the assignment.
                if ((this._Used != value))
                {
                    // Must come before the assignment so listeners see the old value still in
                    // place when notified.
                    this.SendPropertyChanging();
                    this._Used = value;
                    // The name passed must match the property, "Campaign", not the field, or
                    // listeners bound by name will miss it.
                    this.SendPropertyChanged("Campaign");
                }
            }
        }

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
