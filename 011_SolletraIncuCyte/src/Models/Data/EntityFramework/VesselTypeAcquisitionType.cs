/*
 * Maps a VesselTypeAcquisitionTypes row, which links a vessel type to an acquisition type through
 * a two-column primary key and stores an OrderBy byte with it. Setters notify before and after
 * each real change. The VesselType reference keeps VesselTypeID and the parent's
 * VesselTypeAcquisitionTypes collection consistent.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="VesselTypeAcquisitionTypes")]
	public class VesselTypeAcquisitionType : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _VesselTypeID;
		private byte _AcquisitionTypeID;
		private byte _OrderBy;
		private EntityRef<VesselType> _VesselType;

		public VesselTypeAcquisitionType()
		{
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
					// This key column is also the foreign key, so it can only be set directly
					// while no VesselType is loaded or assigned.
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
		/// This second key column has no guard, and the VesselType setter never changes it.
		/// </summary>
		[Column(Storage="_AcquisitionTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte AcquisitionTypeID
		{
			get
			{
				return this._AcquisitionTypeID;
			}
			set
			{
				if ((this._AcquisitionTypeID != value))
				{
					this.SendPropertyChanging();
					this._AcquisitionTypeID = value;
					this.SendPropertyChanged("AcquisitionTypeID");
				}
			}
		}
		
		/// <summary>
		/// OrderBy is stored as TinyInt, so its range is 0 to 255.
		/// </summary>
		[Column(Storage="_OrderBy", DbType="TinyInt NOT NULL")]
		public byte OrderBy
		{
			get
			{
				return this._OrderBy;
			}
			set
			{
				if ((this._OrderBy != value))
				{
					this.SendPropertyChanging();
					this._OrderBy = value;
					this.SendPropertyChanged("OrderBy");
				}
			}
		}
		
		[Association(Name="VesselType_VesselTypeAcquisitionType", Storage="_VesselType", ThisKey="VesselTypeID", OtherKey="VesselTypeID", IsForeignKey=true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				if (((previousValue != value) 
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._VesselType.Entity = null;
						previousValue.VesselTypeAcquisitionTypes.Remove(this);
					}
					// Adding this row to the parent's collection fires the parent's attach
					// callback, which sets VesselType to the same parent again. Because the
					// reference is stored first, that nested call finds nothing changed and
					// returns.
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.VesselTypeAcquisitionTypes.Add(this);
						this._VesselTypeID = value.VesselTypeID;
					}
					else
					{
						// Clearing the parent resets the key to 0, the default int, rather than
						// null, because the column is NOT NULL.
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

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
