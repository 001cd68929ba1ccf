/*
 * Maps one cell of a custom plot group as a row byte and a column byte, keyed together with the
 * owning group's ID, so one group cannot list the same cell twice. The CustomPlotGroup association
 * keeps the entity, the raw CustomPlotGroupID and the group's CustomPlotGroupAreas set in step.
 * That set calls back into this association whenever items are added to it or removed from it. The
 * raw ID can be set only while no group is loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CustomPlotGroupAreas")]
	public partial class CustomPlotGroupArea : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomPlotGroupID;
		
		private byte _ImageableAreaRow;
		
		private byte _ImageableAreaColumn;
		
		private EntityRef<CustomPlotGroup> _CustomPlotGroup;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCustomPlotGroupIDChanging(int value);
    partial void OnCustomPlotGroupIDChanged();
    partial void OnImageableAreaColumnChanging(byte value);
    partial void OnImageableAreaColumnChanged();
    partial void OnImageableAreaRowChanging(byte value);
    partial void OnImageableAreaRowChanged();
    #endregion
		
		public CustomPlotGroupArea()
		{
			this._CustomPlotGroup = default(EntityRef<CustomPlotGroup>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomPlotGroupID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CustomPlotGroupID
		{
			get
			{
				return this._CustomPlotGroupID;
			}
			set
			{
				if ((this._CustomPlotGroupID != value))
				{
					// Throws once a group is loaded or assigned, since the ID must then come from
					// the CustomPlotGroup setter.
					if (this._CustomPlotGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCustomPlotGroupIDChanging(value);
					this.SendPropertyChanging();
					this._CustomPlotGroupID = value;
					this.SendPropertyChanged("CustomPlotGroupID");
					this.OnCustomPlotGroupIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored in _ImageableAreaRow but reported to listeners as SwellRow0; TinyInt and byte
		/// both limit it to 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageableAreaRow", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte SwellRow0
		{
			get
			{
				return this._ImageableAreaRow;
			}
			set
			{
				if ((this._ImageableAreaRow != value))
				{
					this.OnImageableAreaRowChanging(value);
					this.SendPropertyChanging();
					this._ImageableAreaRow = value;
					this.SendPropertyChanged("SwellRow0");
					this.OnImageableAreaRowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImageableAreaColumn", DbType="TinyInt NOT NULL", IsPrimaryKey=true)]
		public byte SwellColumn0
		{
			get
			{
				return this._ImageableAreaColumn;
			}
			set
			{
				if ((this._ImageableAreaColumn != value))
				{
					this.OnImageableAreaColumnChanging(value);
					this.SendPropertyChanging();
					this._ImageableAreaColumn = value;
					this.SendPropertyChanged("SwellColumn0");
					this.OnImageableAreaColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomPlotGroup_CustomPlotGroupArea", Storage="_CustomPlotGroup", ThisKey="CustomPlotGroupID", OtherKey="CustomPlotGroupID", IsForeignKey=true)]
		public CustomPlotGroup CustomPlotGroup
		{
			get
			{
				return this._CustomPlotGroup.Entity;
			}
			set
			{
				CustomPlotGroup previousValue = this._CustomPlotGroup.Entity;
				if (((previousValue != value) 
							|| (this._CustomPlotGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before Remove: Remove triggers the group's detach callback,
						// which sets this property to null, and with the entity already null and
						// assigned that nested call returns without work.
						this._CustomPlotGroup.Entity = null;
						previousValue.CustomPlotGroupAreas.Remove(this);
					}
					// Set before Add for the same reason: Add triggers attach, which assigns the
					// same group here again, and the nested call sees an equal value and stops.
					this._CustomPlotGroup.Entity = value;
					if ((value != null))
					{
						value.CustomPlotGroupAreas.Add(this);
						// Copies the group's current ID; for an unsaved group whose identity is
						// not yet generated this is still 0, giving an area key such as (0, 2, 3).
						this._CustomPlotGroupID = value.CustomPlotGroupID;
					}
					else
					{
						// Detaching resets the key to 0.
						this._CustomPlotGroupID = default(int);
					}
					this.SendPropertyChanged("CustomPlotGroup");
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
