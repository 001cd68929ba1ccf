/*
 * Maps a row of VesselTypeCatalogEntries that pairs a vessel type with one catalog entry string,
 * and raises change notices for LINQ to SQL tracking. The primary key is VesselTypeID together
 * with CatalogEntry, so a vessel type can have several entries but not the same string twice.
 * VesselTypeID can be set directly only until the VesselType reference is loaded or assigned.
 * After that, the VesselType setter moves the key and keeps the parent's VesselTypeCatalogEntries
 * collection in step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="VesselTypeCatalogEntries")]
	public class VesselTypeCatalogEntry : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselTypeID;
		
		private string _CatalogEntry;
		
		private EntityRef<VesselType> _VesselType;
		
		public VesselTypeCatalogEntry()
		{
			this._VesselType = default(EntityRef<VesselType>);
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
					// Throws once VesselType is loaded or assigned, because the raw key would then
					// contradict the reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CatalogEntry", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string CatalogEntry
		{
			get
			{
				return this._CatalogEntry;
			}
			set
			{
				// String != compares contents, so an equal string raises no events; the column
				// holds at most 50 characters and no null.
				if ((this._CatalogEntry != value))
				{
					this.SendPropertyChanging();
					this._CatalogEntry = value;
					this.SendPropertyChanged("CatalogEntry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselType_VesselTypeCatalogEntry", Storage="_VesselType", ThisKey="VesselTypeID", OtherKey="VesselTypeID", IsForeignKey=true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				// The second test lets a first assignment through even when it equals the unloaded
				// null value, so the reference is marked assigned.
				if (((previousValue != value) 
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a detach callback from the
						// old parent's collection finds nothing left to undo.
						this._VesselType.Entity = null;
						previousValue.VesselTypeCatalogEntries.Remove(this);
					}
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.VesselTypeCatalogEntries.Add(this);
						// For a vessel type whose VesselTypeID is 5, this entry's key becomes 5; a
						// null parent resets it to 0 below.
						this._VesselTypeID = value.VesselTypeID;
					}
					else
					{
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
	}
}
#pragma warning restore 1591
