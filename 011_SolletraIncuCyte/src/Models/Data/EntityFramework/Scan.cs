/*
 * Maps rows of the Scans table, keyed by ScanDateTime, to a change-notifying object with four
 * child collections joined on that key. It has three foreign keys, LayoutID, optional
 * ReferenceLayoutID and HardwareConfigID, each paired with an EntityRef to the row it points at.
 * Setting a reference property rewrites the matching ID field and moves this scan between the
 * related objects' Scans or Scans1 collections. Once a reference has been loaded or assigned, its
 * raw ID can no longer be set directly. Child collections link and unlink each child's Scan
 * property through add and remove callbacks.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="Scans")]
	public class Scan : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by all scans; the empty name means changing listeners cannot tell
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The primary key, so a scan is identified by its timestamp, and all four child
		/// collections join on this value.
		/// </summary>
		private System.DateTime _ScanDateTime;
		
		private int _LayoutID;
		
		private System.Nullable<int> _ReferenceLayoutID;
		
		private int _HardwareConfigID;
		
		private EntitySet<ScanVesselMetric> _Metrics;
		
		private EntitySet<ProcDefImageStack> _ProcDefImageStacks;
		
		private EntitySet<LogEntry> _LogEntries;
		
		private EntitySet<VesselScan> _VesselScans;
		
		/// <summary>
		/// Backs the Layout property, which is keyed by LayoutID, while _Layout below backs
		/// ReferenceLayout, which is keyed by ReferenceLayoutID. Each ID setter checks the
		/// reference that belongs to it.
		/// </summary>
		private EntityRef<Layout> _Layout1;
		
		private EntityRef<Layout> _Layout;
		
		private EntityRef<HardwareConfig> _HardwareConfig;
		
		/// <summary>
		/// Sets are wired to their attach and detach callbacks. The references start with nothing
		/// loaded or assigned, which is what lets the ID setters accept values on a new scan.
		/// </summary>
		public Scan()
		{
			this._Metrics = new EntitySet<ScanVesselMetric>(new Action<ScanVesselMetric>(this.attach_Metrics), new Action<ScanVesselMetric>(this.detach_Metrics));
			this._ProcDefImageStacks = new EntitySet<ProcDefImageStack>(new Action<ProcDefImageStack>(this.attach_ProcDefImageStacks), new Action<ProcDefImageStack>(this.detach_ProcDefImageStacks));
			this._LogEntries = new EntitySet<LogEntry>(new Action<LogEntry>(this.attach_LogEntries), new Action<LogEntry>(this.detach_LogEntries));
			this._VesselScans = new EntitySet<VesselScan>(new Action<VesselScan>(this.attach_VesselScans), new Action<VesselScan>(this.detach_VesselScans));
			this._Layout1 = default(EntityRef<Layout>);
			this._Layout = default(EntityRef<Layout>);
			this._HardwareConfig = default(EntityRef<HardwareConfig>);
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
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LayoutID", DbType="Int NOT NULL")]
		public int LayoutID
		{
			get
			{
				return this._LayoutID;
			}
			set
			{
				if ((this._LayoutID != value))
				{
					// Once the Layout reference is loaded or assigned, changing LayoutID directly
					// throws ForeignKeyReferenceAlreadyHasValueException. Change the Layout
					// property instead, which rewrites this field itself.
					if (this._Layout1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayoutID = value;
					this.SendPropertyChanged("LayoutID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferenceLayoutID", DbType="Int")]
		public System.Nullable<int> ReferenceLayoutID
		{
			get
			{
				return this._ReferenceLayoutID;
			}
			set
			{
				if ((this._ReferenceLayoutID != value))
				{
					// Same guard for ReferenceLayoutID, tested against _Layout, the
					// ReferenceLayout storage.
					if (this._Layout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReferenceLayoutID = value;
					this.SendPropertyChanged("ReferenceLayoutID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HardwareConfigID", DbType="Int NOT NULL")]
		public int HardwareConfigID
		{
			get
			{
				return this._HardwareConfigID;
			}
			set
			{
				if ((this._HardwareConfigID != value))
				{
					// Same guard, tested against the HardwareConfig reference.
					if (this._HardwareConfig.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._HardwareConfigID = value;
					this.SendPropertyChanged("HardwareConfigID");
				}
			}
		}
		
		/// <summary>
		/// The property name ScanVesselMetrics differs from its storage field _Metrics; rows are
		/// matched on ScanDateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_ScanVesselMetric", Storage="_Metrics", ThisKey="ScanDateTime", OtherKey="ScanDateTime")]
		public EntitySet<ScanVesselMetric> ScanVesselMetrics
		{
			get
			{
				return this._Metrics;
			}
			set
			{
				this._Metrics.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_ProcDefImageStack", Storage="_ProcDefImageStacks", ThisKey="ScanDateTime", OtherKey="ScanDateTime")]
		public EntitySet<ProcDefImageStack> ProcDefImageStacks
		{
			get
			{
				return this._ProcDefImageStacks;
			}
			set
			{
				this._ProcDefImageStacks.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_LogEntry", Storage="_LogEntries", ThisKey="ScanDateTime", OtherKey="ScanDateTime")]
		public EntitySet<LogEntry> LogEntries
		{
			get
			{
				return this._LogEntries;
			}
			set
			{
				this._LogEntries.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Scan_VesselScan", Storage="_VesselScans", ThisKey="ScanDateTime", OtherKey="ScanDateTime")]
		public EntitySet<VesselScan> VesselScans
		{
			get
			{
				return this._VesselScans;
			}
			set
			{
				this._VesselScans.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_Scan", Storage="_Layout1", ThisKey="LayoutID", OtherKey="LayoutID", IsForeignKey=true)]
		public Layout Layout
		{
			get
			{
				return this._Layout1.Entity;
			}
			set
			{
				Layout previousValue = this._Layout1.Entity;
				// Proceeds on a different layout or while nothing has been loaded or assigned, so
				// assigning null to a fresh scan still sets _LayoutID to 0 and raises both events.
				if (((previousValue != value) 
							|| (this._Layout1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the previous layout's Scans1 is updated, so this side
						// already reads null during the removal.
						this._Layout1.Entity = null;
						previousValue.Scans1.Remove(this);
					}
					this._Layout1.Entity = value;
					if ((value != null))
					{
						value.Scans1.Add(this);
						// Writes the field rather than the LayoutID property, because that setter
						// would now throw with the reference assigned; no LayoutID change event is
						// raised. For example, a layout with LayoutID 7 sets _LayoutID to 7, and
						// null sets it to 0.
						this._LayoutID = value.LayoutID;
					}
					else
					{
						this._LayoutID = default(int);
					}
					this.SendPropertyChanged("Layout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_Scan1", Storage="_Layout", ThisKey="ReferenceLayoutID", OtherKey="LayoutID", IsForeignKey=true)]
		public Layout ReferenceLayout
		{
			get
			{
				return this._Layout.Entity;
			}
			set
			{
				Layout previousValue = this._Layout.Entity;
				if (((previousValue != value) 
							|| (this._Layout.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Layout.Entity = null;
						// This reference uses the layout's Scans collection, while the Layout
						// property uses Scans1.
						previousValue.Scans.Remove(this);
					}
					this._Layout.Entity = value;
					if ((value != null))
					{
						value.Scans.Add(this);
						this._ReferenceLayoutID = value.LayoutID;
					}
					else
					{
						// A null reference leaves ReferenceLayoutID with no value, rather than 0
						// as with LayoutID.
						this._ReferenceLayoutID = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReferenceLayout");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="HardwareConfig_Scan", Storage="_HardwareConfig", ThisKey="HardwareConfigID", OtherKey="HardwareConfigID", IsForeignKey=true)]
		public HardwareConfig HardwareConfig
		{
			get
			{
				return this._HardwareConfig.Entity;
			}
			set
			{
				HardwareConfig previousValue = this._HardwareConfig.Entity;
				if (((previousValue != value) 
							|| (this._HardwareConfig.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._HardwareConfig.Entity = null;
						previousValue.Scans.Remove(this);
					}
					this._HardwareConfig.Entity = value;
					if ((value != null))
					{
						value.Scans.Add(this);
						// Copies the config's key into the field; a null config gives 0.
						this._HardwareConfigID = value.HardwareConfigID;
					}
					else
					{
						this._HardwareConfigID = default(int);
					}
					this.SendPropertyChanged("HardwareConfig");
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
		/// Invoked when a metric is added to ScanVesselMetrics: raises changing on this scan, then
		/// points the metric's Scan here. The detach callbacks mirror this with null, and the same
		/// pattern repeats for the remaining collections.
		/// </summary>
		private void attach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.Scan = this;
		}
		
		private void detach_Metrics(ScanVesselMetric entity)
		{
			this.SendPropertyChanging();
			entity.Scan = null;
		}
		
		private void attach_ProcDefImageStacks(ProcDefImageStack entity)
		{
			this.SendPropertyChanging();
			entity.Scan = this;
		}
		
		private void detach_ProcDefImageStacks(ProcDefImageStack entity)
		{
			this.SendPropertyChanging();
			entity.Scan = null;
		}
		
		private void attach_LogEntries(LogEntry entity)
		{
			this.SendPropertyChanging();
			entity.Scan = this;
		}
		
		private void detach_LogEntries(LogEntry entity)
		{
			this.SendPropertyChanging();
			entity.Scan = null;
		}
		
		private void attach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.Scan = this;
		}
		
		/// <summary>
		/// Removing a VesselScan clears its Scan reference only after the changing notification on
		/// this scan.
		/// </summary>
		private void detach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.Scan = null;
		}
	}
}
