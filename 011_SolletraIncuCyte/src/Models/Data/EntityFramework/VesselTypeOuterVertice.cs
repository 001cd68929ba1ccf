/*
 * Maps one vertex of a vessel type's outer outline in VesselTypeOuterVertices as an indexed X, Y
 * pair of single-precision reals. VesselTypeID and VertexIndex together form the key, so a vessel
 * type has at most one outer vertex per index. Setters raise change notices around each real
 * change for LINQ to SQL tracking. VesselTypeID is settable directly only while the VesselType
 * reference is neither loaded nor assigned. After that, the VesselType setter copies the key and
 * updates the parent's VesselTypeOuterVertices collection.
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name="VesselTypeOuterVertices")]
	public class VesselTypeOuterVertice : IVesselTypeVertice, IVesselWareUpdateTableEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The empty-name args object is shared by all instances, so PropertyChanging never says
		/// which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselTypeID;
		
		private int _VertexIndex;
		
		private float _VertexX;
		
		private float _VertexY;
		
		private EntityRef<VesselType> _VesselType;
		
		public VesselTypeOuterVertice()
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
					// Changing the key under a loaded or assigned parent would split the key from
					// the reference, so it throws; reassign VesselType instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexIndex", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int VertexIndex
		{
			get
			{
				return this._VertexIndex;
			}
			set
			{
				if ((this._VertexIndex != value))
				{
					this.SendPropertyChanging();
					this._VertexIndex = value;
					this.SendPropertyChanged("VertexIndex");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexX", DbType="Real NOT NULL")]
		public float VertexX
		{
			get
			{
				return this._VertexX;
			}
			set
			{
				// Because NaN != NaN, assigning NaN raises change events every time, even when the
				// value already stored is NaN.
				if ((this._VertexX != value))
				{
					this.SendPropertyChanging();
					this._VertexX = value;
					this.SendPropertyChanged("VertexX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VertexY", DbType="Real NOT NULL")]
		public float VertexY
		{
			get
			{
				return this._VertexY;
			}
			set
			{
				if ((this._VertexY != value))
				{
					this.SendPropertyChanging();
					this._VertexY = value;
					this.SendPropertyChanged("VertexY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VesselType_VesselTypeOuterVertice", Storage="_VesselType", ThisKey="VesselTypeID", OtherKey="VesselTypeID", IsForeignKey=true)]
		public VesselType VesselType
		{
			get
			{
				return this._VesselType.Entity;
			}
			set
			{
				VesselType previousValue = this._VesselType.Entity;
				// A first assignment passes even when it matches the unloaded null, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._VesselType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is nulled before Remove, so a re-entrant detach from the
						// old parent's collection sees no change and stops.
						this._VesselType.Entity = null;
						previousValue.VesselTypeOuterVertices.Remove(this);
					}
					this._VesselType.Entity = value;
					if ((value != null))
					{
						value.VesselTypeOuterVertices.Add(this);
						// The key is taken from the parent: a vessel type with VesselTypeID 6 sets
						// this vertex's VesselTypeID to 6, and a null parent resets it to 0.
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
