/*
 * Maps a LINQ to SQL link table where each row pairs a motor article number with a gearbox article
 * number, both read-only. The two columns together form the primary key, so each pair occurs once
 * while a motor may pair with many gearboxes.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table]
    public class tblMotorAndGearBoxCombinations : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Passed with an empty property name for every changing notification, so listeners treat
        /// the whole object as changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private string _MotorArticleNo = null;

        private string _GearBoxArticleNo = null;

        public tblMotorAndGearBoxCombinations()
        {
        }

        [Column(Storage = "_MotorArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string MotorArticleNo
        {
            get
            {
                return this._MotorArticleNo;
            }
        }

        [Column(Storage = "_GearBoxArticleNo", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
        public string GearBoxArticleNo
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

        /// <summary>
        /// Allocates fresh arguments for each call because the property name varies, and raises
        /// nothing when no handler is attached.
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
