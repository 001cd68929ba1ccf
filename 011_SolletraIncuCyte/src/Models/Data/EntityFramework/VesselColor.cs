/*
 * Maps a VesselColors row for LINQ to SQL: an on/off flag per colour channel of a Vessel, keyed by
 * VesselID plus ColorChannelTypeID. Setters raise PropertyChanging and PropertyChanged only when
 * the value differs. The Vessel property moves this row between vessels' VesselColors collections
 * and copies the vessel's key, and once it is loaded or assigned, VesselID can no longer be set on
 * its own.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="VesselColors")]
	public class VesselColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared, name-less changing argument object for every setter.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselID;
		
		private int _ColorChannelTypeID;
		
		private bool _IsOn;
		
		private EntityRef<Vessel> _Vessel;
		
		/// <summary>
		/// Unassigned at first, so VesselID is settable directly on a new row.
		/// </summary>
		public VesselColor()
		{
			this._Vessel = default(EntityRef<Vessel>);
		}
		
		/// <summary>
		/// With ColorChannelTypeID this forms the composite key: one flag per vessel per channel.
		/// </summary>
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
					// A loaded or assigned Vessel fixes the key; change it through the Vessel
					// property, or this throws.
					if (this._Vessel.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOn", DbType="BIT NOT NULL")]
		public bool IsOn
		{
			get
			{
				return this._IsOn;
			}
			set
			{
				if ((this._IsOn != value))
				{
					this.SendPropertyChanging();
					this._IsOn = value;
					this.SendPropertyChanged("IsOn");
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull: setting Vessel to null zeroes VesselID and has LINQ to SQL delete the row
		/// on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_VesselColor", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true, DeleteOnNull=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// Also runs on a never-loaded reference for an equal value, so the reference
				// becomes marked assigned.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vessel.Entity = null;
						previousValue.VesselColors.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.VesselColors.Add(this);
						// Copying the key keeps the column in step: a vessel with ID 9 gives this
						// row VesselID 9.
						this._VesselID = value.VesselID;
					}
					else
					{
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("Vessel");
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
