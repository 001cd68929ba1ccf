/*
 * Maps one row of the PhaseLamphouses table to a LINQ to SQL entity. It holds a lamphouse's name,
 * part number, excitation wavelength and passband edges in nanometres, three float current values,
 * and the set of Cube rows whose PhaseLamphouseID matches its own. Each scalar setter compares the
 * new value with the stored one, raises PropertyChanging, stores, then raises PropertyChanged, so
 * a DataContext can track edits. The Cubes collection keeps each Cube's back-reference in step
 * through the attach and detach callbacks passed to it in the constructor.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PhaseLamphouses")]
	public class PhaseLamphouse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared and reused for every changing notification, so no allocation
		/// happens per edit; it names no property, so listeners learn only that some value of this
		/// object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhaseLamphouseID;
		
		private string _Name;
		
		private string _PartNumber;
		
		private int _ExcitationWavelength_nm;
		
		private int _PassbandHigh_nm;
		
		private int _PassbandLow_nm;
		
		private float _CurrentMax_a;
		
		private float _CurrentMin_a;
		
		private float _CurrentExponent;
		
		private EntitySet<Cube> _Cubes;
		
		public PhaseLamphouse()
		{
			// The two callbacks run when a Cube is added to or removed from the set, keeping that
			// Cube's PhaseLamphouse reference in line with the collection.
			this._Cubes = new EntitySet<Cube>(new Action<Cube>(this.attach_Cubes), new Action<Cube>(this.detach_Cubes));
		}
		
		/// <summary>
		/// This primary key has no IsDbGenerated flag, so the caller must set it before the row is
		/// inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseLamphouseID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PhaseLamphouseID
		{
			get
			{
				return this._PhaseLamphouseID;
			}
			set
			{
				// Assigning an equal value raises nothing, so rewriting the same number does not
				// mark the entity as changed.
				if ((this._PhaseLamphouseID != value))
				{
					// Raised before the field is overwritten so a change tracker is told while the
					// old value is still in place.
					this.SendPropertyChanging();
					this._PhaseLamphouseID = value;
					this.SendPropertyChanged("PhaseLamphouseID");
				}
			}
		}
		
		/// <summary>
		/// The length and non-null rules are declared only in the mapping; the setter itself checks
		/// neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExcitationWavelength_nm", DbType="Int NOT NULL")]
		public int ExcitationWavelength_nm
		{
			get
			{
				return this._ExcitationWavelength_nm;
			}
			set
			{
				if ((this._ExcitationWavelength_nm != value))
				{
					this.SendPropertyChanging();
					this._ExcitationWavelength_nm = value;
					this.SendPropertyChanged("ExcitationWavelength_nm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassbandHigh_nm", DbType="Int NOT NULL")]
		public int PassbandHigh_nm
		{
			get
			{
				return this._PassbandHigh_nm;
			}
			set
			{
				if ((this._PassbandHigh_nm != value))
				{
					this.SendPropertyChanging();
					this._PassbandHigh_nm = value;
					this.SendPropertyChanged("PassbandHigh_nm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassbandLow_nm", DbType="Int NOT NULL")]
		public int PassbandLow_nm
		{
			get
			{
				return this._PassbandLow_nm;
			}
			set
			{
				if ((this._PassbandLow_nm != value))
				{
					this.SendPropertyChanging();
					this._PassbandLow_nm = value;
					this.SendPropertyChanged("PassbandLow_nm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentMax_a", DbType="Real NOT NULL")]
		public float CurrentMax_a
		{
			get
			{
				return this._CurrentMax_a;
			}
			set
			{
				if ((this._CurrentMax_a != value))
				{
					this.SendPropertyChanging();
					this._CurrentMax_a = value;
					this.SendPropertyChanged("CurrentMax_a");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentMin_a", DbType="Real NOT NULL")]
		public float CurrentMin_a
		{
			get
			{
				return this._CurrentMin_a;
			}
			set
			{
				if ((this._CurrentMin_a != value))
				{
					this.SendPropertyChanging();
					this._CurrentMin_a = value;
					this.SendPropertyChanged("CurrentMin_a");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentExponent", DbType="Real NOT NULL")]
		public float CurrentExponent
		{
			get
			{
				return this._CurrentExponent;
			}
			set
			{
				if ((this._CurrentExponent != value))
				{
					this.SendPropertyChanging();
					this._CurrentExponent = value;
					this.SendPropertyChanged("CurrentExponent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseLamphouse_Cube", Storage="_Cubes", ThisKey="PhaseLamphouseID", OtherKey="PhaseLamphouseID")]
		public EntitySet<Cube> Cubes
		{
			get
			{
				return this._Cubes;
			}
			set
			{
				// Assign replaces the set's contents item by item, so the attach and detach
				// callbacks run for each item rather than the field being swapped for a new set.
				this._Cubes.Assign(value);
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
		
		/// <summary>
		/// Raises this entity's changing event first, then points the added Cube at this lamphouse
		/// so both ends of the link agree.
		/// </summary>
		private void attach_Cubes(Cube entity)
		{
			this.SendPropertyChanging();
			entity.PhaseLamphouse = this;
		}
		
		private void detach_Cubes(Cube entity)
		{
			this.SendPropertyChanging();
			// Clearing the back-reference leaves the removed Cube with no lamphouse.
			entity.PhaseLamphouse = null;
		}
	}
}
