/*
 * Maps a row of VesselTypeValidSwells that records one swell position, by column and row, for a
 * vessel type and an objective magnification type. All four columns form the primary key, so each
 * position is listed at most once per vessel type and magnification pairing. VesselTypeID and
 * ObjectiveMagnificationTypeID also form a composite foreign key to
 * VesselTypeObjectiveMagnificationType. Both can be set directly only until that reference is
 * loaded or assigned; after that, its setter changes them together and keeps the parent's
 * VesselTypeValidSwells collection in step. Setters raise change notices for LINQ to SQL tracking.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="VesselTypeValidSwells")]
	public class VesselTypeValidSwell : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselTypeID;
		
		private byte _SwellColumn;
		
		private byte _SwellRow;
		
		private byte _ObjectiveMagnificationTypeID;
		
		/// <summary>
		/// Parent matched on VesselTypeID and ObjectiveMagnificationTypeID together; the setters of
		/// both key columns check it.
		/// </summary>
		private EntityRef<VesselTypeObjectiveMagnificationType> _VesselTypesObjectiveMagnificationTypes;
		
		public VesselTypeValidSwell()
		{
			this._VesselTypesObjectiveMagnificationTypes = default(EntityRef<VesselTypeObjectiveMagnificationType>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Changing one half of the composite key under a loaded or assigned parent
					// would split the pair from the reference, so it throws.
					if (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue)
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
		/// Column and row are bytes, so each ranges from 0 to 255 and matches the TinyInt column.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveMagnificationTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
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
					// Same guard as VesselTypeID: once the reference is set, the two IDs move only
					// as a pair through it.
					if (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ObjectiveMagnificationTypeID = value;
					this.SendPropertyChanged("ObjectiveMagnificationTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselTypeObjectiveMagnificationType_VesselTypeValidSwell", Storage="_VesselTypesObjectiveMagnificationTypes", ThisKey="VesselTypeID,ObjectiveMagnificationTypeID", OtherKey="VesselTypeID,ObjectiveMagnificationTypeID", IsForeignKey=true)]
		public VesselTypeObjectiveMagnificationType VesselTypeObjectiveMagnificationType
		{
			get
			{
				return this._VesselTypesObjectiveMagnificationTypes.Entity;
			}
			set
			{
				VesselTypeObjectiveMagnificationType previousValue = this._VesselTypesObjectiveMagnificationTypes.Entity;
				// The second test lets a first assignment through even when it equals the unloaded
				// null value, marking the reference assigned.
				if (((previousValue != value) 
							|| (this._VesselTypesObjectiveMagnificationTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a detach callback from the
						// old parent's collection finds nothing to change.
						this._VesselTypesObjectiveMagnificationTypes.Entity = null;
						previousValue.VesselTypeValidSwells.Remove(this);
					}
					this._VesselTypesObjectiveMagnificationTypes.Entity = value;
					if ((value != null))
					{
						value.VesselTypeValidSwells.Add(this);
						// Both halves come from the parent: VesselTypeID 4 with
						// ObjectiveMagnificationTypeID 20 sets this row's pair to 4 and 20, while
						// SwellColumn and SwellRow stay as they are.
						this._VesselTypeID = value.VesselTypeID;
						this._ObjectiveMagnificationTypeID = value.ObjectiveMagnificationTypeID;
					}
					else
					{
						// A null parent zeroes both halves of the key but leaves the swell
						// position untouched.
						this._VesselTypeID = default(int);
						this._ObjectiveMagnificationTypeID = default(byte);
					}
					this.SendPropertyChanged("VesselTypeObjectiveMagnificationType");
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
#pragma warning restore 1591
