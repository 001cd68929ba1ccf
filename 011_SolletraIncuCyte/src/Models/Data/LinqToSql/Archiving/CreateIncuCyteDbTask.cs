/*
 * A row of CreateIncuCyteDbTasks keyed only by ArchiveJobID, so an archive job has at most one. It
 * records start and stop times, an error text, and five nullable integer columns named for steps.
 * It links one-to-one with ArchiveJob, and the setter keeps the parent's CreateIncuCyteDbTask
 * property and this task's key in agreement. Every setter raises PropertyChanging before the write
 * and PropertyChanged after, for change tracking.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
	
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CreateIncuCyteDbTasks")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    public class CreateIncuCyteDbTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ArchiveJobID;
        
        private System.Nullable<System.DateTime> _StartAt;
        
        private System.Nullable<System.DateTime> _StopAt;
        
        private string _Error;
        
        /// <summary>
        /// This and the four step fields below are nullable Int columns; each stays null until
        /// written.
        /// </summary>
        private System.Nullable<int> _GetSchema_sec;
        
        private System.Nullable<int> _ValidateTables_sec;
        
        private System.Nullable<int> _CreateSdf_sec;
        
        private System.Nullable<int> _CopyData_sec;
        
        private System.Nullable<int> _ApplySchema_sec;
        
        /// <summary>
        /// Deferred reference to the owning ArchiveJob; once loaded or assigned it locks
        /// ArchiveJobID.
        /// </summary>
        private EntityRef<ArchiveJob> _ArchiveJobs;
		
		public CreateIncuCyteDbTask()
		{
			this._ArchiveJobs = default(EntityRef<ArchiveJob>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ArchiveJobID
		{
			get
			{
				return this._ArchiveJobID;
			}
			set
			{
				if ((this._ArchiveJobID != value))
				{
					// The key is locked while the parent is in place; change it by assigning a
					// different ArchiveJob.
					if (this._ArchiveJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StartAt
		{
			get
			{
				return this._StartAt;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so setting null over null raises
				// no events.
				if ((this._StartAt != value))
				{
					this.SendPropertyChanging();
					this._StartAt = value;
					this.SendPropertyChanged("StartAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StopAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> StopAt
		{
			get
			{
				return this._StopAt;
			}
			set
			{
				if ((this._StopAt != value))
				{
					this.SendPropertyChanging();
					this._StopAt = value;
					this.SendPropertyChanged("StopAt");
				}
			}
		}
		
		/// <summary>
		/// The column takes up to 4000 characters; the setter does not enforce that limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Error", DbType="NVarChar(4000)")]
		public string Error
		{
			get
			{
				return this._Error;
			}
			set
			{
				if ((this._Error != value))
				{
					this.SendPropertyChanging();
					this._Error = value;
					this.SendPropertyChanged("Error");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other step columns: an event fires only on a real change, including
		/// to or from null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetSchema_sec", DbType="Int")]
		public System.Nullable<int> GetSchema_sec
		{
			get
			{
				return this._GetSchema_sec;
			}
			set
			{
				if ((this._GetSchema_sec != value))
				{
					this.SendPropertyChanging();
					this._GetSchema_sec = value;
					this.SendPropertyChanged("GetSchema_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidateTables_sec", DbType="Int")]
		public System.Nullable<int> ValidateTables_sec
		{
			get
			{
				return this._ValidateTables_sec;
			}
			set
			{
				if ((this._ValidateTables_sec != value))
				{
					this.SendPropertyChanging();
					this._ValidateTables_sec = value;
					this.SendPropertyChanged("ValidateTables_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateSdf_sec", DbType="Int")]
		public System.Nullable<int> CreateSdf_sec
		{
			get
			{
				return this._CreateSdf_sec;
			}
			set
			{
				if ((this._CreateSdf_sec != value))
				{
					this.SendPropertyChanging();
					this._CreateSdf_sec = value;
					this.SendPropertyChanged("CreateSdf_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CopyData_sec", DbType="Int")]
		public System.Nullable<int> CopyData_sec
		{
			get
			{
				return this._CopyData_sec;
			}
			set
			{
				if ((this._CopyData_sec != value))
				{
					this.SendPropertyChanging();
					this._CopyData_sec = value;
					this.SendPropertyChanged("CopyData_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplySchema_sec", DbType="Int")]
		public System.Nullable<int> ApplySchema_sec
		{
			get
			{
				return this._ApplySchema_sec;
			}
			set
			{
				if ((this._ApplySchema_sec != value))
				{
					this.SendPropertyChanging();
					this._ApplySchema_sec = value;
					this.SendPropertyChanged("ApplySchema_sec");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CreateIncuCyteDbTask", Storage="_ArchiveJobs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJobs.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJobs.Entity;
				// Also runs for an unchanged null when the reference has never been touched, which
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._ArchiveJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before detaching from the old parent means a
						// callback that assigns null here finds no change.
						this._ArchiveJobs.Entity = null;
						previousValue.CreateIncuCyteDbTask = null;
					}
					this._ArchiveJobs.Entity = value;
					if ((value != null))
					{
						// The parent holds this task in a single property, which gives a
						// one-to-one link; the key is then copied into the field to skip the
						// throwing setter.
						value.CreateIncuCyteDbTask = this;
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._ArchiveJobID = default(int);
					}
					this.SendPropertyChanged("ArchiveJob");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The shared empty-name args are reused on every change, so raising this event
				// allocates nothing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object carries the changed property's name, so listeners can tell
				// which column changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
