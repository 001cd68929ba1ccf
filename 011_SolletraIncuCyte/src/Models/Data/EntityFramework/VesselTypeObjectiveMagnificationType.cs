/*
 * Maps a VesselTypeObjectiveMagnificationTypes row. For one vessel type and one objective
 * magnification, it stores an offset, a swell size, a grid of swell columns and rows, the
 * separations between swells and an availability flag. The row's key is the pair VesselTypeID and
 * ObjectiveMagnificationTypeID, and its VesselTypeValidSwell and ScanPattern children refer to
 * that same pair. Scalar setters raise PropertyChanging before and PropertyChanged after each real
 * change. The collections' attach and detach callbacks set each child's
 * VesselTypeObjectiveMagnificationType, and the VesselType setter keeps VesselTypeID and the
 * parent's collection in step.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="VesselTypeObjectiveMagnificationTypes")]
	public class VesselTypeObjectiveMagnificationType : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _VesselTypeID;
		private byte _ObjectiveMagnificationTypeID;
		private float _OffsetX;
		private float _OffsetY;
		private float _SwellSizeWidth;
		private float _SwellSizeHeight;
		private byte _SwellColumns;
		private byte _SwellRows;
		private float _SwellSeparationX;
		private float _SwellSeparationY;
		private bool _Available;
		/// <summary>
		/// Children matched on both key columns. They are created once in the constructor and
		/// refilled only through Assign.
		/// </summary>
		private EntitySet<VesselTypeValidSwell> _VesselTypeValidSwells;
		private EntitySet<ScanPattern> _ScanPatterns;
		private EntityRef<VesselType> _VesselType;

		public VesselTypeObjectiveMagnificationType()
		{
			// The attach and detach methods passed here run on every Add and Remove, so each child
			// added points back at this row.
			_VesselTypeValidSwells = new EntitySet<VesselTypeValidSwell>(new Action<VesselTypeValidSwell>(this.attach_VesselTypeValidSwells), new Action<VesselTypeValidSwell>(this.detach_VesselTypeValidSwells));
			_ScanPatterns = new EntitySet<ScanPattern>(new Action<ScanPattern>(this.attach_ScanPatterns), new Action<ScanPattern>(this.detach_ScanPatterns));
			_VesselType = default(EntityRef<VesselType>);
		}
		
		[Column(Storage="_VesselTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VesselTypeID
		{
			get
			{
				return this._VesselTypeID;
			}
			set
			{
				if ((this._VesselTypeID != value))
				{
					// This key column doubles as the foreign key to VesselType, so it can only be
					// set directly while no VesselType is loaded or assigned.
					if (this._VesselType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselTypeID = value;
					this.SendPropertyChanged("VesselTypeID");
				}
			}
		}
		
		/// <summary>
		/// This second key column is not a foreign key here. It has no guard, and the VesselType
		/// setter never touches it.
		/// </summary>
		[Column(Storage="_ObjectiveMagnificationTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte ObjectiveMagnificationTypeID
		{
			get
			{
				return this._ObjectiveMagnificationTypeID;
			}
			set
			{
				if ((this._ObjectiveMagnificationTypeID != value))
				{
					this.SendPropertyChanging();
					this._ObjectiveMagnificationTypeID = value;
					this.SendPropertyChanged("ObjectiveMagnificationTypeID");
				}
			}
		}
		
		[Column(Storage="_OffsetX", DbType="Real NOT NULL")]
		public float OffsetX
		{
			get
			{
				return this._OffsetX;
			}
			set
			{
				if ((this._OffsetX != value))
				{
					this.SendPropertyChanging();
					this._OffsetX = value;
					this.SendPropertyChanged("OffsetX");
				}
			}
		}
		
		[Column(Storage="_OffsetY", DbType="Real NOT NULL")]
		public float OffsetY
		{
			get
			{
				return this._OffsetY;
			}
			set
			{
				if ((this._OffsetY != value))
				{
					this.SendPropertyChanging();
					this._OffsetY = value;
					this.SendPropertyChanged("OffsetY");
				}
			}
		}
		
		[Column(Storage="_SwellSizeWidth", DbType="Real NOT NULL")]
		public float SwellSizeWidth
		{
			get
			{
				return this._SwellSizeWidth;
			}
			set
			{
				if ((this._SwellSizeWidth != value))
				{
					this.SendPropertyChanging();
					this._SwellSizeWidth = value;
					this.SendPropertyChanged("SwellSizeWidth");
				}
			}
		}
		
		[Column(Storage="_SwellSizeHeight", DbType="Real NOT NULL")]
		public float SwellSizeHeight
		{
			get
			{
				return this._SwellSizeHeight;
			}
			set
			{
				if ((this._SwellSizeHeight != value))
				{
					this.SendPropertyChanging();
					this._SwellSizeHeight = value;
					this.SendPropertyChanged("SwellSizeHeight");
				}
			}
		}
		
		/// <summary>
		/// Column and row counts are stored as TinyInt, which limits each to 0 to 255.
		/// </summary>
		[Column(Storage="_SwellColumns", DbType="TinyInt NOT NULL")]
		public byte SwellColumns
		{
			get
			{
				return this._SwellColumns;
			}
			set
			{
				if ((this._SwellColumns != value))
				{
					this.SendPropertyChanging();
					this._SwellColumns = value;
					this.SendPropertyChanged("SwellColumns");
				}
			}
		}
		
		[Column(Storage="_SwellRows", DbType="TinyInt NOT NULL")]
		public byte SwellRows
		{
			get
			{
				return this._SwellRows;
			}
			set
			{
				if ((this._SwellRows != value))
				{
					this.SendPropertyChanging();
					this._SwellRows = value;
					this.SendPropertyChanged("SwellRows");
				}
			}
		}
		
		[Column(Storage="_SwellSeparationX", DbType="Real NOT NULL")]
		public float SwellSeparationX
		{
			get
			{
				return this._SwellSeparationX;
			}
			set
			{
				if ((this._SwellSeparationX != value))
				{
					this.SendPropertyChanging();
					this._SwellSeparationX = value;
					this.SendPropertyChanged("SwellSeparationX");
				}
			}
		}
		
		[Column(Storage="_SwellSeparationY", DbType="Real NOT NULL")]
		public float SwellSeparationY
		{
			get
			{
				return this._SwellSeparationY;
			}
			set
			{
				if ((this._SwellSeparationY != value))
				{
					this.SendPropertyChanging();
					this._SwellSeparationY = value;
					this.SendPropertyChanged("SwellSeparationY");
				}
			}
		}
		
		[Column(Storage="_Available", DbType="Bit NOT NULL")]
		public bool Available
		{
			get
			{
				return this._Available;
			}
			set
			{
				if ((this._Available != value))
				{
					this.SendPropertyChanging();
					this._Available = value;
					this.SendPropertyChanged("Available");
				}
			}
		}
		
		/// <summary>
		/// A composite association: a child belongs to this row only when both its VesselTypeID and
		/// its ObjectiveMagnificationTypeID match this row's.
		/// </summary>
		[Association(Name="VesselTypeObjectiveMagnificationType_VesselTypeValidSwell", Storage="_VesselTypeValidSwells", ThisKey="VesselTypeID,ObjectiveMagnificationTypeID", OtherKey="VesselTypeID,ObjectiveMagnificationTypeID")]
		public EntitySet<VesselTypeValidSwell> VesselTypeValidSwells
		{
			get
			{
				return this._VesselTypeValidSwells;
			}
			set
			{
				this._VesselTypeValidSwells.Assign(value);
			}
		}
		
		[Association(Name="VesselTypeObjectiveMagnificationType_ScanPattern", Storage="_ScanPatterns", ThisKey="VesselTypeID,ObjectiveMagnificationTypeID", OtherKey="VesselTypeID,ObjectiveMagnificationTypeID")]
		public EntitySet<ScanPattern> ScanPatterns
		{
			get
			{
				return this._ScanPatterns;
			}
			set
			{
				this._ScanPatterns.Assign(value);
			}
		}
		
		[Association(Name="VesselType_VesselTypeObjectiveMagnificationType", Storage="_VesselType", ThisKey="VesselTypeID", OtherKey="VesselTypeID", IsForeignKey=true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				// The body runs when the parent differs or the reference was never loaded or
				// assigned, so a first assignment of null still marks the link as assigned.
				if (((previousValue != value) 
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removal from the old parent's
						// VesselTypeObjectiveMagnificationTypes. The detach callback there then
						// sets this property to null against a null reference and does nothing.
						this._VesselType.Entity = null;
						previousValue.VesselTypeObjectiveMagnificationTypes.Remove(this);
					}
					// The reference is stored before the Add. When the parent's attach callback
					// sets VesselType to that same parent, the equality check stops the nested
					// call.
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.VesselTypeObjectiveMagnificationTypes.Add(this);
						// Only VesselTypeID follows the new parent, for example 12 when the
						// parent's ID is 12. ObjectiveMagnificationTypeID keeps whatever value it
						// had.
						this._VesselTypeID = value.VesselTypeID;
					}
					else
					{
						// Clearing the parent resets VesselTypeID to 0 because the column is NOT
						// NULL.
						this._VesselTypeID = default(int);
					}
					this.SendPropertyChanged("VesselType");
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
        /// One static args instance is shared by all rows and reused for every changing
        /// notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Runs when a valid swell is added. It raises PropertyChanging on this row, then sets the
		/// child's reference to it.
		/// </summary>
		private void attach_VesselTypeValidSwells(VesselTypeValidSwell entity)
		{
			this.SendPropertyChanging();
			entity.VesselTypeObjectiveMagnificationType = this;
		}
		
		/// <summary>
		/// Runs on removal and clears the swell's reference to this row.
		/// </summary>
		private void detach_VesselTypeValidSwells(VesselTypeValidSwell entity)
		{
			this.SendPropertyChanging();
			entity.VesselTypeObjectiveMagnificationType = null;
		}
		
		/// <summary>
		/// Runs when a scan pattern is added and points it at this row through its own property
		/// setter.
		/// </summary>
		private void attach_ScanPatterns(ScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.VesselTypeObjectiveMagnificationType = this;
		}
		
		/// <summary>
		/// Runs when a scan pattern is removed and clears its reference to this row.
		/// </summary>
		private void detach_ScanPatterns(ScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.VesselTypeObjectiveMagnificationType = null;
		}
	}
}
