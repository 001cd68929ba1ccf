/*
 * Maps a row of the ArchiveJobs table to an object that LINQ to SQL can track and save. Each
 * scalar column is a property backed by a private field. The setter raises PropertyChanging before
 * it writes and PropertyChanged after, and it does nothing when the value is unchanged. Child rows
 * keyed by ArchiveJobID are reached two ways: collections of EntitySet, and single tasks held in
 * EntityRef fields. Every link kept here also sets the child's ArchiveJob back-reference, so both
 * ends of a relationship always name each other.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ArchiveJobs")]
	public class ArchiveJob : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging.
		/// This avoids an allocation per change and tells listeners only that some member is about
		/// to change. The LINQ to SQL change tracker listens for this event to copy the entity's
		/// original values before the first edit.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _ArchiveJobID;
		private byte _ArchiveJobTypeID;
		private int _UserID;
		private System.Nullable<System.DateTime> _CreateBeginAt;
		private System.Nullable<System.DateTime> _CreateEndAt;
		private System.Nullable<System.DateTime> _CompletedAt;
		private byte _ArchiveJobStatusID;
		private string _ArchivePathBase;
		private string _MachineName;
		private System.Nullable<System.DateTime> _DeletedAt;
		private string _ArchiveWebServiceVersion;
		private string _ArchiveUniqueIdentifier;
		private int _DriveTypeID;
		private string _VolumeSerialNumber;
		private System.Nullable<long> _SizeEstimate_bytes;
		private string _VolumeName;
		private bool _IsDemo;
		/// <summary>
		/// EntitySet fields hold the one-to-many children. EntityRef fields hold the one-to-one
		/// tasks. Each is built in the constructor and never replaced afterwards.
		/// </summary>
		private EntitySet<CopyScanDirTask> _CopyScanDirTasks;
		private EntityRef<CreateIncuCyteDbTask> _CreateCopyArchiveDbTasks;
		private EntityRef<CopyLicenseFilesTask> _CopyLicenseFilesTasks;
		private EntitySet<AjVessel> _ArchiveJobVesselIDs;
		private EntitySet<AjAnalysisJob> _AjAnalysisJobs;
		private EntitySet<OtherErrors> _OtherErrors;
		private EntitySet<AjScanOpticsConfig> _AjScanOpticsConfigs;
		private EntitySet<AjScanPattern> _AjScanPatterns;
		private EntityRef<CopyIncuCyteDbTask> _CopyIncuCyteDbTasks;
		private EntityRef<CreateCopyCreationLogTask> _DoCreateCopyCreationLogTasks;
		private EntitySet<SelectedSwell> _SelectedSwells;
		public ArchiveJob()
		{
			// Each collection is given its own attach and detach callbacks. Any Add, Remove or
			// Assign on the set then runs the matching method below, which rewires the child's
			// ArchiveJob.
			this._CopyScanDirTasks = new EntitySet<CopyScanDirTask>(new Action<CopyScanDirTask>(this.attach_CopyScanDirTasks), new Action<CopyScanDirTask>(this.detach_CopyScanDirTasks));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false
			// until it is loaded or first set. The one-to-one setters test for that state.
			this._CreateCopyArchiveDbTasks = default(EntityRef<CreateIncuCyteDbTask>);
			this._CopyLicenseFilesTasks = default(EntityRef<CopyLicenseFilesTask>);
			this._ArchiveJobVesselIDs = new EntitySet<AjVessel>(new Action<AjVessel>(this.attach_ArchiveJobVesselIDs), new Action<AjVessel>(this.detach_ArchiveJobVesselIDs));
			this._AjAnalysisJobs = new EntitySet<AjAnalysisJob>(new Action<AjAnalysisJob>(this.attach_AjAnalysisJobs), new Action<AjAnalysisJob>(this.detach_AjAnalysisJobs));
			this._OtherErrors = new EntitySet<OtherErrors>(new Action<OtherErrors>(this.attach_OtherErrors), new Action<OtherErrors>(this.detach_OtherErrors));
			this._AjScanOpticsConfigs = new EntitySet<AjScanOpticsConfig>(new Action<AjScanOpticsConfig>(this.attach_AjScanOpticsConfigs), new Action<AjScanOpticsConfig>(this.detach_AjScanOpticsConfigs));
			this._AjScanPatterns = new EntitySet<AjScanPattern>(new Action<AjScanPattern>(this.attach_AjScanPatterns), new Action<AjScanPattern>(this.detach_AjScanPatterns));
			this._CopyIncuCyteDbTasks = default(EntityRef<CopyIncuCyteDbTask>);
			this._DoCreateCopyCreationLogTasks = default(EntityRef<CreateCopyCreationLogTask>);
			this._SelectedSwells = new EntitySet<SelectedSwell>(new Action<SelectedSwell>(this.attach_SelectedSwells), new Action<SelectedSwell>(this.detach_SelectedSwells));
		}
		
		/// <summary>
		/// The database generates this key. AutoSync.OnInsert reads the new value back into the
		/// field after the insert, so before the first save it is still 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ArchiveJobID
		{
			get
			{
				return this._ArchiveJobID;
			}
			set
			{
				// Writing the same value raises no events. Without this guard, an unchanged edit
				// would still make the change tracker take a snapshot.
				if ((this._ArchiveJobID != value))
				{
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		/// <summary>
		/// TinyInt holds 0 to 255, the same range as byte, so every value round-trips without loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobTypeID", DbType="TinyInt NOT NULL")]
		public byte ArchiveJobTypeID
		{
			get
			{
				return this._ArchiveJobTypeID;
			}
			set
			{
				if ((this._ArchiveJobTypeID != value))
				{
					this.SendPropertyChanging();
					this._ArchiveJobTypeID = value;
					this.SendPropertyChanged("ArchiveJobTypeID");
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
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateBeginAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreateBeginAt
		{
			get
			{
				return this._CreateBeginAt;
			}
			set
			{
				// The comparison is lifted over Nullable. Two nulls count as equal and raise
				// nothing, while null against any date counts as a change.
				if ((this._CreateBeginAt != value))
				{
					this.SendPropertyChanging();
					this._CreateBeginAt = value;
					this.SendPropertyChanged("CreateBeginAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateEndAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreateEndAt
		{
			get
			{
				return this._CreateEndAt;
			}
			set
			{
				if ((this._CreateEndAt != value))
				{
					this.SendPropertyChanging();
					this._CreateEndAt = value;
					this.SendPropertyChanged("CreateEndAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompletedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> CompletedAt
		{
			get
			{
				return this._CompletedAt;
			}
			set
			{
				if ((this._CompletedAt != value))
				{
					this.SendPropertyChanging();
					this._CompletedAt = value;
					this.SendPropertyChanged("CompletedAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobStatusID", DbType="TinyInt NOT NULL")]
		public byte ArchiveJobStatusID
		{
			get
			{
				return this._ArchiveJobStatusID;
			}
			set
			{
				if ((this._ArchiveJobStatusID != value))
				{
					this.SendPropertyChanging();
					this._ArchiveJobStatusID = value;
					this.SendPropertyChanged("ArchiveJobStatusID");
				}
			}
		}
		
		/// <summary>
		/// The property is named ArchiveDir but stores into _ArchivePathBase, mapped to that
		/// column. The change notification uses the property name, not the field name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchivePathBase", DbType="NVarChar(260) NOT NULL")]
		public string ArchiveDir
		{
			get
			{
				return this._ArchivePathBase;
			}
			set
			{
				if ((this._ArchivePathBase != value))
				{
					this.SendPropertyChanging();
					this._ArchivePathBase = value;
					this.SendPropertyChanged("ArchiveDir");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false makes LINQ to SQL treat the member as non-nullable, even though the
		/// DbType text omits NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MachineName", DbType="NVarChar(100)", CanBeNull=false)]
		public string CreatingMachineName
		{
			get
			{
				return this._MachineName;
			}
			set
			{
				if ((this._MachineName != value))
				{
					this.SendPropertyChanging();
					this._MachineName = value;
					this.SendPropertyChanged("CreatingMachineName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeletedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeletedAt
		{
			get
			{
				return this._DeletedAt;
			}
			set
			{
				if ((this._DeletedAt != value))
				{
					this.SendPropertyChanging();
					this._DeletedAt = value;
					this.SendPropertyChanged("DeletedAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveWebServiceVersion", DbType="NVarChar(30) NOT  NULL", CanBeNull=false)]
		public string ArchiveWebServiceVersion
		{
			get
			{
				return this._ArchiveWebServiceVersion;
			}
			set
			{
				if ((this._ArchiveWebServiceVersion != value))
				{
					this.SendPropertyChanging();
					this._ArchiveWebServiceVersion = value;
					this.SendPropertyChanged("ArchiveWebServiceVersion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveUniqueIdentifier", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string ArchiveUniqueIdentifier
		{
			get
			{
				return this._ArchiveUniqueIdentifier;
			}
			set
			{
				// String != compares contents, so assigning an equal string from another source
				// raises no events.
				if ((this._ArchiveUniqueIdentifier != value))
				{
					this.SendPropertyChanging();
					this._ArchiveUniqueIdentifier = value;
					this.SendPropertyChanged("ArchiveUniqueIdentifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DriveTypeID", DbType="TinyInt NOT NULL")]
		public int DriveTypeID
		{
			get
			{
				return this._DriveTypeID;
			}
			set
			{
				if ((this._DriveTypeID != value))
				{
					this.SendPropertyChanging();
					this._DriveTypeID = value;
					this.SendPropertyChanged("DriveTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VolumeSerialNumber", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string VolumeSerialNumber
		{
			get
			{
				return this._VolumeSerialNumber;
			}
			set
			{
				if ((this._VolumeSerialNumber != value))
				{
					this.SendPropertyChanging();
					this._VolumeSerialNumber = value;
					this.SendPropertyChanged("VolumeSerialNumber");
				}
			}
		}
		
		/// <summary>
		/// Null means no size estimate was stored. Unlike the NOT NULL columns, this one accepts a
		/// missing value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeEstimate_bytes", DbType="BigInt")]
		public System.Nullable<long> SizeEstimate_bytes
		{
			get
			{
				return this._SizeEstimate_bytes;
			}
			set
			{
				if ((this._SizeEstimate_bytes != value))
				{
					this.SendPropertyChanging();
					this._SizeEstimate_bytes = value;
					this.SendPropertyChanged("SizeEstimate_bytes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VolumeName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VolumeName
		{
			get
			{
				return this._VolumeName;
			}
			set
			{
				if ((this._VolumeName != value))
				{
					this.SendPropertyChanging();
					this._VolumeName = value;
					this.SendPropertyChanged("VolumeName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDemo", DbType="Bit NOT NULL")]
		public bool IsDemo
		{
			get
			{
				return this._IsDemo;
			}
			set
			{
				if ((this._IsDemo != value))
				{
					this.SendPropertyChanging();
					this._IsDemo = value;
					this.SendPropertyChanged("IsDemo");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: every CopyScanDirTask whose ArchiveJobID equals this job's key belongs
		/// to this set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CopyScanDirTask", Storage="_CopyScanDirTasks", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<CopyScanDirTask> CopyScanDirTasks
		{
			get
			{
				return this._CopyScanDirTasks;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object
				// itself, so the attach and detach callbacks stay wired. Removed items go through
				// detach, added items through attach.
				this._CopyScanDirTasks.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique with IsForeignKey=false marks a one-to-one link where the task row holds the
		/// key. At most one such task belongs to a job.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CreateIncuCyteDbTask", Storage="_CreateCopyArchiveDbTasks", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsUnique=true, IsForeignKey=false)]
		public CreateIncuCyteDbTask CreateIncuCyteDbTask
		{
			get
			{
				return this._CreateCopyArchiveDbTasks.Entity;
			}
			set
			{
				CreateIncuCyteDbTask previousValue = this._CreateCopyArchiveDbTasks.Entity;
				// The second test lets the first assignment through even when it is null or equals
				// the current value. That marks the reference as assigned, so it is no longer left
				// to load on demand.
				if (((previousValue != value) 
							|| (this._CreateCopyArchiveDbTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is cleared before the old task's ArchiveJob is reset. When
						// that task's setter runs, this reference already holds null, so the old
						// task is not linked back.
						this._CreateCopyArchiveDbTasks.Entity = null;
						previousValue.ArchiveJob = null;
					}
					this._CreateCopyArchiveDbTasks.Entity = value;
					if ((value != null))
					{
						// This sets the new task's back-reference so both ends point at each
						// other. A task assigned from its own side reaches this setter with the
						// link already in place.
						value.ArchiveJob = this;
					}
					this.SendPropertyChanged("CreateIncuCyteDbTask");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CopyLicenseFilesTask", Storage="_CopyLicenseFilesTasks", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsUnique=true, IsForeignKey=false)]
		public CopyLicenseFilesTask CopyLicenseFilesTask
		{
			get
			{
				return this._CopyLicenseFilesTasks.Entity;
			}
			set
			{
				CopyLicenseFilesTask previousValue = this._CopyLicenseFilesTasks.Entity;
				if (((previousValue != value) 
							|| (this._CopyLicenseFilesTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CopyLicenseFilesTasks.Entity = null;
						previousValue.ArchiveJob = null;
					}
					this._CopyLicenseFilesTasks.Entity = value;
					if ((value != null))
					{
						value.ArchiveJob = this;
					}
					this.SendPropertyChanged("CopyLicenseFilesTask");
				}
			}
		}
		
		/// <summary>
		/// The public name AjVessels differs from the storage field, whose name is
		/// _ArchiveJobVesselIDs. The mapping finds the field through Storage.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjVessel", Storage="_ArchiveJobVesselIDs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<AjVessel> AjVessels
		{
			get
			{
				return this._ArchiveJobVesselIDs;
			}
			set
			{
				this._ArchiveJobVesselIDs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjAnalysisJob", Storage="_AjAnalysisJobs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<AjAnalysisJob> AjAnalysisJobs
		{
			get
			{
				return this._AjAnalysisJobs;
			}
			set
			{
				this._AjAnalysisJobs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_OtherErrors", Storage="_OtherErrors", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<OtherErrors> OtherErrors
		{
			get
			{
				return this._OtherErrors;
			}
			set
			{
				this._OtherErrors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjScanOpticsConfig", Storage="_AjScanOpticsConfigs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<AjScanOpticsConfig> AjScanOpticsConfigs
		{
			get
			{
				return this._AjScanOpticsConfigs;
			}
			set
			{
				this._AjScanOpticsConfigs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjScanPattern", Storage="_AjScanPatterns", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<AjScanPattern> AjScanPatterns
		{
			get
			{
				return this._AjScanPatterns;
			}
			set
			{
				this._AjScanPatterns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CopyIncuCyteDbTask", Storage="_CopyIncuCyteDbTasks", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsUnique=true, IsForeignKey=false)]
		public CopyIncuCyteDbTask CopyIncuCyteDbTask
		{
			get
			{
				return this._CopyIncuCyteDbTasks.Entity;
			}
			set
			{
				CopyIncuCyteDbTask previousValue = this._CopyIncuCyteDbTasks.Entity;
				if (((previousValue != value) 
							|| (this._CopyIncuCyteDbTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CopyIncuCyteDbTasks.Entity = null;
						previousValue.ArchiveJob = null;
					}
					this._CopyIncuCyteDbTasks.Entity = value;
					if ((value != null))
					{
						value.ArchiveJob = this;
					}
					this.SendPropertyChanged("CopyIncuCyteDbTask");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_CreateCopyCreationLogTask", Storage="_DoCreateCopyCreationLogTasks", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsUnique=true, IsForeignKey=false)]
		public CreateCopyCreationLogTask CreateCopyCreationLogTask
		{
			get
			{
				return this._DoCreateCopyCreationLogTasks.Entity;
			}
			set
			{
				CreateCopyCreationLogTask previousValue = this._DoCreateCopyCreationLogTasks.Entity;
				if (((previousValue != value) 
							|| (this._DoCreateCopyCreationLogTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DoCreateCopyCreationLogTasks.Entity = null;
						previousValue.ArchiveJob = null;
					}
					this._DoCreateCopyCreationLogTasks.Entity = value;
					if ((value != null))
					{
						value.ArchiveJob = this;
					}
					this.SendPropertyChanged("CreateCopyCreationLogTask");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_SelectedSwell", Storage="_SelectedSwells", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID")]
		public EntitySet<SelectedSwell> SelectedSwells
		{
			get
			{
				return this._SelectedSwells;
			}
			set
			{
				this._SelectedSwells.Assign(value);
			}
		}
		
		/// <summary>
		/// The LINQ to SQL change tracker and data-binding code subscribe to these two events to
		/// follow edits.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Subscribers are checked for null first, so with no subscribers a change raises nothing.
		/// This is virtual so a subclass can add to or replace the notification.
		/// </summary>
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
				// A new args object carries the property's public name on every call. Unlike the
				// changing side, no instance is shared.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a task is added to CopyScanDirTasks. The change notice comes first, then the
		/// child's ArchiveJob is pointed here. That child setter calls Add on this set again for
		/// the same task and copies this job's key into the task.
		/// </summary>
		private void attach_CopyScanDirTasks(CopyScanDirTask entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		/// <summary>
		/// Runs when a task is removed from the set. Setting the child's ArchiveJob to null clears
		/// its reference and resets its ArchiveJobID to 0.
		/// </summary>
		private void detach_CopyScanDirTasks(CopyScanDirTask entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		/// <summary>
		/// Same attach pattern as for the scan-directory tasks, applied to the AjVessels set.
		/// </summary>
		private void attach_ArchiveJobVesselIDs(AjVessel entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_ArchiveJobVesselIDs(AjVessel entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		private void attach_AjAnalysisJobs(AjAnalysisJob entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_AjAnalysisJobs(AjAnalysisJob entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		/// <summary>
		/// Same pair of callbacks for the OtherErrors set. Every collection in this class follows
		/// this shape.
		/// </summary>
		private void attach_OtherErrors(OtherErrors entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_OtherErrors(OtherErrors entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		private void attach_AjScanOpticsConfigs(AjScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_AjScanOpticsConfigs(AjScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		private void attach_AjScanPatterns(AjScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_AjScanPatterns(AjScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
		
		/// <summary>
		/// Last attach and detach pair, for SelectedSwells. Changing who owns a child always goes
		/// through one of these pairs.
		/// </summary>
		private void attach_SelectedSwells(SelectedSwell entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = this;
		}
		
		private void detach_SelectedSwells(SelectedSwell entity)
		{
			this.SendPropertyChanging();
			entity.ArchiveJob = null;
		}
	}
}
