/*
 * Maps one row of LINQ to SQL data: per-channel acquisition settings for a vessel within a layout.
 * The key has three parts, LayoutID, VesselID and ColorChannelTypeID, and the first two together
 * form a composite foreign key to a single LayoutVessel. Each column setter raises
 * PropertyChanging before it stores and PropertyChanged after, and only when the value differs.
 * Assigning LayoutVessel copies both of its key values into this row and adds the row to that
 * entity's LayoutVesselColors collection. After that, neither LayoutID nor VesselID may be set
 * directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class LayoutVesselColors : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _LayoutID;
		
		private int _VesselID;
		
		private int _ColorChannelTypeID;
		
		private System.Nullable<int> _AcquisitionTime_ms;
		
		private System.Nullable<int> _StareTime_sec;
		
		private System.Nullable<int> _FrameCount;
		
		/// <summary>
		/// A single reference backs both halves of the composite foreign key, matching ThisKey
		/// "LayoutID,VesselID" in the association below.
		/// </summary>
		private EntityRef<LayoutVessel> _LayoutVessel;
		
		public LayoutVesselColors()
		{
			this._LayoutVessel = default(EntityRef<LayoutVessel>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayoutID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int LayoutID
		{
			get
			{
				return this._LayoutID;
			}
			set
			{
				if ((this._LayoutID != value))
				{
					// LayoutID and VesselID share this one guard. Once LayoutVessel is loaded or
					// assigned, neither may be set on its own, though ColorChannelTypeID stays
					// free.
					if (this._LayoutVessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayoutID = value;
					this.SendPropertyChanged("LayoutID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="INT NOT NULL", IsPrimaryKey=true)]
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
					if (this._LayoutVessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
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
		/// Unlike the key columns, the three timing and frame values are nullable both here and in
		/// their INT columns, so a row may lack any of them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcquisitionTime_ms", DbType="INT")]
		public System.Nullable<int> AcquisitionTime_ms
		{
			get
			{
				return this._AcquisitionTime_ms;
			}
			set
			{
				// This is a lifted comparison. Null to null counts as unchanged and raises
				// nothing, while null to a value, or a value to null, counts as a change.
				if ((this._AcquisitionTime_ms != value))
				{
					this.SendPropertyChanging();
					this._AcquisitionTime_ms = value;
					this.SendPropertyChanged("AcquisitionTime_ms");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StareTime_sec", DbType="INT")]
		public System.Nullable<int> StareTime_sec
		{
			get
			{
				return this._StareTime_sec;
			}
			set
			{
				if ((this._StareTime_sec != value))
				{
					this.SendPropertyChanging();
					this._StareTime_sec = value;
					this.SendPropertyChanged("StareTime_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FrameCount", DbType="INT")]
		public System.Nullable<int> FrameCount
		{
			get
			{
				return this._FrameCount;
			}
			set
			{
				if ((this._FrameCount != value))
				{
					this.SendPropertyChanging();
					this._FrameCount = value;
					this.SendPropertyChanged("FrameCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="LayoutVessel_LayoutVesselColors", Storage="_LayoutVessel", ThisKey="LayoutID,VesselID", OtherKey="LayoutID,VesselID", IsForeignKey=true)]
		public LayoutVessel LayoutVessel
		{
			get
			{
				return this._LayoutVessel.Entity;
			}
			set
			{
				LayoutVessel previousValue = this._LayoutVessel.Entity;
				// The second test lets the first assignment through even when it matches the
				// current null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._LayoutVessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cleared before the row is removed from the old parent's
						// collection, so a call back into this setter during that removal finds
						// null and skips.
						this._LayoutVessel.Entity = null;
						previousValue.LayoutVesselColors.Remove(this);
					}
					this._LayoutVessel.Entity = value;
					if ((value != null))
					{
						value.LayoutVesselColors.Add(this);
						// Both key halves are copied together, written to the fields because the
						// setters would now throw. For example, a LayoutVessel with LayoutID 3 and
						// VesselID 41 gives this row the key (3, 41, its own ColorChannelTypeID).
						this._LayoutID = value.LayoutID;
						this._VesselID = value.VesselID;
					}
					else
					{
						// Clearing the link zeroes both halves of the foreign key together,
						// leaving ColorChannelTypeID and the timing values unchanged.
						this._LayoutID = default(int);
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("LayoutVessel");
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
