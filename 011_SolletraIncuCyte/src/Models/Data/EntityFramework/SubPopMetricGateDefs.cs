/*
 * Maps one database row holding a metric gate threshold to an object for LINQ to SQL. Each column
 * property raises PropertyChanging before and PropertyChanged after a real change, so a
 * DataContext can track edits. The row belongs to one ProcDef through a foreign key kept in
 * _SubPopGatingDefID. The ProcDef setter keeps that key and the parent reference in step, and the
 * ProcDefID setter refuses writes once the reference is loaded or assigned. To move a gate to
 * another parent, assign ProcDef rather than ProcDefID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class SubPopMetricGateDefs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// listeners learn that the object is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubPopMetricGateID;
		
		private int _SubPopGatingDefID;
		
		private int _GatingTypeID;
		
		private string _GatingHighThresholdName;
		
		private string _GatingLowThresholdName;
		
		private double _GateThreshold;
		
		private int _MetricAxisID;
		
		/// <summary>
		/// Holds the parent ProcDef. Its HasLoadedOrAssignedValue flag decides whether ProcDefID
		/// may still be written directly.
		/// </summary>
		private EntityRef<ProcDef> _ProcDef;
		
		public SubPopMetricGateDefs()
		{
			this._ProcDef = default(EntityRef<ProcDef>);
		}
		
		/// <summary>
		/// The database generates this key, and AutoSync.OnInsert reads it back into the object
		/// after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPopMetricGateID", AutoSync=AutoSync.OnInsert, DbType="INT NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubPopMetricGateDefID
		{
			get
			{
				return this._SubPopMetricGateID;
			}
			set
			{
				if ((this._SubPopMetricGateID != value))
				{
					this.SendPropertyChanging();
					this._SubPopMetricGateID = value;
					this.SendPropertyChanged("SubPopMetricGateDefID");
				}
			}
		}
		
		/// <summary>
		/// Backed by _SubPopGatingDefID. The association below joins on this property name,
		/// ProcDefID, not on the field name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPopGatingDefID", DbType="INT NOT NULL")]
		public int ProcDefID
		{
			get
			{
				return this._SubPopGatingDefID;
			}
			set
			{
				if ((this._SubPopGatingDefID != value))
				{
					// Once the parent is loaded or assigned, a raw key write would disagree with
					// it, so the write is rejected.
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubPopGatingDefID = value;
					this.SendPropertyChanged("ProcDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GatingTypeID", DbType="INT NOT NULL")]
		public int GatingTypeID
		{
			get
			{
				return this._GatingTypeID;
			}
			set
			{
				if ((this._GatingTypeID != value))
				{
					this.SendPropertyChanging();
					this._GatingTypeID = value;
					this.SendPropertyChanged("GatingTypeID");
				}
			}
		}
		
		/// <summary>
		/// The property is named Gating… but maps to the column GateHighThresholdName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="GateHighThresholdName", Storage="_GatingHighThresholdName", DbType="NVARCHAR(50) NOT NULL", CanBeNull=false)]
		public string GatingHighThresholdName
		{
			get
			{
				return this._GatingHighThresholdName;
			}
			set
			{
				if ((this._GatingHighThresholdName != value))
				{
					this.SendPropertyChanging();
					this._GatingHighThresholdName = value;
					this.SendPropertyChanged("GatingHighThresholdName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="GateLowThresholdName", Storage="_GatingLowThresholdName", DbType="NVARCHAR(50) NOT NULL", CanBeNull=false)]
		public string GatingLowThresholdName
		{
			get
			{
				return this._GatingLowThresholdName;
			}
			set
			{
				if ((this._GatingLowThresholdName != value))
				{
					this.SendPropertyChanging();
					this._GatingLowThresholdName = value;
					this.SendPropertyChanged("GatingLowThresholdName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GateThreshold", DbType="FLOAT NOT NULL")]
		public double GateThreshold
		{
			get
			{
				return this._GateThreshold;
			}
			set
			{
				if ((this._GateThreshold != value))
				{
					this.SendPropertyChanging();
					this._GateThreshold = value;
					this.SendPropertyChanged("GateThreshold");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MetricAxisID", DbType="INT NOT NULL")]
		public int MetricAxisID
		{
			get
			{
				return this._MetricAxisID;
			}
			set
			{
				if ((this._MetricAxisID != value))
				{
					this.SendPropertyChanging();
					this._MetricAxisID = value;
					this.SendPropertyChanged("MetricAxisID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_SubPopMetricGateDefs", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				// Also runs when both values are null but nothing has been assigned yet, so a
				// first assignment of null still marks the reference as set and resets the key.
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection. If
						// that removal sets ProcDef back to null, this setter then sees no change
						// and stops.
						this._ProcDef.Entity = null;
						previousValue.SubPopMetricGateDefs.Remove(this);
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.SubPopMetricGateDefs.Add(this);
						// Writes the field directly, because the ProcDefID setter would throw now
						// that the reference is assigned. For a parent whose ProcDefID is 7, the
						// key becomes 7.
						this._SubPopGatingDefID = value.ProcDefID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._SubPopGatingDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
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
