/*
 * Maps one row of ScheduleAlysJobs for LINQ to SQL: a generated key, a job ID and a job type ID,
 * optional notes and name, foreign keys to a Vessel, a User and an optional ProcDef, and a set of
 * ScheduleAlysJobSwell rows. VesselID, UserID and ProcDefID each pair with a reference property.
 * Its setter moves this row between the parents' ScheduleAlysJobs collections and copies the
 * parent's key into the column field. AlysJobID and AlysJobTypeID have no reference in this class
 * and can be set freely. The swell set keeps its members' back-references in step through attach
 * and detach callbacks.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleAlysJobs")]
	public partial class ScheduleAlysJob : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name, shared by all rows and reused for every
		/// PropertyChanging event raised below.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScheduleJobID;
		
		private int _JobID;
		
		private int _VesselID;
		
		private int _JobTypeID;
		
		private string _Notes;
		
		private string _Name;
		
		private System.Nullable<int> _AngioProcDefID;
		
		private int _UserID;
		
		private EntitySet<ScheduleAlysJobSwell> _ScheduleJobSwells;
		
		private EntityRef<Vessel> _Vessel;
		
		private EntityRef<User> _User;
		
		private EntityRef<ProcDef> _ProcDef;
		
		partial void OnCreated();
		partial void OnScheduleAlysJobIDChanging(int value);
		partial void OnScheduleAlysJobIDChanged();
		partial void OnAlysJobIDChanging(int value);
		partial void OnAlysJobIDChanged();
		partial void OnVesselIDChanging(int value);
		partial void OnVesselIDChanged();
		partial void OnAlysJobTypeIDChanging(int value);
		partial void OnAlysJobTypeIDChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnProcDefIDChanging(System.Nullable<int> value);
		partial void OnProcDefIDChanged();
		partial void OnUserIDChanging(int value);
		partial void OnUserIDChanged();

		public ScheduleAlysJob()
		{
			// The swell set is wired to the callbacks at the end of the class. The three
			// references start unloaded, so VesselID, UserID and ProcDefID can be set directly
			// until a reference is loaded or assigned.
			this._ScheduleJobSwells = new EntitySet<ScheduleAlysJobSwell>(new Action<ScheduleAlysJobSwell>(this.attach_ScheduleJobSwells), new Action<ScheduleAlysJobSwell>(this.detach_ScheduleJobSwells));
			this._Vessel = default(EntityRef<Vessel>);
			this._User = default(EntityRef<User>);
			this._ProcDef = default(EntityRef<ProcDef>);
			OnCreated();
		}
		
		/// <summary>
		/// Marked as database-generated with AutoSync.OnInsert, so the value is read back after
		/// insert, and a new object holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleJobID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScheduleAlysJobID
		{
			get
			{
				return this._ScheduleJobID;
			}
			set
			{
				if ((this._ScheduleJobID != value))
				{
					this.OnScheduleAlysJobIDChanging(value);
					this.SendPropertyChanging();
					this._ScheduleJobID = value;
					this.SendPropertyChanged("ScheduleAlysJobID");
					this.OnScheduleAlysJobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL")]
		public int AlysJobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				// No association in this class guards this column, so unlike VesselID this setter
				// never throws.
				if ((this._JobID != value))
				{
					this.OnAlysJobIDChanging(value);
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("AlysJobID");
					this.OnAlysJobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL")]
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
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnVesselIDChanging(value);
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
					this.OnVesselIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobTypeID", DbType="Int NOT NULL")]
		public int AlysJobTypeID
		{
			get
			{
				return this._JobTypeID;
			}
			set
			{
				if ((this._JobTypeID != value))
				{
					this.OnAlysJobTypeIDChanging(value);
					this.SendPropertyChanging();
					this._JobTypeID = value;
					this.SendPropertyChanged("AlysJobTypeID");
					this.OnAlysJobTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 2000 characters in a nullable column; the setter does not check length, and the !=
		/// test compares string contents, so an equal string is skipped.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(2000)")]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable column of at most 100 characters, with the length likewise unchecked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(100)")]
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
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Backed by _AngioProcDefID; null means no ProcDef is linked, and a null-to-null
		/// comparison counts as unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AngioProcDefID", DbType="Int")]
		public System.Nullable<int> ProcDefID
		{
			get
			{
				return this._AngioProcDefID;
			}
			set
			{
				if ((this._AngioProcDefID != value))
				{
					// Once ProcDef is loaded or assigned, the ID must change through that
					// property, or the two would disagree.
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnProcDefIDChanging(value);
					this.SendPropertyChanging();
					this._AngioProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
					this.OnProcDefIDChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleAlysJob_ScheduleAlysJobSwell", Storage="_ScheduleJobSwells", ThisKey="ScheduleAlysJobID", OtherKey="ScheduleAlysJobID")]
		public EntitySet<ScheduleAlysJobSwell> ScheduleAlysJobSwells
		{
			get
			{
				return this._ScheduleJobSwells;
			}
			set
			{
				this._ScheduleJobSwells.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_ScheduleAlysJob", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				// Proceeds when the vessel differs or the reference was never loaded or assigned,
				// so a first assignment marks it assigned even when the value matches.
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Nulled before this row leaves the old vessel's collection, so a callback
						// from that collection that clears this property again finds no change and
						// stops.
						this._Vessel.Entity = null;
						previousValue.ScheduleAlysJobs.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.ScheduleAlysJobs.Add(this);
						// Set on the field, bypassing the VesselID setter, which would throw now
						// that the reference is assigned; a vessel with ID 3 makes this 3, and
						// null below makes it 0.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScheduleAlysJob", Storage="_User", ThisKey="UserID", OtherKey="UserID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.ScheduleAlysJobs.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.ScheduleAlysJobs.Add(this);
						// Same pattern as Vessel: the user's key is copied into the field, and
						// clearing User resets UserID to 0.
						this._UserID = value.UserID;
					}
					else
					{
						this._UserID = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_ScheduleAlysJob", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
		public ProcDef ProcDef
		{
			get
			{
				return this._ProcDef.Entity;
			}
			set
			{
				ProcDef previousValue = this._ProcDef.Entity;
				if (((previousValue != value) 
							|| (this._ProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ProcDef.Entity = null;
						previousValue.ScheduleAlysJobs.Remove(this);
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.ScheduleAlysJobs.Add(this);
						// Copies the ProcDef's ID into the nullable field. Clearing the reference
						// makes it null, not 0, so an unlinked job stores NULL.
						this._AngioProcDefID = value.ProcDefID;
					}
					else
					{
						this._AngioProcDefID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// Reading the handler once into a local avoids a null invocation if the last listener
			// unsubscribes between the check and the call.
			System.ComponentModel.PropertyChangingEventHandler h = this.PropertyChanging;
			if ((h != null))
			{
				h(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler h = this.PropertyChanged;
			if ((h != null))
			{
				h(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_ScheduleJobSwells(ScheduleAlysJobSwell entity)
		{
			// Raised on this job before the swell row's reference changes, so editing the set
			// reports the job as changing; the ScheduleAlysJobSwell setter then copies this job's
			// ScheduleAlysJobID into the row.
			this.SendPropertyChanging();
			entity.ScheduleAlysJob = this;
		}
		
		private void detach_ScheduleJobSwells(ScheduleAlysJobSwell entity)
		{
			this.SendPropertyChanging();
			// Runs when a swell row leaves the set. Nulling its reference detaches it, and the
			// ScheduleAlysJobSwell setter also resets that row's ScheduleAlysJobID to 0.
			entity.ScheduleAlysJob = null;
		}
	}
}
