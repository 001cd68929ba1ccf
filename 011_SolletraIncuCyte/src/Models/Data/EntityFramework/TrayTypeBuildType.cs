/*
 * Maps one row of the TrayTypeBuildTypes table for LINQ to SQL. The row pairs a tray type with a
 * build type under a two-part key, and only the tray-type half is a foreign key with a reference.
 * Each column setter raises change events only when its value differs. Assigning TrayType copies
 * its id into this row and adds the row to that tray type's TrayTypeBuildTypes collection.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="TrayTypeBuildTypes")]
	public class TrayTypeBuildType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// A byte backing field matches the TinyInt column, so tray type ids run from 0 to 255.
		/// </summary>
		private byte _TrayTypeID;
		
		private int _BuildTypeID;
		
		private EntityRef<TrayType> _TrayType;
		
		public TrayTypeBuildType()
		{
			this._TrayType = default(EntityRef<TrayType>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrayTypeID", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte TrayTypeID
		{
			get
			{
				return this._TrayTypeID;
			}
			set
			{
				if ((this._TrayTypeID != value))
				{
					// Once TrayType is loaded or assigned, the id follows it. Set TrayTypeID
					// before assigning, or reassign TrayType.
					if (this._TrayType.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TrayTypeID = value;
					this.SendPropertyChanged("TrayTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuildTypeID", DbType="int NOT NULL", IsPrimaryKey=true)]
		public int BuildTypeID
		{
			get
			{
				return this._BuildTypeID;
			}
			set
			{
				// BuildTypeID is part of the key but has no reference guarding it, so its setter
				// never throws.
				if ((this._BuildTypeID != value))
				{
					this.SendPropertyChanging();
					this._BuildTypeID = value;
					this.SendPropertyChanged("BuildTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TrayType_TrayTypeBuildType", Storage="_TrayType", ThisKey="TrayTypeID", OtherKey="TrayTypeID", IsForeignKey=true)]
		public TrayType TrayType
		{
			get
			{
				return this._TrayType.Entity;
			}
			set
			{
				TrayType previousValue = this._TrayType.Entity;
				if (((previousValue != value) 
							|| (this._TrayType.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TrayType.Entity = null;
						previousValue.TrayTypeBuildTypes.Remove(this);
					}
					this._TrayType.Entity = value;
					if ((value != null))
					{
						value.TrayTypeBuildTypes.Add(this);
						// This writes the field, since the TrayTypeID setter would throw now that
						// the link is assigned. With no tray type, the id falls back to 0 on the
						// other branch.
						this._TrayTypeID = value.TrayTypeID;
					}
					else
					{
						this._TrayTypeID = default(byte);
					}
					this.SendPropertyChanged("TrayType");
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
