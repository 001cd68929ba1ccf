/*
 * A row of CopyJobScanDirTasks keyed by ArchiveJobID, JobID and ScanDateTime, with start and stop
 * times. It sits between a parent AjAnalysisJob, which supplies the first two key parts, and a
 * child collection of CopyJobScanDirTaskError rows matched on all three. Setters raise
 * PropertyChanging and PropertyChanged for change tracking. Adding or removing an error through
 * the collection runs callbacks that set or clear the error's back-reference, and the parent
 * setter updates the parent's collection, so both sides of each link stay in step.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
	
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CopyJobScanDirTasks")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    public class CopyJobScanDirTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ArchiveJobID;
        
        private int _JobID;
        
        /// <summary>
        /// Backing field for the ScanDateTime property; the association attributes refer to the
        /// property name, not this field.
        /// </summary>
        private System.DateTime _TaskID;
        
        private System.Nullable<System.DateTime> _StartAt;
        
        private System.Nullable<System.DateTime> _StopAt;
        
        /// <summary>
        /// Child errors whose three key values match this task's; the collection runs the attach
        /// and detach callbacks on every add and remove.
        /// </summary>
        private EntitySet<CopyJobScanDirTaskError> _CopyJobScanDirTaskErrors;
        
        private EntityRef<AjAnalysisJob> _AjAnalysisJob;
		
		public CopyJobScanDirTask()
		{
			// The callbacks are passed as delegates at construction, so they are wired before any
			// error can be added.
			this._CopyJobScanDirTaskErrors = new EntitySet<CopyJobScanDirTaskError>(new Action<CopyJobScanDirTaskError>(this.attach_CopyJobScanDirTaskErrors), new Action<CopyJobScanDirTaskError>(this.detach_CopyJobScanDirTaskErrors));
			this._AjAnalysisJob = default(EntityRef<AjAnalysisJob>);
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
					// The two parent-derived keys cannot be edited once the parent is loaded or
					// assigned; changing them would split the keys from the reference.
					if (this._AjAnalysisJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int JobID
		{
			get
			{
				return this._JobID;
			}
			set
			{
				if ((this._JobID != value))
				{
					if (this._AjAnalysisJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("JobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaskID", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime ScanDateTime
		{
			get
			{
				return this._TaskID;
			}
			set
			{
				// ScanDateTime is not part of the parent link, so unlike the other key parts it
				// can change even while AjAnalysisJob is set.
				if ((this._TaskID != value))
				{
					this.SendPropertyChanging();
					this._TaskID = value;
					this.SendPropertyChanged("ScanDateTime");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CopyJobScanDirTask_CopyJobScanDirTaskError", Storage="_CopyJobScanDirTaskErrors", ThisKey="ArchiveJobID,JobID,ScanDateTime", OtherKey="ArchiveJobID,JobID,ScanDateTime")]
		public EntitySet<CopyJobScanDirTaskError> CopyJobScanDirTaskErrors
		{
			get
			{
				return this._CopyJobScanDirTaskErrors;
			}
			set
			{
				// Assign replaces the collection's contents with the given items rather than
				// swapping the collection object, so the wired callbacks stay in place.
				this._CopyJobScanDirTaskErrors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopyJobScanDirTask", Storage="_AjAnalysisJob", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID", IsForeignKey=true)]
		public AjAnalysisJob AjAnalysisJob
		{
			get
			{
				return this._AjAnalysisJob.Entity;
			}
			set
			{
				AjAnalysisJob previousValue = this._AjAnalysisJob.Entity;
				// Runs on a real change, or on the first assignment even when it is null, so that
				// the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._AjAnalysisJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first means that a callback from the old parent's Remove that
						// sets this property to null finds nothing to change.
						this._AjAnalysisJob.Entity = null;
						previousValue.CopyJobScanDirTasks.Remove(this);
					}
					this._AjAnalysisJob.Entity = value;
					if ((value != null))
					{
						// Adds this task to the new parent's collection, then copies its
						// ArchiveJobID and JobID straight into the fields, skipping the setters
						// that would throw.
						value.CopyJobScanDirTasks.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
						this._JobID = value.JobID;
					}
					else
					{
						// With no parent, both parent-derived keys drop to 0; ScanDateTime is left
						// as it was.
						this._ArchiveJobID = default(int);
						this._JobID = default(int);
					}
					this.SendPropertyChanged("AjAnalysisJob");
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
		
		/// <summary>
		/// Runs when an error is added to the collection: it notifies the change first, then points
		/// the error back at this task.
		/// </summary>
		private void attach_CopyJobScanDirTaskErrors(CopyJobScanDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyJobScanDirTask = this;
		}
		
		/// <summary>
		/// Runs on removal from the collection and clears the error's back-reference.
		/// </summary>
		private void detach_CopyJobScanDirTaskErrors(CopyJobScanDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyJobScanDirTask = null;
		}
	}
}
