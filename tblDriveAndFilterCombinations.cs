/*
 * Maps a LINQ to SQL link table where each row pairs a drive article number with a filter article
 * number, both exposed read-only. Both columns are primary key members, so the pair together
 * identifies a row and the same pair cannot appear twice.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblDriveAndFilterCombinations : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _MotorArticleNo = null;

        private string _GearBoxArticleNo = null;

        public tblDriveAndFilterCombinations()
        {
        }

        /// <summary>
        /// With no DbType given, the column's database type is inferred from the string property.
        /// </summary>
        [Column(Storage = "_MotorArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string DriveArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        /// <summary>
        /// FilterArticleNo is filled from the field _GearBoxArticleNo named in Storage, so the
        /// property, the field and this attribute must stay in step.
        /// </summary>
        [Column(Storage = "_GearBoxArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string FilterArticleNo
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
