/*
 * Maps one row of the ScanVesselMetrics table for LINQ to SQL: an identity key, a metric type, a
 * vessel, the scan's date-time, a metric date-time, a text column and a child set of
 * ScanVesselMetricSwell rows. Each scalar setter skips equal values; otherwise it raises
 * PropertyChanging before writing and PropertyChanged after. The three foreign-key IDs stay in
 * step with their navigation references. Setting a reference copies the parent's key into the ID
 * and moves this entity between the parents' ScanVesselMetrics collections. Setting an ID directly
 * is refused once its reference is loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ScanVesselMetrics")]
    public class ScanVesselMetric : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed with every PropertyChanging,
        /// so these events never say which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _MetricID;

        private int _MetricTypeID;

        private System.DateTime _MetricDateTime;

        private System.DateTime _ScanDateTime;

        private int _VesselID;

        private string _ToString;

        private EntitySet<ScanVesselMetricSwell> _MetricSwells;

        private EntityRef<ScanVesselMetricType> _MetricType;

        private EntityRef<Scan> _Scan;

        private EntityRef<Vessel> _Vessel;
        public ScanVesselMetric()
        {
            // The set is given attach and detach callbacks, so adding a swell to it sets that
            // swell's back reference to this metric and removing one clears it.
            this._MetricSwells = new EntitySet<ScanVesselMetricSwell>(new Action<ScanVesselMetricSwell>(this.attach_MetricSwells), new Action<ScanVesselMetricSwell>(this.detach_MetricSwells));
            // Each reference starts empty and unloaded, so HasLoadedOrAssignedValue is false until
            // a parent is loaded or assigned.
            this._MetricType = default(EntityRef<ScanVesselMetricType>);
            this._Scan = default(EntityRef<Scan>);
            this._Vessel = default(EntityRef<Vessel>);
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.OnInsert makes LINQ to SQL read the database-assigned
        /// identity back into _MetricID after insert, so a new unsaved entity holds 0 here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ScanVesselMetricID
        {
            get
            {
                return this._MetricID;
            }
            set
            {
                if ((this._MetricID != value))
                {
                    this.SendPropertyChanging();
                    this._MetricID = value;
                    this.SendPropertyChanged("ScanVesselMetricID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricTypeID", DbType="Int NOT NULL")]
        public int ScanVesselMetricTypeID
        {
            get
            {
                return this._MetricTypeID;
            }
            set
            {
                if ((this._MetricTypeID != value))
                {
                    // Once ScanVesselMetricType is loaded or assigned, changing the raw ID would
                    // leave the ID and the reference pointing at different rows, so this throws;
                    // change the type through the ScanVesselMetricType property instead.
                    if (this._MetricType.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._MetricTypeID = value;
                    this.SendPropertyChanged("ScanVesselMetricTypeID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricDateTime", DbType="DateTime NOT NULL")]
        public System.DateTime ScanVesselMetricDateTime
        {
            get
            {
                return this._MetricDateTime;
            }
            set
            {
                if ((this._MetricDateTime != value))
                {
                    this.SendPropertyChanging();
                    this._MetricDateTime = value;
                    this.SendPropertyChanged("ScanVesselMetricDateTime");
                }
            }
        }

        /// <summary>
        /// This DateTime is both a column and the foreign key to Scan: the Scan association joins
        /// on ScanDateTime at both ends, so a metric links to the scan with exactly the same
        /// date-time value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL")]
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
                    // Refused once Scan is loaded or assigned, for the same reason as the type ID.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL")]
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
        /// The property is named ToMetricString but maps to the column named ToString;
        /// CanBeNull=false declares that column non-nullable to LINQ to SQL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name="ToString", Storage="_ToString", DbType="NText NOT NULL", CanBeNull=false)]
        public string ToMetricString
        {
            get
            {
                return this._ToString;
            }
            set
            {
                if ((this._ToString != value))
                {
                    this.SendPropertyChanging();
                    this._ToString = value;
                    this.SendPropertyChanged("ToMetricString");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanVesselMetric_ScanVesselMetricSwell", Storage="_MetricSwells", ThisKey="ScanVesselMetricID", OtherKey="ScanVesselMetricID")]
        public EntitySet<ScanVesselMetricSwell> ScanVesselMetricSwells
        {
            get
            {
                return this._MetricSwells;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than swapping the
                // instance, so the callbacks wired in the constructor stay in place.
                this._MetricSwells.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanVesselMetricType_ScanVesselMetric", Storage="_MetricType", ThisKey="ScanVesselMetricTypeID", OtherKey="ScanVesselMetricTypeID", IsForeignKey=true)]
        public ScanVesselMetricType ScanVesselMetricType
        {
            get
            {
                return this._MetricType.Entity;
            }
            set
            {
                ScanVesselMetricType previousValue = this._MetricType.Entity;
                // The second condition lets the very first assignment run even when the value
                // equals the unloaded null, which marks the reference as assigned.
                if (((previousValue != value) 
                            || (this._MetricType.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old type's set is told to remove
                        // this entity: that removal calls the type's detach_Metrics, which sets
                        // this property to null, and with Entity already null and marked assigned
                        // the guard above turns that nested call into a no-op.
                        this._MetricType.Entity = null;
                        previousValue.ScanVesselMetrics.Remove(this);
                    }
                    // The new value is stored before adding to its set, so the attach_Metrics call
                    // that sets this property back to the same type finds previousValue equal to
                    // value and does nothing.
                    this._MetricType.Entity = value;
                    if ((value != null))
                    {
                        value.ScanVesselMetrics.Add(this);
                        // Copies the parent's key, e.g. a type with ScanVesselMetricTypeID 4
                        // leaves _MetricTypeID at 4; assigning null resets it to 0. The field is
                        // written directly, bypassing the throwing ID setter.
                        this._MetricTypeID = value.ScanVesselMetricTypeID;
                    }
                    else
                    {
                        this._MetricTypeID = default(int);
                    }
                    this.SendPropertyChanged("ScanVesselMetricType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_ScanVesselMetric", Storage="_Scan", ThisKey="ScanDateTime", OtherKey="ScanDateTime", IsForeignKey=true)]
        public Scan Scan
        {
            get
            {
                return this._Scan.Entity;
            }
            set
            {
                Scan previousValue = this._Scan.Entity;
                if (((previousValue != value) 
                            || (this._Scan.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Scan.Entity = null;
                        previousValue.ScanVesselMetrics.Remove(this);
                    }
                    this._Scan.Entity = value;
                    if ((value != null))
                    {
                        value.ScanVesselMetrics.Add(this);
                        // Copies the scan's date-time into the key column; a null scan resets it
                        // to default(DateTime), which is DateTime.MinValue.
                        this._ScanDateTime = value.ScanDateTime;
                    }
                    else
                    {
                        this._ScanDateTime = default(System.DateTime);
                    }
                    this.SendPropertyChanged("Scan");
                }
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_ScanVesselMetric", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
        public Vessel Vessel
        {
            get
            {
                return this._Vessel.Entity;
            }
            set
            {
                Vessel previousValue = this._Vessel.Entity;
                if (((previousValue != value) 
                            || (this._Vessel.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Vessel.Entity = null;
                        previousValue.ScanVesselMetrics.Remove(this);
                    }
                    this._Vessel.Entity = value;
                    if ((value != null))
                    {
                        value.ScanVesselMetrics.Add(this);
                        // Vessel follows the same remove, assign, add, copy-key sequence; e.g. a
                        // vessel with VesselID 7 sets _VesselID to 7, and null sets it to 0.
                        this._VesselID = value.VesselID;
                    }
                    else
                    {
                        this._VesselID = default(int);
                    }
                    this.SendPropertyChanged("Vessel");
                }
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
        /// Called by the set when a swell is added; setting the swell's ScanVesselMetric makes that
        /// swell's setter copy this row's current key into its ScanVesselMetricID.
        /// </summary>
        private void attach_MetricSwells(ScanVesselMetricSwell entity)
        {
            this.SendPropertyChanging();
            entity.ScanVesselMetric = this;
        }

        /// <summary>
        /// Called when a swell is removed from the set; clearing its back reference resets its
        /// ScanVesselMetricID to 0.
        /// </summary>
        private void detach_MetricSwells(ScanVesselMetricSwell entity)
        {
            this.SendPropertyChanging();
            entity.ScanVesselMetric = null;
        }
    }
}
