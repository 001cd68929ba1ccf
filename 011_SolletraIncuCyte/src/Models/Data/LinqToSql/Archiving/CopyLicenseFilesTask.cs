/*
 * A row of CopyLicenseFilesTasks keyed only by ArchiveJobID, so each archive job has at most one
 * such row. It records start and stop times and an error text, and links one-to-one with
 * ArchiveJob through a single-valued property on each side. Setters raise PropertyChanging and
 * PropertyChanged. The ArchiveJob setter sets the parent's CopyLicenseFilesTask property and the
 * task's key together.
 */
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
	
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CopyLicenseFilesTasks")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    public class CopyLicenseFilesTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private int _ArchiveJobID;
        
        private System.Nullable<System.DateTime> _StartAt;
        
        private System.Nullable<System.DateTime> _StopAt;
        
        private string _Error;
        
        /// <summary>
        /// Deferred reference to the single owning ArchiveJob; once it is loaded or assigned,
        /// ArchiveJobID is fixed.
        /// </summary>
        private EntityRef<ArchiveJob> _ArchiveJobs;
		
		public CopyLicenseFilesTask()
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
					// With the parent in place, editing the key would make it disagree with
					// ArchiveJob, so only reassigning the parent can change it.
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
		/// Up to 4000 characters by column type; the property does not check the length.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CopyLicenseFilesTask", Storage="_ArchiveJobs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJobs.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJobs.Entity;
				// Also runs when the value is unchanged but the reference was never touched, which
				// marks it as assigned.
				if (((previousValue != value) 
							|| (this._ArchiveJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent is told to drop this
						// task, so a callback into this setter with null finds nothing to do.
						this._ArchiveJobs.Entity = null;
						previousValue.CopyLicenseFilesTask = null;
					}
					this._ArchiveJobs.Entity = value;
					if ((value != null))
					{
						// The parent points to this task through a single property rather than a
						// collection, so it holds one license-file task.
						value.CopyLicenseFilesTask = this;
						// Copied into the field directly, because the ArchiveJobID setter would
						// throw now that the reference is set.
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
						// Detaching sets the key to 0.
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
	}
}
