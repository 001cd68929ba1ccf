/*
 * Maps a row of VesselTypeManufacturers, a database-numbered name that owns a set of vessel types,
 * and raises change notices for LINQ to SQL tracking. VesselTypes holds the vessel types whose
 * VesselTypeManufacturerID matches this row. Adding to or removing from that set runs callbacks
 * that point each vessel type's VesselTypeManufacturer at this row or clear it.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name="VesselTypeManufacturers")]
	public class VesselTypeManufacturer : IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselTypeManufacturerID;
		
		private string _Name;
		
		private EntitySet<VesselType> _VesselTypes;
		
		public VesselTypeManufacturer()
		{
			// The callbacks fire for each item that enters or leaves the set, including items
			// brought in by Assign in the VesselTypes setter.
			this._VesselTypes = new EntitySet<VesselType>(new Action<VesselType>(this.attach_VesselTypes), new Action<VesselType>(this.detach_VesselTypes));
		}
		
		/// <summary>
		/// Identity column: the database assigns the value and AutoSync.OnInsert copies it back
		/// after the insert, so a new row reads 0 until it is saved or set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselTypeManufacturerID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VesselTypeManufacturerID
		{
			get
			{
				return this._VesselTypeManufacturerID;
			}
			set
			{
				if ((this._VesselTypeManufacturerID != value))
				{
					this.SendPropertyChanging();
					this._VesselTypeManufacturerID = value;
					this.SendPropertyChanged("VesselTypeManufacturerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// An equal string raises no events; the column holds at most 50 characters and no
				// null.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselTypeManufacturer_VesselType", Storage="_VesselTypes", ThisKey="VesselTypeManufacturerID", OtherKey="VesselTypeManufacturerID")]
		public EntitySet<VesselType> VesselTypes
		{
			get
			{
				return this._VesselTypes;
			}
			set
			{
				// Assign swaps the set's contents and runs the detach and attach callbacks for the
				// items that leave and enter.
				this._VesselTypes.Assign(value);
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
		
		private void attach_VesselTypes(VesselType entity)
		{
			this.SendPropertyChanging();
			// The change notice goes out first, then the vessel type is pointed at this
			// manufacturer; detach below sets it to null.
			entity.VesselTypeManufacturer = this;
		}
		
		private void detach_VesselTypes(VesselType entity)
		{
			this.SendPropertyChanging();
			entity.VesselTypeManufacturer = null;
		}
	}
}
#pragma warning restore 1591
