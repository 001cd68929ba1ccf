#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.LinqToSql.Archiving
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="AjVessels")]
	public class AjVessel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ArchiveJobID;
		
		private int _VesselID;
		
		private EntitySet<CopyScanVesselDirTask> _CopyScanVesselDirTasks;
		
		private EntityRef<CopyPlateMapTask> _CopyPlateMapTasks;
		
		private EntityRef<ArchiveJob> _ArchiveJobs;
		
		public AjVessel()
		{
			this._CopyScanVesselDirTasks = new EntitySet<CopyScanVesselDirTask>(new Action<CopyScanVesselDirTask>(this.attach_CopyScanVesselDirTasks), new Action<CopyScanVesselDirTask>(this.detach_CopyScanVesselDirTasks));
			this._CopyPlateMapTasks = default(EntityRef<CopyPlateMapTask>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjVessel_CopyScanVesselDirTask", Storage="_CopyScanVesselDirTasks", ThisKey="ArchiveJobID,VesselID", OtherKey="ArchiveJobID,VesselID")]
		public EntitySet<CopyScanVesselDirTask> CopyScanVesselDirTasks
		{
			get
			{
				return this._CopyScanVesselDirTasks;
			}
			set
			{
				this._CopyScanVesselDirTasks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjVessel_CopyPlateMapTask", Storage="_CopyPlateMapTasks", ThisKey="ArchiveJobID,VesselID", OtherKey="ArchiveJobID,VesselID", IsUnique=true, IsForeignKey=false)]
		public CopyPlateMapTask CopyPlateMapTask
		{
			get
			{
				return this._CopyPlateMapTasks.Entity;
			}
			set
			{
				CopyPlateMapTask previousValue = this._CopyPlateMapTasks.Entity;
				if (((previousValue != value) 
							|| (this._CopyPlateMapTasks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CopyPlateMapTasks.Entity = null;
						previousValue.AjVessel = null;
					}
					this._CopyPlateMapTasks.Entity = value;
					if ((value != null))
					{
						value.AjVessel = this;
					}
					this.SendPropertyChanged("CopyPlateMapTask");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjVessel", Storage="_ArchiveJobs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJobs.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJobs.Entity;
				if (((previousValue != value) 
							|| (this._ArchiveJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ArchiveJobs.Entity = null;
						previousValue.AjVessels.Remove(this);
					}
					this._ArchiveJobs.Entity = value;
					if ((value != null))
					{
						value.AjVessels.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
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

		private void attach_CopyScanVesselDirTasks(CopyScanVesselDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjVessel = this;
		}
		
		private void detach_CopyScanVesselDirTasks(CopyScanVesselDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjVessel = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="AjAnalysisJobs")]
	public class AjAnalysisJob : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ArchiveJobID;
		
		private int _JobID;
		
		private EntitySet<CopyJobScanDirTask> _CopyJobScanDirTasks;
		
		private EntitySet<CopyJobDbTask> _CopyJobDbTasks;
		
		private EntitySet<CopySwimDirTask> _CopySwimDirTasks;

		private EntityRef<ArchiveJob> _ArchiveJob;
		
		public AjAnalysisJob()
		{
			this._CopyJobScanDirTasks = new EntitySet<CopyJobScanDirTask>(new Action<CopyJobScanDirTask>(this.attach_CopyJobScanDirTasks), new Action<CopyJobScanDirTask>(this.detach_CopyJobScanDirTasks));
			this._CopyJobDbTasks = new EntitySet<CopyJobDbTask>(new Action<CopyJobDbTask>(this.attach_CopyJobDbTasks), new Action<CopyJobDbTask>(this.detach_CopyJobDbTasks));
			this._CopySwimDirTasks = new EntitySet<CopySwimDirTask>(new Action<CopySwimDirTask>(this.attach_CopySwimDirTasks), new Action<CopySwimDirTask>(this.detach_CopySwimDirTasks));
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
					this.SendPropertyChanging();
					this._JobID = value;
					this.SendPropertyChanged("JobID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopyJobScanDirTask", Storage="_CopyJobScanDirTasks", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID")]
		public EntitySet<CopyJobScanDirTask> CopyJobScanDirTasks
		{
			get
			{
				return this._CopyJobScanDirTasks;
			}
			set
			{
				this._CopyJobScanDirTasks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopyJobDbTask", Storage="_CopyJobDbTasks", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID")]
		public EntitySet<CopyJobDbTask> CopyJobDbTasks
		{
			get
			{
				return this._CopyJobDbTasks;
			}
			set
			{
				this._CopyJobDbTasks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopySwimDirTask", Storage="_CopySwimDirTasks", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID")]
		public EntitySet<CopySwimDirTask> CopySwimDirTasks
		{
			get
			{
				return this._CopySwimDirTasks;
			}
			set
			{
				this._CopySwimDirTasks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_AjAnalysisJob", Storage="_ArchiveJob", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJob.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJob.Entity;
				if (((previousValue != value) 
							|| (this._ArchiveJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ArchiveJob.Entity = null;
						previousValue.AjAnalysisJobs.Remove(this);
					}
					this._ArchiveJob.Entity = value;
					if ((value != null))
					{
						value.AjAnalysisJobs.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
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

		private void attach_CopyJobScanDirTasks(CopyJobScanDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = this;
		}
		
		private void detach_CopyJobScanDirTasks(CopyJobScanDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = null;
		}
		
		private void attach_CopyJobDbTasks(CopyJobDbTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = this;
		}
		
		private void detach_CopyJobDbTasks(CopyJobDbTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = null;
		}
		
		private void attach_CopySwimDirTasks(CopySwimDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = this;
		}
		
		private void detach_CopySwimDirTasks(CopySwimDirTask entity)
		{
			this.SendPropertyChanging();
			entity.AjAnalysisJob = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute]
	public class OtherErrors : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OtherErrorID;
		
		private int _ArchiveJobID;
		
		private string _Error;
		
		private EntityRef<ArchiveJob> _ArchiveJobs;
		
		public OtherErrors()
		{
			this._ArchiveJobs = default(EntityRef<ArchiveJob>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherErrorID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OtherErrorID
		{
			get
			{
				return this._OtherErrorID;
			}
			set
			{
				if ((this._OtherErrorID != value))
				{
					this.SendPropertyChanging();
					this._OtherErrorID = value;
					this.SendPropertyChanged("OtherErrorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ArchiveJobID", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Error", DbType="NVarChar(4000) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ArchiveJob_OtherErrors", Storage="_ArchiveJobs", ThisKey="ArchiveJobID", OtherKey="ArchiveJobID", IsForeignKey=true)]
		public ArchiveJob ArchiveJob
		{
			get
			{
				return this._ArchiveJobs.Entity;
			}
			set
			{
				ArchiveJob previousValue = this._ArchiveJobs.Entity;
				if (((previousValue != value) 
							|| (this._ArchiveJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ArchiveJobs.Entity = null;
						previousValue.OtherErrors.Remove(this);
					}
					this._ArchiveJobs.Entity = value;
					if ((value != null))
					{
						value.OtherErrors.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
					}
					else
					{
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CopySwimDirTasks")]
	public class CopySwimDirTask : INotifyPropertyChanging, INotifyPropertyChanged, IArchiveJobTask
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ArchiveJobID;
		
		private int _JobID;
		
		private System.Nullable<System.DateTime> _StartAt;
		
		private System.Nullable<System.DateTime> _StopAt;
		
		private EntitySet<CopySwimDirTaskError> _CopySwimDirTaskErrors;
		
		private EntityRef<AjAnalysisJob> _AjAnalysisJob;
		
		public CopySwimDirTask()
		{
			this._CopySwimDirTaskErrors = new EntitySet<CopySwimDirTaskError>(new Action<CopySwimDirTaskError>(this.attach_CopySwimDirTaskErrors), new Action<CopySwimDirTaskError>(this.detach_CopySwimDirTaskErrors));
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CopySwimDirTask_CopySwimDirTaskError", Storage="_CopySwimDirTaskErrors", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID")]
		public EntitySet<CopySwimDirTaskError> CopySwimDirTaskErrors
		{
			get
			{
				return this._CopySwimDirTaskErrors;
			}
			set
			{
				this._CopySwimDirTaskErrors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AjAnalysisJob_CopySwimDirTask", Storage="_AjAnalysisJob", ThisKey="ArchiveJobID,JobID", OtherKey="ArchiveJobID,JobID", IsForeignKey=true)]
		public AjAnalysisJob AjAnalysisJob
		{
			get
			{
				return this._AjAnalysisJob.Entity;
			}
			set
			{
				AjAnalysisJob previousValue = this._AjAnalysisJob.Entity;
				if (((previousValue != value) 
							|| (this._AjAnalysisJob.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._AjAnalysisJob.Entity = null;
						previousValue.CopySwimDirTasks.Remove(this);
					}
					this._AjAnalysisJob.Entity = value;
					if ((value != null))
					{
						value.CopySwimDirTasks.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
						this._JobID = value.JobID;
					}
					else
					{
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

		private void attach_CopySwimDirTaskErrors(CopySwimDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopySwimDirTask = this;
		}
		
		private void detach_CopySwimDirTaskErrors(CopySwimDirTaskError entity)
		{
			this.SendPropertyChanging();
			entity.CopySwimDirTask = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="CopyScanVesselDirTaskErrors")]
	public class CopyScanVesselDirTaskError : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ArchiveJobID;
		
		private System.DateTime _ScanDateTime;
		
		private int _VesselID;
		
		private int _ErrorID;
		
		private string _Error;
		
		private EntityRef<CopyScanVesselDirTask> _CopyScanVesselDirTask;
		
		public CopyScanVesselDirTaskError()
		{
			this._CopyScanVesselDirTask = default(EntityRef<CopyScanVesselDirTask>);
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
					if (this._CopyScanVesselDirTask.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ArchiveJobID = value;
					this.SendPropertyChanged("ArchiveJobID");
				}
			}
		}
		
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
					if (this._CopyScanVesselDirTask.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VesselID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._CopyScanVesselDirTask.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ErrorID
		{
			get
			{
				return this._ErrorID;
			}
			set
			{
				if ((this._ErrorID != value))
				{
					this.SendPropertyChanging();
					this._ErrorID = value;
					this.SendPropertyChanged("ErrorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Error", DbType="NVarChar(4000) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CopyScanVesselDirTask_CopyScanVesselDirTaskError", Storage="_CopyScanVesselDirTask", ThisKey="ArchiveJobID,ScanDateTime,VesselID", OtherKey="ArchiveJobID,ScanDateTime,VesselID", IsForeignKey=true)]
		public CopyScanVesselDirTask CopyScanVesselDirTask
		{
			get
			{
				return this._CopyScanVesselDirTask.Entity;
			}
			set
			{
				CopyScanVesselDirTask previousValue = this._CopyScanVesselDirTask.Entity;
				if (((previousValue != value) 
							|| (this._CopyScanVesselDirTask.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CopyScanVesselDirTask.Entity = null;
						previousValue.CopyScanVesselDirTaskErrors.Remove(this);
					}
					this._CopyScanVesselDirTask.Entity = value;
					if ((value != null))
					{
						value.CopyScanVesselDirTaskErrors.Add(this);
						this._ArchiveJobID = value.ArchiveJobID;
						this._ScanDateTime = value.ScanDateTime;
						this._VesselID = value.VesselID;
					}
					else
					{
						this._ArchiveJobID = default(int);
						this._ScanDateTime = default(System.DateTime);
						this._VesselID = default(int);
					}
					this.SendPropertyChanged("CopyScanVesselDirTask");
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
#pragma warning restore 1591
