/*
 * Maps one row of the CubeCubeColors table for LINQ to SQL. The row links one Cube to one
 * CubeColor through a two-part key and records a color-channel id. Each column setter raises
 * PropertyChanging and PropertyChanged only when its value differs. Each key half is tied to its
 * own reference: setting Cube or CubeColor copies that entity's id into the matching field and
 * adds this row to the entity's CubeCubeColors collection. After that, the id can't be set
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CubeCubeColors")]
	public class CubeCubeColor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CubeID;
		
		private int _CubeColorID;
		
		private int _ColorChannelTypeID;
		
		private EntityRef<Cube> _Cube;
		
		private EntityRef<CubeColor> _CubeColor;
		
		public CubeCubeColor()
		{
			// Both references start unassigned, so CubeID and CubeColorID can be set directly
			// until a link is loaded or assigned. Each id is guarded only by its own reference,
			// not by the other one.
			this._Cube = default(EntityRef<Cube>);
			this._CubeColor = default(EntityRef<CubeColor>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CubeID
		{
			get
			{
				return this._CubeID;
			}
			set
			{
				if ((this._CubeID != value))
				{
					// With the Cube link present, CubeID follows the cube. Set it first, or
					// reassign Cube to move the row.
					if (this._Cube.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeColorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CubeColorID
		{
			get
			{
				return this._CubeColorID;
			}
			set
			{
				if ((this._CubeColorID != value))
				{
					if (this._CubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeColorID = value;
					this.SendPropertyChanged("CubeColorID");
				}
			}
		}
		
		/// <summary>
		/// This column is not part of the key and has no reference, so its setter never throws and
		/// it can change at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorChannelTypeID", DbType="INT NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_CubeCubeColor", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					// PropertyChanging is raised before the old link is undone, so change tracking
					// sees the row as it was before any field or collection moves.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cube.Entity = null;
						previousValue.CubeCubeColors.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.CubeCubeColors.Add(this);
						// This writes the field directly, since CubeID's setter would throw once
						// the link is assigned. For example, a cube with CubeID 12 gives this row
						// CubeID 12.
						this._CubeID = value.CubeID;
					}
					else
					{
						this._CubeID = default(int);
					}
					this.SendPropertyChanged("Cube");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_CubeCubeColor", Storage="_CubeColor", ThisKey="CubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor CubeColor
		{
			get
			{
				return this._CubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._CubeColor.Entity;
				if (((previousValue != value) 
							|| (this._CubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CubeColor.Entity = null;
						previousValue.CubeCubeColors.Remove(this);
					}
					this._CubeColor.Entity = value;
					if ((value != null))
					{
						value.CubeCubeColors.Add(this);
						this._CubeColorID = value.CubeColorID;
					}
					else
					{
						// Detaching the color resets CubeColorID to 0 and leaves CubeID and the
						// Cube link as they were.
						this._CubeColorID = default(int);
					}
					this.SendPropertyChanged("CubeColor");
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
