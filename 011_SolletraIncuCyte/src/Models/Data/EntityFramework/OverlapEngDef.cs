/*
 * Maps a row of OverlapEngDefs to an object with a database-generated key, an optional
 * OverlapFilter link and a set of ProcDefColor rows. The OverlapFilter setter and OverlapFilter's
 * attach and detach callbacks call each other, and the setter's guard stops that loop after one
 * round. Changes to the ProcDefColors set reach each child's back reference through this class's
 * own callbacks.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="OverlapEngDefs")]
	public class OverlapEngDef : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OverlapEngDefID;
		
		/// <summary>
		/// Nullable to match the nullable int column, so a definition can exist with no filter.
		/// </summary>
		private System.Nullable<int> _OverlapFilterID;
		
		private EntitySet<ProcDefColor> _ProcDefColors;
		
		private EntityRef<OverlapFilter> _OverlapFilter;
		
		public OverlapEngDef()
		{
			// The two callbacks run as a ProcDefColor is added to or removed from the set, so each
			// child's OverlapEngDef reference follows the set's contents.
			this._ProcDefColors = new EntitySet<ProcDefColor>(new Action<ProcDefColor>(this.attach_ProcDefColors), new Action<ProcDefColor>(this.detach_ProcDefColors));
			this._OverlapFilter = default(EntityRef<OverlapFilter>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverlapEngDefID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OverlapEngDefID
		{
			get
			{
				return this._OverlapEngDefID;
			}
			set
			{
				if ((this._OverlapEngDefID != value))
				{
					this.SendPropertyChanging();
					this._OverlapEngDefID = value;
					this.SendPropertyChanged("OverlapEngDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OverlapFilterID", DbType="int")]
		public System.Nullable<int> OverlapFilterID
		{
			get
			{
				return this._OverlapFilterID;
			}
			set
			{
				if ((this._OverlapFilterID != value))
				{
					if (this._OverlapFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._OverlapFilterID = value;
					this.SendPropertyChanged("OverlapFilterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OverlapEngDef_ProcDefColor", Storage="_ProcDefColors", ThisKey="OverlapEngDefID", OtherKey="OverlapEngDefID")]
		public EntitySet<ProcDefColor> ProcDefColors
		{
			get
			{
				return this._ProcDefColors;
			}
			set
			{
				// Assign changes the existing set's contents rather than replacing the set object
				// that carries the callbacks.
				this._ProcDefColors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="OverlapFilter_OverlapEngDef", Storage="_OverlapFilter", ThisKey="OverlapFilterID", OtherKey="OverlapFilterID", IsForeignKey=true)]
		public OverlapFilter OverlapFilter
		{
			get
			{
				return this._OverlapFilter.Entity;
			}
			set
			{
				OverlapFilter previousValue = this._OverlapFilter.Entity;
				if (((previousValue != value) 
							|| (this._OverlapFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._OverlapFilter.Entity = null;
						previousValue.OverlapEngDefs.Remove(this);
					}
					this._OverlapFilter.Entity = value;
					if ((value != null))
					{
						// Adding to the filter's set runs its attach_OverlapEngDefs, which sets
						// this OverlapFilter to value again; the reference already holds value and
						// is assigned, so the guard makes that nested call do nothing.
						value.OverlapEngDefs.Add(this);
						this._OverlapFilterID = value.OverlapFilterID;
					}
					else
					{
						// default(Nullable<int>) is null, so dropping the filter stores NULL in
						// the foreign key column, not 0.
						this._OverlapFilterID = default(Nullable<int>);
					}
					this.SendPropertyChanged("OverlapFilter");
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
		
		private void attach_ProcDefColors(ProcDefColor entity)
		{
			// The set is part of this entity's tracked state, so PropertyChanging fires before the
			// child is pointed back at this definition.
			this.SendPropertyChanging();
			entity.OverlapEngDef = this;
		}
		
		private void detach_ProcDefColors(ProcDefColor entity)
		{
			this.SendPropertyChanging();
			// Removing a child from the set clears its back reference, so it no longer points at
			// this definition.
			entity.OverlapEngDef = null;
		}
	}
}
