/*
 * Maps one row of ScanVesselMetricSwells for LINQ to SQL: a single float value belonging to a
 * ScanVesselMetric, identified by the composite key of metric ID, column, row and value index.
 * Scalar setters raise PropertyChanging and PropertyChanged only when the value actually changes.
 * The ScanVesselMetric reference keeps the metric ID and the parent's ScanVesselMetricSwells set
 * in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="ScanVesselMetricSwells")]
    public class ScanVesselMetricSwell : INotifyPropertyChanging, INotifyPropertyChanged
{

private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

private int _MetricID;

private byte _SwellColumn;

private byte _SwellRow;

private byte _ValueIndex;

private float _Value;

private EntityRef<ScanVesselMetric> _Metric;
public ScanVesselMetricSwell()
{
this._Metric = default(EntityRef<ScanVesselMetric>);
}

/// <summary>
/// Part of the composite primary key and also the foreign key to the parent; refused once the
/// ScanVesselMetric reference is loaded or assigned, since the ID and reference could then
/// disagree.
/// </summary>
[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
if (this._Metric.HasLoadedOrAssignedValue)
{
throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
}
this.SendPropertyChanging();
this._MetricID = value;
this.SendPropertyChanged("ScanVesselMetricID");
}
}
}

/// <summary>
/// Column, row and value index are TinyInt key parts held as bytes, so each ranges from 0 to 255;
/// one metric can have one value per distinct combination of the three.
/// </summary>
[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellColumn", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
public byte SwellColumn
{
get
{
return this._SwellColumn;
}
set
{
if ((this._SwellColumn != value))
{
this.SendPropertyChanging();
this._SwellColumn = value;
this.SendPropertyChanged("SwellColumn");
}
}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SwellRow", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
public byte SwellRow
{
get
{
return this._SwellRow;
}
set
{
if ((this._SwellRow != value))
{
this.SendPropertyChanging();
this._SwellRow = value;
this.SendPropertyChanged("SwellRow");
}
}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueIndex", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
public byte ValueIndex
{
get
{
return this._ValueIndex;
}
set
{
if ((this._ValueIndex != value))
{
this.SendPropertyChanging();
this._ValueIndex = value;
this.SendPropertyChanged("ValueIndex");
}
}
}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="Real NOT NULL")]
public float Value
{
get
{
return this._Value;
}
set
{
// Float inequality is used, so assigning NaN when the value is already NaN still counts as a
// change and raises both events.
if ((this._Value != value))
{
this.SendPropertyChanging();
this._Value = value;
this.SendPropertyChanged("Value");
}
}
}

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanVesselMetric_ScanVesselMetricSwell", Storage="_Metric", ThisKey="ScanVesselMetricID", OtherKey="ScanVesselMetricID", IsForeignKey=true)]
public ScanVesselMetric ScanVesselMetric
{
get
{
return this._Metric.Entity;
}
set
{
ScanVesselMetric previousValue = this._Metric.Entity;
if (((previousValue != value) 
            || (this._Metric.HasLoadedOrAssignedValue == false)))
{
this.SendPropertyChanging();
// Clearing the reference before removing from the old metric's set means the detach_MetricSwells
// call, which sets this property to null, meets a null previous value and does nothing. Storing
// the new value before Add likewise turns the attach callback into a no-op.
if ((previousValue != null))
{
this._Metric.Entity = null;
previousValue.ScanVesselMetricSwells.Remove(this);
}
this._Metric.Entity = value;
if ((value != null))
{
value.ScanVesselMetricSwells.Add(this);
// The parent's current key is copied, e.g. a metric with ScanVesselMetricID 12 gives 12; assigning
// null gives 0.
this._MetricID = value.ScanVesselMetricID;
}
else
{
this._MetricID = default(int);
}
this.SendPropertyChanged("ScanVesselMetric");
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
}
}
