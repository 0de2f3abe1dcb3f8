/*
 * Maps a LINQ to SQL link table pairing motor article numbers with cable article numbers as
 * read-only rows. Both columns are primary key members, so a given motor and cable pair identifies
 * exactly one row.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblMotorAndCableCombinations : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _MotorArticleNo = null;

        private string _GearBoxArticleNo = null;

        public tblMotorAndCableCombinations()
        {
        }

        /// <summary>
        /// No DbType is given, so the database type is inferred from the string property rather
        /// than fixed at VARCHAR(50).
        /// </summary>
        [Column(Storage = "_MotorArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string MotorArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        /// <summary>
        /// CableArticleNo is loaded into _GearBoxArticleNo, the field this Storage names, so both
        /// must change together.
        /// </summary>
        [Column(Storage = "_GearBoxArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string CableArticleNo
        {
            get
            {
                return this._GearBoxArticleNo;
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
