/*
 * Maps one row of ScanVesselMetricTypes for LINQ to SQL: an identity key, a name and units of up
 * to 50 characters each, two flags, an optional minimum and maximum, and the set of
 * ScanVesselMetric rows that use this type. Each setter compares first and raises PropertyChanging
 * and PropertyChanged only on a real change. The set's attach and detach callbacks keep each
 * member's ScanVesselMetricType reference, and so its ScanVesselMetricTypeID, matching its
 * membership.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScanVesselMetricTypes")]
	public class ScanVesselMetricType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _MetricTypeID;
		
		private string _Name;
		
		private string _Units;
		
		private bool _IsDiagnostic;
		
		private bool _FixedRange;
		
		private System.Nullable<float> _MinRangeValue;
		
		private System.Nullable<float> _MaxRangeValue;
		
		private EntitySet<ScanVesselMetric> _Metrics;
		public ScanVesselMetricType()
		{
			this._Metrics = new EntitySet<ScanVesselMetric>(new Action<ScanVesselMetric>(this.attach_Metrics), new Action<ScanVesselMetric>(this.detach_Metrics));
		}
		
		/// <summary>
		/// Identity column filled by the database and read back after insert; a metric assigned to
		/// this type copies whatever value it holds at that moment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricTypeID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._MetricTypeID = value;
					this.SendPropertyChanged("ScanVesselMetricTypeID");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL and CanBeNull=false describe the column to LINQ to SQL; the setter
		/// itself accepts any string, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Units
		{
			get
			{
				return this._Units;
			}
			set
			{
				if ((this._Units != value))
				{
					this.SendPropertyChanging();
					this._Units = value;
					this.SendPropertyChanged("Units");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDiagnostic", DbType="Bit NOT NULL")]
		public bool IsDiagnostic
		{
			get
			{
				return this._IsDiagnostic;
			}
			set
			{
				if ((this._IsDiagnostic != value))
				{
					this.SendPropertyChanging();
					this._IsDiagnostic = value;
					this.SendPropertyChanged("IsDiagnostic");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FixedRange", DbType="Bit NOT NULL")]
		public bool FixedRange
		{
			get
			{
				return this._FixedRange;
			}
			set
			{
				if ((this._FixedRange != value))
				{
					this.SendPropertyChanging();
					this._FixedRange = value;
					this.SendPropertyChanged("FixedRange");
				}
			}
		}
		
		/// <summary>
		/// Nullable so the Real column can hold NULL; the lifted != treats two nulls as equal, so
		/// null to null raises nothing while null to 2.5 raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinRangeValue", DbType="Real")]
		public System.Nullable<float> MinRangeValue
		{
			get
			{
				return this._MinRangeValue;
			}
			set
			{
				if ((this._MinRangeValue != value))
				{
					this.SendPropertyChanging();
					this._MinRangeValue = value;
					this.SendPropertyChanged("MinRangeValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxRangeValue", DbType="Real")]
		public System.Nullable<float> MaxRangeValue
		{
			get
			{
				return this._MaxRangeValue;
			}
			set
			{
				if ((this._MaxRangeValue != value))
				{
					this.SendPropertyChanging();
					this._MaxRangeValue = value;
					this.SendPropertyChanged("MaxRangeValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanVesselMetricType_ScanVesselMetric", Storage="_Metrics", ThisKey="ScanVesselMetricTypeID", OtherKey="ScanVesselMetricTypeID")]
		public EntitySet<ScanVesselMetric> ScanVesselMetrics
		{
			get
			{
				return this._Metrics;
			}
			set
			{
				// Assign replaces the contents of the existing set, keeping the constructor's
				// callbacks attached.
				this._Metrics.Assign(value);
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
		/// Runs when a metric is added to ScanVesselMetrics; setting the metric's reference makes
		/// it leave any previous type's set and take this type's ID, e.g. 3.
		/// </summary>
		private void attach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.ScanVesselMetricType = this;
		}
		
		/// <summary>
		/// Runs when a metric is removed; its reference becomes null and its ScanVesselMetricTypeID
		/// falls back to 0.
		/// </summary>
		private void detach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.ScanVesselMetricType = null;
		}
	}
}
