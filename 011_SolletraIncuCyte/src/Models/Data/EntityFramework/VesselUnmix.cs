/*
 * Maps one row of the VesselUnmixes table for LINQ to SQL. Each row holds a float ratio keyed by a
 * vessel id plus contributor and recipient color-channel ids. Each column setter raises
 * PropertyChanging before storing and PropertyChanged after, and only when the value changes. The
 * Vessel reference owns VesselID: assigning it copies the vessel's id and adds this row to the
 * vessel's VesselUnmixes collection. After that, VesselID can't be set directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="VesselUnmixes")]
	public class VesselUnmix : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is used for every change, so PropertyChanging never names the
		/// property involved.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselID;
		
		private int _ContributorColorChannelTypeID;
		
		private int _RecipientColorChannelTypeID;
		
		private float _Value_ratio;
		
		private EntityRef<Vessel> _Vessel;
		
		public VesselUnmix()
		{
			this._Vessel = default(EntityRef<Vessel>);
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
					// Once Vessel is loaded or assigned, the id follows it. Set VesselID before
					// any vessel is assigned, or reassign Vessel instead.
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
		
		/// <summary>
		/// The two channel ids complete the three-part key but carry no reference guard, so their
		/// setters never throw.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributorColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int ContributorColorChannelTypeID
		{
			get
			{
				return this._ContributorColorChannelTypeID;
			}
			set
			{
				if ((this._ContributorColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._ContributorColorChannelTypeID = value;
					this.SendPropertyChanged("ContributorColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecipientColorChannelTypeID", DbType="INT NOT NULL", IsPrimaryKey=true)]
		public int RecipientColorChannelTypeID
		{
			get
			{
				return this._RecipientColorChannelTypeID;
			}
			set
			{
				if ((this._RecipientColorChannelTypeID != value))
				{
					this.SendPropertyChanging();
					this._RecipientColorChannelTypeID = value;
					this.SendPropertyChanged("RecipientColorChannelTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value_ratio", DbType="REAL NOT NULL")]
		public float Value_ratio
		{
			get
			{
				return this._Value_ratio;
			}
			set
			{
				if ((this._Value_ratio != value))
				{
					this.SendPropertyChanging();
					this._Value_ratio = value;
					this.SendPropertyChanged("Value_ratio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_VesselUnmix", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// The second test lets the first assignment through even when it equals the
				// current null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is nulled before this row leaves the old vessel's collection,
						// so a re-entrant set to null from that removal finds nothing to undo.
						this._Vessel.Entity = null;
						previousValue.VesselUnmixes.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.VesselUnmixes.Add(this);
						// This writes the field because the VesselID setter would now throw. For
						// example, a vessel with VesselID 9 gives this row VesselID 9, and only
						// "Vessel" is announced, not "VesselID".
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
