/*
 * Maps one row of the Users table. It holds login and permission columns plus ten one-to-many
 * collections of the rows that point back at this user through UserID. Column properties store
 * values only on a real change and raise PropertyChanging and PropertyChanged around the store.
 * Each collection is an EntitySet built with attach and detach callbacks: adding a child to any of
 * them sets that child's User reference to this user, and removing it sets the reference to null.
 * This lets the child's own setter copy or clear the key and keep both sides in step. Every
 * callback first raises PropertyChanging on the user, because its collections are changing.
 */
#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Users")]
	public partial class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared, name-less arguments reused by every PropertyChanging event on this type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key from the database, read back after insert; the children's UserID keys copy
		/// this value when they are attached.
		/// </summary>
		private int _UserID;
		
		private string _UserName;
		
		private string _Password;
		
		private byte _UserPermissionLevelTypeID;
		
		private bool _Available;
		
		private bool _Cloaked;
		
		/// <summary>
		/// Each EntitySet field below holds one child collection; some field names differ from
		/// their property names, which is why each association attribute names its Storage field.
		/// </summary>
		private EntitySet<ScanPattern> _ScanPatterns;
		
		private EntitySet<ScheduleOpticsConfig> _ScheduleOpticsConfigs;
		
		private EntitySet<Schedule> _Schedules;
		
		private EntitySet<VesselDocumentation> _VesselDocumentations;
		
		private EntitySet<ProcDefImageStackSet> _ProcDefImageStackSets;
		
		/// <summary>
		/// Exposed as AlysJobs; the association's Storage value points back to this field, so the
		/// mapping does not depend on the property name.
		/// </summary>
		private EntitySet<AlysJob> _Jobs;
		
		private EntitySet<ScheduleAlysJob> _ScheduleJobs;
		
		/// <summary>
		/// Exposed as VesselImageMarks, mapped the same way through Storage.
		/// </summary>
		private EntitySet<VesselImageMark> _CountingMarks;
		
		private EntitySet<PrintingMark> _PrintingMarks;
		
		private EntitySet<ProcDef> _ProcDefs;
		
    /// <summary>
    /// All ten sets are created before OnCreated runs, so a hook implementation can already use any
    /// of the collections.
    /// </summary>
    public User()
    {
      this._ScanPatterns = new EntitySet<ScanPattern>(new Action<ScanPattern>(this.attach_ScanPatterns), new Action<ScanPattern>(this.detach_ScanPatterns));
      this._ScheduleOpticsConfigs = new EntitySet<ScheduleOpticsConfig>(new Action<ScheduleOpticsConfig>(this.attach_ScheduleOpticsConfigs), new Action<ScheduleOpticsConfig>(this.detach_ScheduleOpticsConfigs));
      this._Schedules = new EntitySet<Schedule>(new Action<Schedule>(this.attach_Schedules), new Action<Schedule>(this.detach_Schedules));
      this._VesselDocumentations = new EntitySet<VesselDocumentation>(new Action<VesselDocumentation>(this.attach_VesselDocumentations), new Action<VesselDocumentation>(this.detach_VesselDocumentations));
      this._ProcDefImageStackSets = new EntitySet<ProcDefImageStackSet>(new Action<ProcDefImageStackSet>(this.attach_ProcDefImageStackSets), new Action<ProcDefImageStackSet>(this.detach_ProcDefImageStackSets));
      this._Jobs = new EntitySet<AlysJob>(new Action<AlysJob>(this.attach_Jobs), new Action<AlysJob>(this.detach_Jobs));
      this._ScheduleJobs = new EntitySet<ScheduleAlysJob>(new Action<ScheduleAlysJob>(this.attach_ScheduleJobs), new Action<ScheduleAlysJob>(this.detach_ScheduleJobs));
      this._CountingMarks = new EntitySet<VesselImageMark>(new Action<VesselImageMark>(this.attach_CountingMarks), new Action<VesselImageMark>(this.detach_CountingMarks));
      this._PrintingMarks = new EntitySet<PrintingMark>(new Action<PrintingMark>(this.attach_PrintingMarks), new Action<PrintingMark>(this.detach_PrintingMarks));
      this._ProcDefs = new EntitySet<ProcDef>(new Action<ProcDef>(this.attach_ProcDefs), new Action<ProcDef>(this.detach_ProcDefs));
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column; the value is limited to 50 characters by
		/// the column, not by this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				// String inequality compares text, not references, so assigning an equal string
				// raises nothing.
				if ((this._UserName != value))
				{
					this.OnUserNameChanging(value);
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
					this.OnUserNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The column allows up to 2000 characters and must not be NULL; the setter stores whatever
		/// it is given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(2000) NOT NULL", CanBeNull=false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.OnPasswordChanging(value);
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
					this.OnPasswordChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a TinyInt, so the value range is 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserPermissionLevelTypeID", DbType="TinyInt NOT NULL")]
		public byte UserPermissionLevelTypeID
		{
			get
			{
				return this._UserPermissionLevelTypeID;
			}
			set
			{
				if ((this._UserPermissionLevelTypeID != value))
				{
					this.OnUserPermissionLevelTypeIDChanging(value);
					this.SendPropertyChanging();
					this._UserPermissionLevelTypeID = value;
					this.SendPropertyChanged("UserPermissionLevelTypeID");
					this.OnUserPermissionLevelTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Available", DbType="Bit NOT NULL")]
		public bool Available
		{
			get
			{
				return this._Available;
			}
			set
			{
				if ((this._Available != value))
				{
					this.OnAvailableChanging(value);
					this.SendPropertyChanging();
					this._Available = value;
					this.SendPropertyChanged("Available");
					this.OnAvailableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cloaked", DbType="Bit NOT NULL")]
		public bool Cloaked
		{
			get
			{
				return this._Cloaked;
			}
			set
			{
				if ((this._Cloaked != value))
				{
					this.OnCloakedChanging(value);
					this.SendPropertyChanging();
					this._Cloaked = value;
					this.SendPropertyChanged("Cloaked");
					this.OnCloakedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScanPattern", Storage="_ScanPatterns", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<ScanPattern> ScanPatterns
		{
			get
			{
				return this._ScanPatterns;
			}
			set
			{
				// Assign replaces the contents; children that leave go through the detach callback
				// and new ones through attach.
				this._ScanPatterns.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScheduleOpticsConfig", Storage="_ScheduleOpticsConfigs", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<ScheduleOpticsConfig> ScheduleOpticsConfigs
		{
			get
			{
				return this._ScheduleOpticsConfigs;
			}
			set
			{
				this._ScheduleOpticsConfigs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Schedule", Storage="_Schedules", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<Schedule> Schedules
		{
			get
			{
				return this._Schedules;
			}
			set
			{
				this._Schedules.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_VesselDocumentation", Storage="_VesselDocumentations", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<VesselDocumentation> VesselDocumentations
		{
			get
			{
				return this._VesselDocumentations;
			}
			set
			{
				this._VesselDocumentations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ProcDefImageStackSet", Storage="_ProcDefImageStackSets", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<ProcDefImageStackSet> ProcDefImageStackSets
		{
			get
			{
				return this._ProcDefImageStackSets;
			}
			set
			{
				this._ProcDefImageStackSets.Assign(value);
			}
		}
		
		/// <summary>
		/// Property name and field name differ; both refer to the same set of AlysJob rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_AlysJob", Storage="_Jobs", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<AlysJob> AlysJobs
		{
			get
			{
				return this._Jobs;
			}
			set
			{
				this._Jobs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ScheduleAlysJob", Storage="_ScheduleJobs", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<ScheduleAlysJob> ScheduleAlysJobs
		{
			get
			{
				return this._ScheduleJobs;
			}
			set
			{
				this._ScheduleJobs.Assign(value);
			}
		}
		
		/// <summary>
		/// Backed by the _CountingMarks field despite the property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_VesselImageMark", Storage="_CountingMarks", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<VesselImageMark> VesselImageMarks
		{
			get
			{
				return this._CountingMarks;
			}
			set
			{
				this._CountingMarks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_PrintingMark", Storage="_PrintingMarks", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<PrintingMark> PrintingMarks
		{
			get
			{
				return this._PrintingMarks;
			}
			set
			{
				this._PrintingMarks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ProcDef", Storage="_ProcDefs", ThisKey="UserID", OtherKey="UserID")]
		public EntitySet<ProcDef> ProcDefs
		{
			get
			{
				return this._ProcDefs;
			}
			set
			{
				this._ProcDefs.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a column changes and also by every attach and detach callback below, with
		/// no property name in either case.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New arguments on each call, carrying the changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_ScanPatterns(ScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_ScanPatterns(ScanPattern entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Trace: a config added here gets its User set to this user; the ScheduleOpticsConfig
		/// setter in this document then removes it from any previous user's set and copies this
		/// UserID into its key.
		/// </summary>
		private void attach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		/// <summary>
		/// Setting User to null on a ScheduleOpticsConfig finds its reference already cleared by
		/// its own setter during a move, so the nested call stops; on a plain removal it clears the
		/// key to 0.
		/// </summary>
		private void detach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Schedules(Schedule entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_VesselDocumentations(VesselDocumentation entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_VesselDocumentations(VesselDocumentation entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_ProcDefImageStackSets(ProcDefImageStackSet entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_ProcDefImageStackSets(ProcDefImageStackSet entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Callback for the set exposed as AlysJobs; it works like the other attach callbacks.
		/// </summary>
		private void attach_Jobs(AlysJob entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Jobs(AlysJob entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_ScheduleJobs(ScheduleAlysJob entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_ScheduleJobs(ScheduleAlysJob entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Callback for the set exposed as VesselImageMarks; it points the mark back at this user.
		/// </summary>
		private void attach_CountingMarks(VesselImageMark entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CountingMarks(VesselImageMark entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_PrintingMarks(PrintingMark entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_PrintingMarks(PrintingMark entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_ProcDefs(ProcDef entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_ProcDefs(ProcDef entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks for the column changes only; the collection properties have no partial hooks, and
    /// unimplemented ones compile away.
    /// </summary>
    partial void OnCreated();
    partial void OnUserIDChanging(int value);
    partial void OnUserIDChanged();
    partial void OnUserNameChanging(string value);
    partial void OnUserNameChanged();
    partial void OnPasswordChanging(string value);
    partial void OnPasswordChanged();
    partial void OnUserPermissionLevelTypeIDChanging(byte value);
    partial void OnUserPermissionLevelTypeIDChanged();
    partial void OnAvailableChanging(bool value);
    partial void OnAvailableChanged();
    partial void OnCloakedChanging(bool value);
    partial void OnCloakedChanged();
    #endregion
	}
	#pragma warning restore 1591
}
