/*
 * Maps the VesselScans table, whose rows are keyed by the pair VesselID and ScanDateTime. Each row
 * links to four parent entities (Vessel, Scan, DataLocation and ScanOpticsConfig) and to a child
 * set of VesselScanColorCalValSet rows. Each foreign key exists twice: once as a plain column
 * property and once as an EntityRef-backed reference. The column setters refuse to change a key
 * once its reference has been loaded or assigned. The reference setters keep both sides consistent
 * by removing this scan from the old parent's VesselScans, adding it to the new parent's, and
 * copying the parent's key into the column field.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="VesselScans")]
    public class VesselScan : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared empty-name arguments for PropertyChanging, reused on every call so raising that
        /// event allocates nothing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Both halves of the composite primary key are also foreign keys, so each has a matching
        /// EntityRef below that guards it against direct edits.
        /// </summary>
        private int _VesselID;
        
        private System.DateTime _ScanDateTime;
        
        private int _DataLocationID;
        
        /// <summary>
        /// A long mapped to BigInt, so directory sizes beyond int's 2,147,483,647 bytes still fit.
        /// </summary>
        private long _VesselScanDirSize_bytes;
        
        /// <summary>
        /// The only optional foreign key here. It is an int? on an Int NULL column, so a scan may
        /// have no ScanOpticsConfig.
        /// </summary>
        private System.Nullable<int> _ScanOpticsConfigID;
        
        /// <summary>
        /// These float fields map Real NOT NULL columns. They are plain values with no association
        /// and start at 0 on a new object.
        /// </summary>
        private float _SeedScale;
        
        private float _SeedBias;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
        /// <summary>
        /// Every EntityRef is reset to its empty default, meaning no parent is loaded or assigned.
        /// Until a reference is set, each foreign-key column setter may run freely.
        /// </summary>
        public VesselScan()
        {
            this._VesselScanColorCalValSets = new EntitySet<VesselScanColorCalValSet>(new Action<VesselScanColorCalValSet>(this.attach_VesselScanColorCalValSets), new Action<VesselScanColorCalValSet>(this.detach_VesselScanColorCalValSets));
            this._Vessel = default(EntityRef<Vessel>);
            this._Scan = default(EntityRef<Scan>);
            this._DataLocation = default(EntityRef<DataLocation>);
            this._ScanOpticsConfig = default(EntityRef<ScanOpticsConfig>);
        }
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int VesselID
        {
            get
            {
                return this._VesselID;
            }
            set
            {
                if ((this._VesselID != value))
                {
                    // Once a Vessel has been loaded or assigned, changing the key directly would
                    // point it at a different row than the reference. So this throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the Vessel property
                    // instead.
                    if (this._Vessel.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._VesselID = value;
                    this.SendPropertyChanged("VesselID");
                }
            }
        }
        
        /// <summary>
        /// Second half of the composite key and the foreign key to Scan, guarded by the Scan
        /// reference in the same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
        public System.DateTime ScanDateTime
        {
            get
            {
                return this._ScanDateTime;
            }
            set
            {
                if ((this._ScanDateTime != value))
                {
                    if (this._Scan.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ScanDateTime = value;
                    this.SendPropertyChanged("ScanDateTime");
                }
            }
        }
        
        /// <summary>
        /// Not part of the primary key, but still a required foreign key to DataLocation, guarded
        /// by that reference.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataLocationID", DbType="Int NOT NULL")]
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
                    if (this._DataLocation.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._DataLocationID = value;
                    this.SendPropertyChanged("DataLocationID");
                }
            }
        }
        
        /// <summary>
        /// A plain column with no reference to guard, so it can be changed at any time.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselScanDirSize_bytes", DbType="BigInt NOT NULL")]
        public long VesselScanDirSize_bytes
        {
            get
            {
                return this._VesselScanDirSize_bytes;
            }
            set
            {
                if ((this._VesselScanDirSize_bytes != value))
                {
                    this.SendPropertyChanging();
                    this._VesselScanDirSize_bytes = value;
                    this.SendPropertyChanged("VesselScanDirSize_bytes");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanOpticsConfigID", DbType="Int NULL")]
        public System.Nullable<int> ScanOpticsConfigID
        {
            get
            {
                return this._ScanOpticsConfigID;
            }
            set
            {
                // For the nullable key, setting null over 5 counts as a change and is still
                // blocked while ScanOpticsConfig is loaded or assigned.
                if ((this._ScanOpticsConfigID != value))
                {
                    if (this._ScanOpticsConfig.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ScanOpticsConfigID = value;
                    this.SendPropertyChanged("ScanOpticsConfigID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeedScale", DbType="Real NOT NULL")]
        public float SeedScale
        {
            get
            {
                return this._SeedScale;
            }
            set
            {
                if ((this._SeedScale != value))
                {
                    this.SendPropertyChanging();
                    this._SeedScale = value;
                    this.SendPropertyChanged("SeedScale");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SeedBias", DbType="Real NOT NULL")]
        public float SeedBias
        {
            get
            {
                return this._SeedBias;
            }
            set
            {
                if ((this._SeedBias != value))
                {
                    this.SendPropertyChanging();
                    this._SeedBias = value;
                    this.SendPropertyChanged("SeedBias");
                }
            }
        }

        /// <summary>
        /// Child set created in the constructor. The EntityRef fields below hold the four parent
        /// references behind the association properties.
        /// </summary>
        private EntitySet<VesselScanColorCalValSet> _VesselScanColorCalValSets;

        private EntityRef<Vessel> _Vessel;

        private EntityRef<Scan> _Scan;

        private EntityRef<DataLocation> _DataLocation;

        private EntityRef<ScanOpticsConfig> _ScanOpticsConfig;

        /// <summary>
        /// Composite association: a VesselScanColorCalValSet belongs to this scan only when both
        /// its VesselID and its ScanDateTime match this row's.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselScan_VesselScanColorCalValSet", Storage="_VesselScanColorCalValSets", ThisKey="VesselID,ScanDateTime", OtherKey="VesselID,ScanDateTime")]
        public EntitySet<VesselScanColorCalValSet> VesselScanColorCalValSets
        {
            get
            {
                return this._VesselScanColorCalValSets;
            }
            set
            {
                this._VesselScanColorCalValSets.Assign(value);
            }
        }
        
        /// <summary>
        /// IsForeignKey=true marks this side as the one holding the key, so VesselID is what the
        /// database stores for the link.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_VesselScan", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
        public Vessel Vessel
        {
            get
            {
                return this._Vessel.Entity;
            }
            set
            {
                Vessel previousValue = this._Vessel.Entity;
                // The second condition lets the body run even when old and new values are both
                // null, as long as nothing has been loaded or assigned yet. Assigning then marks
                // the reference as assigned and sets VesselID to 0.
                if (((previousValue != value) 
                            || (this._Vessel.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove means that if the old parent's
                        // collection calls back into this setter with null, it finds no change and
                        // stops. This keeps the two sides from recursing.
                        this._Vessel.Entity = null;
                        previousValue.VesselScans.Remove(this);
                    }
                    // Stored before Add so that, if Add calls back into this setter with the same
                    // Vessel, the comparison sees it is already set and returns at once.
                    this._Vessel.Entity = value;
                    if ((value != null))
                    {
                        value.VesselScans.Add(this);
                        // The key is written to the field, not through VesselID, because that
                        // setter would throw now that the reference holds a value. Assigning a
                        // Vessel whose VesselID is 17 leaves VesselID at 17.
                        this._VesselID = value.VesselID;
                    }
                    else
                    {
                        // With no Vessel, the key falls back to default(int), which is 0.
                        this._VesselID = default(int);
                    }
                    this.SendPropertyChanged("Vessel");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_VesselScan", Storage="_Scan", ThisKey="ScanDateTime", OtherKey="ScanDateTime", IsForeignKey=true)]
        public Scan Scan
        {
            get
            {
                return this._Scan.Entity;
            }
            set
            {
                // Same pattern as Vessel, keyed on ScanDateTime instead of an integer.
                Scan previousValue = this._Scan.Entity;
                if (((previousValue != value) 
                            || (this._Scan.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Scan.Entity = null;
                        previousValue.VesselScans.Remove(this);
                    }
                    this._Scan.Entity = value;
                    if ((value != null))
                    {
                        value.VesselScans.Add(this);
                        // Copies the Scan's ScanDateTime into the key field directly, bypassing
                        // the guarded ScanDateTime setter.
                        this._ScanDateTime = value.ScanDateTime;
                    }
                    else
                    {
                        // Clearing the Scan leaves ScanDateTime at default(DateTime), which is
                        // DateTime.MinValue.
                        this._ScanDateTime = default(System.DateTime);
                    }
                    this.SendPropertyChanged("Scan");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="DataLocation_VesselScan", Storage="_DataLocation", ThisKey="DataLocationID", OtherKey="DataLocationID", IsForeignKey=true)]
        public DataLocation DataLocation
        {
            get
            {
                return this._DataLocation.Entity;
            }
            set
            {
                DataLocation previousValue = this._DataLocation.Entity;
                if (((previousValue != value) 
                            || (this._DataLocation.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._DataLocation.Entity = null;
                        previousValue.VesselScans.Remove(this);
                    }
                    this._DataLocation.Entity = value;
                    if ((value != null))
                    {
                        value.VesselScans.Add(this);
                        // The DataLocation's key is copied into the field directly, bypassing the
                        // guard. A location whose DataLocationID is 4 gives this scan
                        // DataLocationID 4.
                        this._DataLocationID = value.DataLocationID;
                    }
                    else
                    {
                        this._DataLocationID = default(int);
                    }
                    this.SendPropertyChanged("DataLocation");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanOpticsConfig_VesselScan", Storage="_ScanOpticsConfig", ThisKey="ScanOpticsConfigID", OtherKey="ScanOpticsConfigID", IsForeignKey=true)]
        public ScanOpticsConfig ScanOpticsConfig
        {
            get
            {
                return this._ScanOpticsConfig.Entity;
            }
            set
            {
                ScanOpticsConfig previousValue = this._ScanOpticsConfig.Entity;
                if (((previousValue != value) 
                            || (this._ScanOpticsConfig.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ScanOpticsConfig.Entity = null;
                        previousValue.VesselScans.Remove(this);
                    }
                    this._ScanOpticsConfig.Entity = value;
                    if ((value != null))
                    {
                        value.VesselScans.Add(this);
                        this._ScanOpticsConfigID = value.ScanOpticsConfigID;
                    }
                    else
                    {
                        // default(Nullable<int>) is null, so removing the optics configuration
                        // writes NULL to the column rather than 0.
                        this._ScanOpticsConfigID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ScanOpticsConfig");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can extend notification. The null check skips the call when nobody
        /// is subscribed.
        /// </summary>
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
        /// Called when a color calibration set is added to this scan. It raises PropertyChanging
        /// here, then points the set's VesselScan reference at this object.
        /// </summary>
        private void attach_VesselScanColorCalValSets(VesselScanColorCalValSet entity)
        {
            this.SendPropertyChanging();
            entity.VesselScan = this;
        }
        
        /// <summary>
        /// Called on removal. It clears the child's VesselScan reference so the child no longer
        /// points at this scan.
        /// </summary>
        private void detach_VesselScanColorCalValSets(VesselScanColorCalValSet entity)
        {
            this.SendPropertyChanging();
            entity.VesselScan = null;
        }
    }
}
