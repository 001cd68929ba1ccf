/*
 * Maps one LINQ to SQL row keyed by a cube ID and an acquisition type ID together, with an
 * internal-only flag, a child set of color exclusions and a parent Cube reference. Each setter
 * raises PropertyChanging before a real change and PropertyChanged after it, which lets a
 * DataContext track edits. The child set and the parent reference keep both sides of each link in
 * step. Adding to the set points the child back at this row, and setting Cube moves this row
 * between cubes' CubeAcquisitionTypes collections and copies the key.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="")]
	public class CubeAcquisitionTypes : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _CubeID;
		
		private byte _AcquisitionTypeID;
		
		private bool _IsInternalOnly;

		private EntitySet<CubeAcquisitionTypeColorExclusions> _CubeAcquisitionTypeColorExclusions;

		private EntityRef<Cube> _Cube;

		public CubeAcquisitionTypes()
		{
			// The two callbacks run whenever items are added to or removed from the set, so each
			// child's back reference follows its membership.
			this._CubeAcquisitionTypeColorExclusions = new EntitySet<CubeAcquisitionTypeColorExclusions>(new Action<CubeAcquisitionTypeColorExclusions>(this.attach_CubeAcquisitionTypeColorExclusions), new Action<CubeAcquisitionTypeColorExclusions>(this.detach_CubeAcquisitionTypeColorExclusions));
			this._Cube = default(EntityRef<Cube>);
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
				// Assigning the current value does nothing and raises no notifications.
				if ((this._CubeID != value))
				{
					// Once a Cube is loaded or assigned, the key can only change through the Cube
					// property, and a direct change here throws.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcquisitionTypeID", DbType="tinyint NOT NULL", IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInternalOnly", DbType="bit NOT NULL")]
		public bool IsInternalOnly
		{
			get
			{
				return this._IsInternalOnly;
			}
			set
			{
				if ((this._IsInternalOnly != value))
				{
					this.SendPropertyChanging();
					this._IsInternalOnly = value;
					this.SendPropertyChanged("IsInternalOnly");
				}
			}
		}

		/// <summary>
		/// Children match on both key columns together, so each exclusion belongs to one pair of
		/// cube and acquisition type.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeAcquisitionTypes_CubeAcquisitionTypeColorExclusions", Storage="_CubeAcquisitionTypeColorExclusions", ThisKey="CubeID,AcquisitionTypeID", OtherKey="CubeID,AcquisitionTypeID")]
		public EntitySet<CubeAcquisitionTypeColorExclusions> CubeAcquisitionTypeColorExclusions
		{
			get
			{
				return this._CubeAcquisitionTypeColorExclusions;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks stay wired.
				this._CubeAcquisitionTypeColorExclusions.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_CubeAcquisitionTypes", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				// The second test lets a first assignment run even when the value equals the
				// current, unloaded one, such as null.
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old reference is cleared before the old cube removes this row from
						// its collection.
						this._Cube.Entity = null;
						previousValue.CubeAcquisitionTypes.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.CubeAcquisitionTypes.Add(this);
						// The key is written to the field, not to the CubeID property, so the
						// foreign key check there does not throw. For example, a cube with CubeID
						// 7 sets this row's CubeID to 7, and assigning null resets it to 0.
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
		
		private void attach_CubeAcquisitionTypeColorExclusions(CubeAcquisitionTypeColorExclusions entity)
		{
			this.SendPropertyChanging();
			entity.CubeAcquisitionTypes = this;
		}
		
		private void detach_CubeAcquisitionTypeColorExclusions(CubeAcquisitionTypeColorExclusions entity)
		{
			this.SendPropertyChanging();
			entity.CubeAcquisitionTypes = null;
		}

		/// <summary>
		/// A single shared instance serves every changing notification, so no new one is allocated
		/// on each setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
