/*
 * Maps a CopyPlateMapTasks row to a LINQ to SQL entity with a two-part key, ArchiveJobID and
 * VesselID, which is also the foreign key to one AjVessel. Besides PlateMapID, it carries optional
 * StartAt and StopAt times and an Error text of up to 4000 characters. The key setters and the
 * AjVessel setter keep both key parts equal to the linked vessel's. Every setter raises
 * PropertyChanging before its write and PropertyChanged after it.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Step record for copying one vessel's plate map; one row per vessel of an archive job, held
    /// by AjVessel as a single reference.
    /// </summary>
    [Table(Name="CopyPlateMapTasks")]
    public class CopyPlateMapTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ArchiveJobID;
        private int _VesselID;
        private int _PlateMapID;
        private DateTime? _StartAt;
        private DateTime? _StopAt;
        private string _Error;
        /// <summary>
        /// Once this reference is loaded or assigned, both key columns can change only through
        /// AjVessel.
        /// </summary>
        private EntityRef<AjVessel> _AjVessel;

        public CopyPlateMapTask()
        {
            this._AjVessel = default(EntityRef<AjVessel>);
        }

        [Column(Storage="_ArchiveJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int ArchiveJobID
        {
            get { return this._ArchiveJobID; }
            set
            {
                if (this._ArchiveJobID != value)
                {
                    // Either key part throws ForeignKeyReferenceAlreadyHasValueException on a real
                    // change once AjVessel is loaded or assigned; setting the same ID again is a
                    // no-op and passes.
                    if (this._AjVessel.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._ArchiveJobID = value;
                    this.SendPropertyChanged("ArchiveJobID");
                }
            }
        }

        [Column(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int VesselID
        {
            get { return this._VesselID; }
            set
            {
                if (this._VesselID != value)
                {
                    if (this._AjVessel.HasLoadedOrAssignedValue)
                        throw new ForeignKeyReferenceAlreadyHasValueException();
                    this.SendPropertyChanging();
                    this._VesselID = value;
                    this.SendPropertyChanged("VesselID");
                }
            }
        }

        [Column(Storage="_PlateMapID", DbType="Int NOT NULL")]
        public int PlateMapID
        {
            get { return this._PlateMapID; }
            set
            {
                if (this._PlateMapID != value)
                {
                    this.SendPropertyChanging();
                    this._PlateMapID = value;
                    this.SendPropertyChanged("PlateMapID");
                }
            }
        }

        [Column(Storage="_StartAt", DbType="DateTime")]
        public DateTime? StartAt
        {
            get { return this._StartAt; }
            set
            {
                // The nullable comparison treats two nulls as equal, so clearing an already empty
                // time raises no events.
                if (this._StartAt != value)
                {
                    this.SendPropertyChanging();
                    this._StartAt = value;
                    this.SendPropertyChanged("StartAt");
                }
            }
        }

        [Column(Storage="_StopAt", DbType="DateTime")]
        public DateTime? StopAt
        {
            get { return this._StopAt; }
            set
            {
                if (this._StopAt != value)
                {
                    this.SendPropertyChanging();
                    this._StopAt = value;
                    this.SendPropertyChanged("StopAt");
                }
            }
        }

        [Column(Storage="_Error", DbType="NVarChar(4000)")]
        public string Error
        {
            get { return this._Error; }
            set
            {
                if (this._Error != value)
                {
                    this.SendPropertyChanging();
                    this._Error = value;
                    this.SendPropertyChanged("Error");
                }
            }
        }

        [Association(Name="AjVessel_CopyPlateMapTask", Storage="_AjVessel", ThisKey="ArchiveJobID,VesselID", OtherKey="ArchiveJobID,VesselID", IsForeignKey=true)]
        public AjVessel AjVessel
        {
            get { return this._AjVessel.Entity; }
            set
            {
                AjVessel previousValue = this._AjVessel.Entity;
                // Proceeds for a new vessel, or for the first assignment even of null. That first
                // assignment marks the reference assigned and zeroes both key parts.
                if (previousValue != value || this._AjVessel.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared first, so that if the old vessel's CopyPlateMapTask setter calls
                        // back here with null, this setter finds nothing to change.
                        this._AjVessel.Entity = null;
                        previousValue.CopyPlateMapTask = null;
                    }
                    this._AjVessel.Entity = value;
                    if (value != null)
                    {
                        value.CopyPlateMapTask = this;
                        // Both key fields are written directly, bypassing setters that would now
                        // throw. A vessel with ArchiveJobID 5 and VesselID 12 leaves this task
                        // keyed (5, 12), and null leaves (0, 0).
                        this._ArchiveJobID = value.ArchiveJobID;
                        this._VesselID = value.VesselID;
                    }
                    else
                    {
                        this._ArchiveJobID = default(int);
                        this._VesselID = default(int);
                    }
                    this.SendPropertyChanged("AjVessel");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty args, so listeners cannot tell from this event which property is
        /// about to change.
        /// </summary>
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
