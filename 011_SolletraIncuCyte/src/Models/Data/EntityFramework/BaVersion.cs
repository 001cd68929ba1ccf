/*
 * Maps a row of the BaVersions table as a LINQ to SQL entity. The row is a job version with an
 * integer key and a name. ID exposes BaVersionID through the job-version interfaces, and each
 * setter raises PropertyChanging before and PropertyChanged after a real change, so a change
 * tracker can follow edits.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq.Mapping;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    [Table(Name = "BaVersions")]
    public class BaVersion : IJobVersionMutable, IJobVersion, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _CountingVersionID;
        private string _Name;

        #region IJobVersion Members

        /// <summary>
        /// Goes through the BaVersionID setter, so setting ID raises the same notifications as
        /// setting the key directly.
        /// </summary>
        public int ID { get { return this.BaVersionID; } set { this.BaVersionID = value; } }

        #endregion //IJobVersion Members

        public BaVersion()
        {
        }

        /// <summary>
        /// The key is not marked as database-generated, so the value assigned here is the one
        /// inserted.
        /// </summary>
        [Column(Storage = "_CountingVersionID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int BaVersionID
        {
            get { return this._CountingVersionID; }
            set
            {
                if (this._CountingVersionID != value)
                {
                    this.SendPropertyChanging();
                    this._CountingVersionID = value;
                    this.SendPropertyChanged("BaVersionID");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false makes the column non-nullable; string != compares by value, so
        /// assigning an equal string raises no events.
        /// </summary>
        [Column(Storage = "_Name", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
                this.PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
