/*
 * Maps the DataLocations table. Each row has a database-generated integer key and a required text
 * Value of up to 200 characters, and owns three child collections (AlysJobScanDateTimes, AlysJobs
 * and VesselScans), each joined on DataLocationID. The constructor builds all three sets with
 * attach and detach callbacks that set or clear the child's DataLocation reference. This keeps
 * adding a child to a set and setting the child's reference in step. Column setters raise
 * PropertyChanging before storing and PropertyChanged after, and only when the value actually
 * differs.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="DataLocations")]
    public class DataLocation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _DataLocationID;
        
        private string _Value;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        /// <summary>
        /// Creating the three sets here means the association properties are never null, even on an
        /// object that has not yet been loaded from or saved to the database.
        /// </summary>
        public DataLocation()
        {
            this._AlysJobScanDateTimes = new EntitySet<AlysJobScanDateTime>(new Action<AlysJobScanDateTime>(this.attach_AlysJobScanDateTimes), new Action<AlysJobScanDateTime>(this.detach_AlysJobScanDateTimes));
            this._AlysJobs = new EntitySet<AlysJob>(new Action<AlysJob>(this.attach_AlysJobs), new Action<AlysJob>(this.detach_AlysJobs));
            this._VesselScans = new EntitySet<VesselScan>(new Action<VesselScan>(this.attach_VesselScans), new Action<VesselScan>(this.detach_VesselScans));
        }
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

        /// <summary>
        /// The identity column is left out of inserts, and AutoSync.OnInsert copies the generated
        /// key back into _DataLocationID once the row exists.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataLocationID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int DataLocationID
        {
            get
            {
                return this._DataLocationID;
            }
            set
            {
                if ((this._DataLocationID != value))
                {
                    this.SendPropertyChanging();
                    this._DataLocationID = value;
                    this.SendPropertyChanged("DataLocationID");
                }
            }
        }
        
        /// <summary>
        /// The setter does no null or length check of its own. String != compares contents, so
        /// assigning an equal string held in a different instance raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(200)", CanBeNull=false)]
        public string Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                if ((this._Value != value))
                {
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Backing sets for the three one-to-many links. Their contents are replaced only through
        /// Assign; the instances themselves are never swapped.
        /// </summary>
        private EntitySet<AlysJobScanDateTime> _AlysJobScanDateTimes;

        private EntitySet<AlysJob> _AlysJobs;

        private EntitySet<VesselScan> _VesselScans;

        /// <summary>
        /// All three associations use DataLocationID on both sides, so a child belongs to this
        /// location when its own DataLocationID column equals this row's key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DataLocation_AlysJobScanDateTime", Storage="_AlysJobScanDateTimes", ThisKey="DataLocationID", OtherKey="DataLocationID")]
        public EntitySet<AlysJobScanDateTime> AlysJobScanDateTimes
        {
            get
            {
                return this._AlysJobScanDateTimes;
            }
            set
            {
                this._AlysJobScanDateTimes.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DataLocation_AlysJob", Storage="_AlysJobs", ThisKey="DataLocationID", OtherKey="DataLocationID")]
        public EntitySet<AlysJob> AlysJobs
        {
            get
            {
                return this._AlysJobs;
            }
            set
            {
                this._AlysJobs.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DataLocation_VesselScan", Storage="_VesselScans", ThisKey="DataLocationID", OtherKey="DataLocationID")]
        public EntitySet<VesselScan> VesselScans
        {
            get
            {
                return this._VesselScans;
            }
            set
            {
                this._VesselScans.Assign(value);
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

        /// <summary>
        /// Each attach callback runs when an entity enters the matching set. It raises
        /// PropertyChanging on this location, then sets the child's DataLocation to this object.
        /// </summary>
        private void attach_AlysJobScanDateTimes(AlysJobScanDateTime entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = this;
        }
        
        /// <summary>
        /// Each detach callback clears the child's DataLocation. For a VesselScan, that setter also
        /// resets the child's DataLocationID to 0.
        /// </summary>
        private void detach_AlysJobScanDateTimes(AlysJobScanDateTime entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = null;
        }
        
        private void attach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = this;
        }
        
        private void detach_AlysJobs(AlysJob entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = null;
        }
        
        private void attach_VesselScans(VesselScan entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = this;
        }
        
        private void detach_VesselScans(VesselScan entity)
        {
            this.SendPropertyChanging();
            entity.DataLocation = null;
        }
    }
}
