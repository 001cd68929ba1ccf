/*
 * Maps a row of the ChemoVersions table as a LINQ to SQL entity. The row is a job version with an
 * integer key and a name. ID exposes ChemoVersionID through the job-version interfaces, and
 * setters raise PropertyChanging before and PropertyChanged after a real change, so a change
 * tracker can follow edits.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq.Mapping;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    [Table(Name = "ChemoVersions")]
    public class ChemoVersion : IJobVersionMutable, IJobVersion, INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ChemoVersionID;
        private string _Name;

        #region IJobVersion Members

        /// <summary>
        /// Goes through the ChemoVersionID setter, so setting ID raises the same notifications as
        /// setting the key directly.
        /// </summary>
        public int ID { get { return this.ChemoVersionID; } set { this.ChemoVersionID = value; } }

        #endregion //IJobVersion Members

        public ChemoVersion()
        {
        }

        /// <summary>
        /// The key is not marked as database-generated, so the value assigned here is the one
        /// inserted.
        /// </summary>
        [Column(Storage = "_ChemoVersionID", DbType = "int NOT NULL", IsPrimaryKey = true)]
        public int ChemoVersionID
        {
            get { return this._ChemoVersionID; }
            set
            {
                if (this._ChemoVersionID != value)
                {
                    this.SendPropertyChanging();
                    this._ChemoVersionID = value;
                    this.SendPropertyChanged("ChemoVersionID");
                }
            }
        }

        /// <summary>
        /// The column is nullable, so a null name is stored as NULL; string != compares by value,
        /// so an equal string raises no events.
        /// </summary>
        [Column(Storage = "_Name", DbType = "nvarchar (50)")]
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
