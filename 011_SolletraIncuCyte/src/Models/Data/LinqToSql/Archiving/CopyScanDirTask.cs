/*
 * Maps a row of CopyScanDirTasks, keyed by the pair ArchiveJobID and ScanDateTime, to a tracked
 * object. Each row is a child of one ArchiveJob and a parent of CopyScanDirTaskError rows that
 * share both key columns. The ArchiveJob setter keeps three things in step: this row's reference,
 * the parent's CopyScanDirTasks set, and the stored foreign key. For that reason the raw key
 * cannot be changed once a parent is linked. StartAt and StopAt are nullable timestamps.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Collections.Generic;
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="CopyScanDirTasks")]
	public class CopyScanDirTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _ArchiveJobID;
		private System.DateTime _ScanDateTime;
		private System.Nullable<System.DateTime> _StartAt;
		private System.Nullable<System.DateTime> _StopAt;
		private EntitySet<CopyScanDirTaskError> _CopyScanDirTaskErrors;
		private EntityRef<ArchiveJob> _ArchiveJob;
		public CopyScanDirTask()
		{
			// The error collection gets attach and detach callbacks. Adding an error to it sets
			// that error's CopyScanDirTask back to this task.
			this._CopyScanDirTaskErrors = new EntitySet<CopyScanDirTaskError>(new Action<CopyScanDirTaskError>(this.attach_CopyScanDirTaskErrors), new Action<CopyScanDirTaskError>(this.detach_CopyScanDirTaskErrors));
			this._ArchiveJob = default(EntityRef<ArchiveJob>);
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
					// Once a parent is loaded or assigned, the key may change only through the
					// ArchiveJob property. Editing the raw key here would leave the reference and
					// the stored key disagreeing, so it throws instead.
					if (this._ArchiveJob.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
		/// <summary>
		/// This is half of the composite key. Two tasks of the same job must differ in
		/// ScanDateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanDateTime", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public System.DateTime ScanDateTime
		{
			get
			{
				return this._ScanDateTime;
			}
			set
			{
				if ((this._ScanDateTime != value))
				{
					this.SendPropertyChanging();
					this._ScanDateTime = value;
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
		
		/// <summary>
		/// Both key columns must match. An error row carrying the same ArchiveJobID but another
		/// ScanDateTime belongs to a different task.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CopyScanDirTask_CopyScanDirTaskError", Storage="_CopyScanDirTaskErrors", ThisKey="ArchiveJobID,ScanDateTime", OtherKey="ArchiveJobID,ScanDateTime")]
		public EntitySet<CopyScanDirTaskError> CopyScanDirTaskErrors
		{
			get
			{
				return this._CopyScanDirTaskErrors;
			}
			set
			{
				this._CopyScanDirTaskErrors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CopyScanDirTask", Storage="_ArchiveJob", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJob.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJob.Entity;
				// The second test lets the first assignment through even when the value is null or
				// unchanged, so the reference is marked as assigned.
				if (((previousValue != value) 
							|| (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ArchiveJob.Entity = null;
						// Moving a task from job 5 to job 9 removes it from job 5's
						// CopyScanDirTasks here. The lines below add it to job 9's set and set the
						// key to 9.
						previousValue.CopyScanDirTasks.Remove(this);
					}
					this._ArchiveJob.Entity = value;
					if ((value != null))
					{
						value.CopyScanDirTasks.Add(this);
						// The field is written directly, not through the ArchiveJobID setter. That
						// setter would throw now that a parent is assigned, and no separate
						// ArchiveJobID change notice is raised.
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
						// Unlinking resets the key to 0, the default for int.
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
		
		private void attach_CopyScanDirTaskErrors(CopyScanDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyScanDirTask = this;
		}
		
		/// <summary>
		/// Detaching an error clears its CopyScanDirTask link, which is how removal from the
		/// collection reaches the child.
		/// </summary>
		private void detach_CopyScanDirTaskErrors(CopyScanDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopyScanDirTask = null;
		}
	}
}
