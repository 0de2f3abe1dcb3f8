/*
 * Maps a LINQ to SQL table pairing drive article numbers with motor article numbers as read-only
 * rows. Both VARCHAR(50) columns form a composite primary key, so each drive and motor pair is
 * stored once while either value may repeat across rows.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblDriveAndMotorCombinations : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name arguments mark a change to the whole object rather than to one
        /// property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _DriveArticleNo = null;

        private string _MotorArticleNo = null;

        public tblDriveAndMotorCombinations()
        {
        }

        [Column(Storage = "_DriveArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string DriveArticleNo
        {
            get
            {
                return this._DriveArticleNo;
            }
        }

        [Column(Storage = "_MotorArticleNo", DbType = "VARCHAR(50)", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string MotorArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging only when a handler is attached; no property in this class calls
        /// it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new arguments on each call so the event carries the given property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
