/*
 * Maps a SelectedSwells row, keyed by archive job ID plus swell name, to a LINQ to SQL entity, so
 * a job lists each swell at most once. Unlike the one-to-one task entities, its ArchiveJob
 * reference sits on the many side. The setter moves this row out of the old job's SelectedSwells
 * collection and into the new one's, and keeps ArchiveJobID in step.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// A swell (e.g. "B3") the user chose to archive; an archive job with none archives every swell.
    /// </summary>
    [Table(Name="SelectedSwells")]
    public class SelectedSwell : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ArchiveJobID;
        private string _Swell;
        private EntityRef<ArchiveJob> _ArchiveJob;

        public SelectedSwell()
        {
            this._ArchiveJob = default(EntityRef<ArchiveJob>);
        }

        [Column(Storage="_ArchiveJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int ArchiveJobID
        {
            get { return this._ArchiveJobID; }
            set
            {
                if (this._ArchiveJobID != value)
                {
                    if (this._ArchiveJob.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._ArchiveJobID = value;
                    this.SendPropertyChanged("ArchiveJobID");
                }
            }
        }

        /// <summary>
        /// Part of the key but not of the foreign key, so unlike ArchiveJobID it may change after
        /// ArchiveJob is set. The column allows at most 10 characters and no null.
        /// </summary>
        [Column(Storage="_Swell", DbType="NVarChar(10) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Swell
        {
            get { return this._Swell; }
            set
            {
                if (this._Swell != value)
                {
                    this.SendPropertyChanging();
                    this._Swell = value;
                    this.SendPropertyChanged("Swell");
                }
            }
        }

        [Association(Name="ArchiveJob_SelectedSwell", Storage="_ArchiveJob", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
        public ArchiveJob ArchiveJob
        {
            get { return this._ArchiveJob.Entity; }
            set
            {
                ArchiveJob previousValue = this._ArchiveJob.Entity;
                // Also runs on a first assignment of null, which marks the reference assigned and
                // resets ArchiveJobID to 0.
                if (previousValue != value || this._ArchiveJob.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The reference is cleared before Remove and set before Add. So if the
                        // collection sets ArchiveJob back, the nested call finds no change and
                        // returns.
                        this._ArchiveJob.Entity = null;
                        previousValue.SelectedSwells.Remove(this);
                    }
                    this._ArchiveJob.Entity = value;
                    if (value != null)
                    {
                        value.SelectedSwells.Add(this);
                        // Written to the field directly, since the ArchiveJobID setter would throw
                        // once the reference is assigned. A job with ID 9 leaves this row's
                        // ArchiveJobID at 9.
                        this._ArchiveJobID = value.ArchiveJobID;
                    }
                    else
                    {
                        this._ArchiveJobID = default(int);
                    }
                    this.SendPropertyChanged("ArchiveJob");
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
