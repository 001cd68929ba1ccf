/*
 * Maps one row of the ScheduleOpticsConfigs table. It links a Cube, an optional Objective and a
 * User through foreign keys, and it owns a set of Schedules. Column properties store their values
 * only on a real change and raise PropertyChanging and PropertyChanged around the store. Each
 * reference setter moves this row from the old parent's ScheduleOpticsConfigs collection to the
 * new one's and copies the parent's key. Adding a Schedule to Schedules, or removing one, calls
 * back to set or clear that schedule's own ScheduleOpticsConfig reference, so both sides stay in
 * step.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleOpticsConfigs")]
	public partial class ScheduleOpticsConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, name-less arguments reused by every PropertyChanging event on this type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key generated by the database and read back on insert; 0 before the row is
		/// saved.
		/// </summary>
		private int _ScheduleOpticsConfigID;
		
		/// <summary>
		/// Nullable because the Objective link is optional; the matching column allows NULL.
		/// </summary>
		private System.Nullable<int> _ObjectiveID;
		
		private int _CubeID;
		
		private int _UserID;
		
		private System.DateTime _CreatedAt;
		
		private bool _DetectedChange;
		
		/// <summary>
		/// Child side of the one-to-many link to Schedule; filled lazily or by adding entities.
		/// </summary>
		private EntitySet<Schedule> _Schedules;

        private EntityRef<Cube> _Cube;

        private EntityRef<Objective> _Objective;

		private EntityRef<User> _User;
		
    public ScheduleOpticsConfig()
    {
      // The two callbacks run when a Schedule is added to or removed from this set; they set or
      // clear the child's back-reference so the child's key follows the collection.
      this._Schedules = new EntitySet<Schedule>(new Action<Schedule>(this.attach_Schedules), new Action<Schedule>(this.detach_Schedules));
      this._Cube = default(EntityRef<Cube>);
      this._Objective = default(EntityRef<Objective>);
      this._User = default(EntityRef<User>);
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleOpticsConfigID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScheduleOpticsConfigID
		{
			get
			{
				return this._ScheduleOpticsConfigID;
			}
			set
			{
				if ((this._ScheduleOpticsConfigID != value))
				{
					this.OnScheduleOpticsConfigIDChanging(value);
					this.SendPropertyChanging();
					this._ScheduleOpticsConfigID = value;
					this.SendPropertyChanged("ScheduleOpticsConfigID");
					this.OnScheduleOpticsConfigIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveID", DbType="Int")]
		public System.Nullable<int> ObjectiveID
		{
			get
			{
				return this._ObjectiveID;
			}
			set
			{
				if ((this._ObjectiveID != value))
				{
					// The raw id can change only while no Objective object is loaded or assigned;
					// otherwise this throws, and the Objective property must be assigned instead.
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnObjectiveIDChanging(value);
					this.SendPropertyChanging();
					this._ObjectiveID = value;
					this.SendPropertyChanged("ObjectiveID");
					this.OnObjectiveIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL")]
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
					// Same rule for CubeID: with a loaded or assigned Cube, setting a different id
					// throws.
					if (this._Cube.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCubeIDChanging(value);
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
					this.OnCubeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int NOT NULL")]
		public int UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedAt", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedAt
		{
			get
			{
				return this._CreatedAt;
			}
			set
			{
				if ((this._CreatedAt != value))
				{
					this.OnCreatedAtChanging(value);
					this.SendPropertyChanging();
					this._CreatedAt = value;
					this.SendPropertyChanged("CreatedAt");
					this.OnCreatedAtChanged();
				}
			}
		}
		
		/// <summary>
		/// No DbType is given, so the column's type is inferred from the bool property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DetectedChange")]
		public bool DetectedChange
		{
			get
			{
				return this._DetectedChange;
			}
			set
			{
				if ((this._DetectedChange != value))
				{
					this.OnDetectedChangeChanging(value);
					this.SendPropertyChanging();
					this._DetectedChange = value;
					this.SendPropertyChanged("DetectedChange");
					this.OnDetectedChangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleOpticsConfig_Schedule", Storage="_Schedules", ThisKey="ScheduleOpticsConfigID", OtherKey="ScheduleOpticsConfigID")]
		public EntitySet<Schedule> Schedules
		{
			get
			{
				return this._Schedules;
			}
			set
			{
				// Assign swaps the whole contents of this set for the given sequence; the attach
				// and detach callbacks fire for the entities added and removed.
				this._Schedules.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ScheduleOpticsConfig", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				// It also runs on a first assignment of the same value, so assigning null to a
				// fresh object sets CubeID to 0 and marks the reference assigned.
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first means a call back into this setter from the old cube's
						// collection sees null and stops.
						this._Cube.Entity = null;
						previousValue.ScheduleOpticsConfigs.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.ScheduleOpticsConfigs.Add(this);
						// Written to the field directly because the CubeID setter would throw now
						// that a Cube is assigned.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_ScheduleOpticsConfig", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				Objective previousValue = this._Objective.Entity;
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.ScheduleOpticsConfigs.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.ScheduleOpticsConfigs.Add(this);
						this._ObjectiveID = value.ObjectiveID;
					}
					else
					{
						// Clearing the objective sets the nullable key to null, so the row ends up
						// with no objective instead of one with id 0.
						this._ObjectiveID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Objective");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScheduleOpticsConfig", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				// Trace with the User type in this document:
				// user.ScheduleOpticsConfigs.Add(config) calls User's attach callback, which sets
				// config.User = user; that call lands here, adds config to the user's set and
				// copies user.UserID into the key field.
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.ScheduleOpticsConfigs.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.ScheduleOpticsConfigs.Add(this);
						this._UserID = value.UserID;
					}
					else
					{
						// Removing the user leaves UserID at 0 even though the column is NOT NULL.
						this._UserID = default(int);
					}
					this.SendPropertyChanged("User");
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the Schedules set on add; it points the schedule at this config so that the
		/// schedule's own reference and key match the collection.
		/// </summary>
		private void attach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleOpticsConfig = this;
		}
		
		/// <summary>
		/// Called on removal; clearing the schedule's reference leaves it with no parent config.
		/// </summary>
		private void detach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleOpticsConfig = null;
		}

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnScheduleOpticsConfigIDChanging(int value);
    partial void OnScheduleOpticsConfigIDChanged();
    partial void OnObjectiveIDChanging(System.Nullable<int> value);
    partial void OnObjectiveIDChanged();
    partial void OnCubeIDChanging(int value);
    partial void OnCubeIDChanged();
    partial void OnUserIDChanging(int value);
    partial void OnUserIDChanged();
    partial void OnCreatedAtChanging(System.DateTime value);
    partial void OnCreatedAtChanged();
    partial void OnDetectedChangeChanging(bool value);
    partial void OnDetectedChangeChanged();
    #endregion
	}

    #pragma warning restore 1591
}
