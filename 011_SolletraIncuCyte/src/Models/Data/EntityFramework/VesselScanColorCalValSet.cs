/*
 * Maps one row of the VesselScanColorCalValSets table for LINQ to SQL. Each row holds scale, bias
 * and noise values for one color channel of one vessel scan, keyed by vessel id, scan time and
 * channel. The vessel id and scan time together form a composite foreign key owned by the
 * VesselScan reference. Assigning that reference copies both values in and adds this row to the
 * scan's VesselScanColorCalValSets collection. Each column setter raises PropertyChanging and
 * PropertyChanged only when its value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="VesselScanColorCalValSets")]
	public class VesselScanColorCalValSet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The field is spelled _VesseID but is exposed as VesselID. The column mapping's Storage
		/// names this field, so the two must be renamed together.
		/// </summary>
		private int _VesseID;
		
		private System.DateTime _ScanDateTime;
		
		private int _ColorChannelTypeID;
		
		private float _Scale;
		
		private float _Bias;
		
		private float _NoiseStd;
		
		/// <summary>
		/// This reference guards both VesselID and ScanDateTime; neither can be set directly once
		/// it is loaded or assigned.
		/// </summary>
		private EntityRef<VesselScan> _VesselScan;
		
		public VesselScanColorCalValSet()
		{
			this._VesselScan = default(EntityRef<VesselScan>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesseID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VesselID
		{
			get
			{
				return this._VesseID;
			}
			set
			{
				if ((this._VesseID != value))
				{
					if (this._VesselScan.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesseID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs just in Kind
				// counts as unchanged and raises no events.
				if ((this._ScanDateTime != value))
				{
					if (this._VesselScan.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorChannelTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ColorChannelTypeID
		{
			get
			{
				return this._ColorChannelTypeID;
			}
			set
			{
				if ((this._ColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ColorChannelTypeID = value;
					this.SendPropertyChanged("ColorChannelTypeID");
				}
			}
		}
		
		/// <summary>
		/// Scale, Bias and NoiseStd are single-precision floats matching the REAL columns, and none
		/// of them is part of the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Scale", DbType="Real NOT NULL")]
		public float Scale
		{
			get
			{
				return this._Scale;
			}
			set
			{
				if ((this._Scale != value))
				{
					this.SendPropertyChanging();
					this._Scale = value;
					this.SendPropertyChanged("Scale");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bias", DbType="Real NOT NULL")]
		public float Bias
		{
			get
			{
				return this._Bias;
			}
			set
			{
				if ((this._Bias != value))
				{
					this.SendPropertyChanging();
					this._Bias = value;
					this.SendPropertyChanged("Bias");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoiseStd", DbType="Real NOT NULL")]
		public float NoiseStd
		{
			get
			{
				return this._NoiseStd;
			}
			set
			{
				if ((this._NoiseStd != value))
				{
					this.SendPropertyChanging();
					this._NoiseStd = value;
					this.SendPropertyChanged("NoiseStd");
				}
			}
		}
		
		/// <summary>
		/// With DeleteOnNull, setting VesselScan to null and then submitting makes the DataContext
		/// delete this row rather than keep it without a scan.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselScan_VesselScanColorCalValSet", Storage="_VesselScan", ThisKey="VesselID,ScanDateTime", OtherKey="VesselID,ScanDateTime", IsForeignKey=true, DeleteOnNull=true)]
		public VesselScan VesselScan
		{
			get
			{
				return this._VesselScan.Entity;
			}
			set
			{
				VesselScan previousValue = this._VesselScan.Entity;
				// The second test lets the first assignment through even when it equals the
				// current null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._VesselScan.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cleared before this row leaves the old scan's collection, so
						// a call back into this setter during that removal finds null already in
						// place.
						this._VesselScan.Entity = null;
						previousValue.VesselScanColorCalValSets.Remove(this);
					}
					this._VesselScan.Entity = value;
					if ((value != null))
					{
						value.VesselScanColorCalValSets.Add(this);
						// Both key parts come from the scan and are written to the fields, because
						// their setters would now throw. For example, a scan with VesselID 5 gives
						// this row VesselID 5 and that scan's ScanDateTime.
						this._VesseID = value.VesselID;
						this._ScanDateTime = value.ScanDateTime;
					}
					else
					{
						// Without a scan the foreign key falls back to 0 and DateTime.MinValue,
						// the default of each type.
						this._VesseID = default(int);
						this._ScanDateTime = default(System.DateTime);
					}
					this.SendPropertyChanged("VesselScan");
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
