namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="ImagePyramidLevels")]
	public class ImagePyramidLevel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VesselID;
		
		private int _Level0;

		private int _Width_pixels;
		
		private int _Height_pixels;
		
		private EntityRef<Vessel> _Vessel;
		
		public ImagePyramidLevel()
		{
			this._Vessel = default(EntityRef<Vessel>);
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
					if (this._Vessel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._VesselID = value;
					this.SendPropertyChanged("VesselID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Level0", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Level0
		{
			get
			{
				return this._Level0;
			}
			set
			{
				if ((this._Level0 != value))
				{
					this.SendPropertyChanging();
					this._Level0 = value;
					this.SendPropertyChanged("Level0");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width_pixels", DbType="Int NOT NULL")]
		public int Width_pixels
		{
			get
			{
				return this._Width_pixels;
			}
			set
			{
				if ((this._Width_pixels != value))
				{
					this.SendPropertyChanging();
					this._Width_pixels = value;
					this.SendPropertyChanged("Width_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height_pixels", DbType="Int NOT NULL")]
		public int Height_pixels
		{
			get
			{
				return this._Height_pixels;
			}
			set
			{
				if ((this._Height_pixels != value))
				{
					this.SendPropertyChanging();
					this._Height_pixels = value;
					this.SendPropertyChanged("Height_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Vessel_ImagePyramidLevel", Storage="_Vessel", ThisKey="VesselID", OtherKey="VesselID", IsForeignKey=true)]
		public Vessel Vessel
		{
			get
			{
				return this._Vessel.Entity;
			}
			set
			{
				Vessel previousValue = this._Vessel.Entity;
				if (((previousValue != value) 
							|| (this._Vessel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Vessel.Entity = null;
						previousValue.ImagePyramidLevels.Remove(this);
					}
					this._Vessel.Entity = value;
					if ((value != null))
					{
						value.ImagePyramidLevels.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="FocusOffsets")]
	public class FocusOffset : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ObjectiveID;
		
		private int _CubeID;
		
		private int _CubeColorID;
		
		private float _FocusPosition_um;
		
		private EntityRef<Objective> _Objective;
		
		private EntityRef<Cube> _Cube;
		
		private EntityRef<CubeColor> _CubeColor;

		public FocusOffset()
		{
			this._Objective = default(EntityRef<Objective>);
			this._Cube = default(EntityRef<Cube>);
			this._CubeColor = default(EntityRef<CubeColor>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveID", DbType="int", IsPrimaryKey=true)]
		public int ObjectiveID
		{
			get
			{
				return this._ObjectiveID;
			}
			set
			{
				if ((this._ObjectiveID != value))
				{
					if (this._Objective.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ObjectiveID = value;
					this.SendPropertyChanged("ObjectiveID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="int", IsPrimaryKey=true)]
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
					if (this._Cube.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeColorID", DbType="int", IsPrimaryKey=true)]
		public int CubeColorID
		{
			get
			{
				return this._CubeColorID;
			}
			set
			{
				if ((this._CubeColorID != value))
				{
					if (this._CubeColor.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CubeColorID = value;
					this.SendPropertyChanged("CubeColorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FocusPosition_um", DbType="real")]
		public float FocusPosition_um
		{
			get
			{
				return this._FocusPosition_um;
			}
			set
			{
				if ((this._FocusPosition_um != value))
				{
					this.SendPropertyChanging();
					this._FocusPosition_um = value;
					this.SendPropertyChanged("FocusPosition_um");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_FocusOffset", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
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
						previousValue.FocusOffsets.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.FocusOffsets.Add(this);
						this._ObjectiveID = value.ObjectiveID;
					}
					else
					{
						this._ObjectiveID = default(int);
					}
					this.SendPropertyChanged("Objective");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_FocusOffset", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Cube.Entity = null;
						previousValue.FocusOffsets.Remove(this);
					}
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.FocusOffsets.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_FocusOffset", Storage="_CubeColor", ThisKey="CubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
		public CubeColor CubeColor
		{
			get
			{
				return this._CubeColor.Entity;
			}
			set
			{
				CubeColor previousValue = this._CubeColor.Entity;
				if (((previousValue != value) 
							|| (this._CubeColor.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CubeColor.Entity = null;
						previousValue.FocusOffsets.Remove(this);
					}
					this._CubeColor.Entity = value;
					if ((value != null))
					{
						value.FocusOffsets.Add(this);
						this._CubeColorID = value.CubeColorID;
					}
					else
					{
						this._CubeColorID = default(int);
					}
					this.SendPropertyChanged("CubeColor");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleGroups")]
	public class ScheduleGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScheduleGroupID;
		
		private int _ScheduleID;
		
		private int _LayoutID;
		
		private EntitySet<ScheduleGroupScanTime> _ScheduleGroupScanTimes;
		
		private EntityRef<Schedule> _Schedule;
		
		private EntityRef<Layout> _Layout;

		public ScheduleGroup()
		{
			this._ScheduleGroupScanTimes = new EntitySet<ScheduleGroupScanTime>(new Action<ScheduleGroupScanTime>(this.attach_ScheduleGroupScanTimes), new Action<ScheduleGroupScanTime>(this.detach_ScheduleGroupScanTimes));
			this._Schedule = default(EntityRef<Schedule>);
			this._Layout = default(EntityRef<Layout>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleGroupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScheduleGroupID
		{
			get
			{
				return this._ScheduleGroupID;
			}
			set
			{
				if ((this._ScheduleGroupID != value))
				{
					this.SendPropertyChanging();
					this._ScheduleGroupID = value;
					this.SendPropertyChanged("ScheduleGroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleID", DbType="Int NOT NULL")]
		public int ScheduleID
		{
			get
			{
				return this._ScheduleID;
			}
			set
			{
				if ((this._ScheduleID != value))
				{
					if (this._Schedule.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScheduleID = value;
					this.SendPropertyChanged("ScheduleID");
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
					if (this._Layout.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LayoutID = value;
					this.SendPropertyChanged("LayoutID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleGroup_ScheduleGroupScanTime", Storage="_ScheduleGroupScanTimes", ThisKey="ScheduleGroupID", OtherKey="ScheduleGroupID")]
		public EntitySet<ScheduleGroupScanTime> ScheduleGroupScanTimes
		{
			get
			{
				return this._ScheduleGroupScanTimes;
			}
			set
			{
				this._ScheduleGroupScanTimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Schedule_ScheduleGroup", Storage="_Schedule", ThisKey="ScheduleID", OtherKey="ScheduleID", IsForeignKey=true)]
		public Schedule Schedule
		{
			get
			{
				return this._Schedule.Entity;
			}
			set
			{
				Schedule previousValue = this._Schedule.Entity;
				if (((previousValue != value) 
							|| (this._Schedule.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Schedule.Entity = null;
						previousValue.ScheduleGroups.Remove(this);
					}
					this._Schedule.Entity = value;
					if ((value != null))
					{
						value.ScheduleGroups.Add(this);
						this._ScheduleID = value.ScheduleID;
					}
					else
					{
						this._ScheduleID = default(int);
					}
					this.SendPropertyChanged("Schedule");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Layout_ScheduleGroup", Storage="_Layout", ThisKey="LayoutID", OtherKey="LayoutID", IsForeignKey=true)]
		public Layout Layout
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
						previousValue.ScheduleGroups.Remove(this);
					}
					this._Layout.Entity = value;
					if ((value != null))
					{
						value.ScheduleGroups.Add(this);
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
		
		private void attach_ScheduleGroupScanTimes(ScheduleGroupScanTime entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleGroup = this;
		}
		
		private void detach_ScheduleGroupScanTimes(ScheduleGroupScanTime entity)
		{
			this.SendPropertyChanging();
			entity.ScheduleGroup = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScheduleGroupScanTimes")]
	public class ScheduleGroupScanTime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScheduleGroupID;
		
		private System.DateTime _ScanDateTime;
		
		private EntityRef<ScheduleGroup> _ScheduleGroup;

		public ScheduleGroupScanTime()
		{
			this._ScheduleGroup = default(EntityRef<ScheduleGroup>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScheduleGroupID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ScheduleGroupID
		{
			get
			{
				return this._ScheduleGroupID;
			}
			set
			{
				if ((this._ScheduleGroupID != value))
				{
					if (this._ScheduleGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ScheduleGroupID = value;
					this.SendPropertyChanged("ScheduleGroupID");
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
					this.SendPropertyChanging();
					this._ScanDateTime = value;
					this.SendPropertyChanged("ScanDateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScheduleGroup_ScheduleGroupScanTime", Storage="_ScheduleGroup", ThisKey="ScheduleGroupID", OtherKey="ScheduleGroupID", IsForeignKey=true)]
		public ScheduleGroup ScheduleGroup
		{
			get
			{
				return this._ScheduleGroup.Entity;
			}
			set
			{
				ScheduleGroup previousValue = this._ScheduleGroup.Entity;
				if (((previousValue != value) 
							|| (this._ScheduleGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ScheduleGroup.Entity = null;
						previousValue.ScheduleGroupScanTimes.Remove(this);
					}
					this._ScheduleGroup.Entity = value;
					if ((value != null))
					{
						value.ScheduleGroupScanTimes.Add(this);
						this._ScheduleGroupID = value.ScheduleGroupID;
					}
					else
					{
						this._ScheduleGroupID = default(int);
					}
					this.SendPropertyChanged("ScheduleGroup");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="SphBrightFieldEngDefs")]
	public class SphBrightFieldEngDef : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _SphBrightFieldEngDefID;

		private System.Nullable<int> _SphBrightFieldFilterID;

		private System.Nullable<float> _HoleFillArea_um2;

		private System.Nullable<int> _SizeAdjustment_pixels;
		
		private int _ProcessingKeepoutBiased_pixels;

		private bool _ComputeC1Metrics;

		private bool _ComputeC2Metrics;
		
		private EntityRef<SphProcDef> _SphProcDef;

		private EntityRef<SphInvProcDef> _SphInvProcDefFromWholeObject;

		private EntityRef<SphInvProcDef> _SphInvProcDefFromInvadingCells;

		private EntityRef<SphBrightFieldFilters> _SphBrightFieldFilter;


		public SphBrightFieldEngDef()
		{
			this._SphProcDef = default(EntityRef<SphProcDef>);
			this._SphInvProcDefFromWholeObject = default(EntityRef<SphInvProcDef>);
			this._SphInvProcDefFromInvadingCells = default(EntityRef<SphInvProcDef>);
			this._SphBrightFieldFilter = default(EntityRef<SphBrightFieldFilters>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SphBrightFieldEngDefID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
		public int SphBrightFieldEngDefID
		{
			get
			{
				return this._SphBrightFieldEngDefID;
			}
			set
			{
				if ((this._SphBrightFieldEngDefID != value))
				{
					this.SendPropertyChanging();
					this._SphBrightFieldEngDefID = value;
					this.SendPropertyChanged("SphBrightFieldEngDefID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SphBrightFieldFilterID", DbType = "Int NOT NULL")]
		public System.Nullable<int> SphBrightFieldFilterID
		{
			get
			{
				return this._SphBrightFieldFilterID;
			}
			set
			{
				if ((this._SphBrightFieldFilterID != value))
				{
					if (this._SphBrightFieldFilter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SphBrightFieldFilterID = value;
					this.SendPropertyChanged("SphBrightFieldFilterID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HoleFillArea_um2", DbType = "REAL NULL")]
		public System.Nullable<float> HoleFillArea_um2
		{
			get
			{
				return this._HoleFillArea_um2;
			}
			set
			{
				if ((this._HoleFillArea_um2 != value))
				{
					this.SendPropertyChanging();
					this._HoleFillArea_um2 = value;
					this.SendPropertyChanged("HoleFillArea_um2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SizeAdjustment_pixels", DbType = "INT NULL")]
		public System.Nullable<int> SizeAdjustment_pixels
		{
			get
			{
				return this._SizeAdjustment_pixels;
			}
			set
			{
				if ((this._SizeAdjustment_pixels != value))
				{
					this.SendPropertyChanging();
					this._SizeAdjustment_pixels = value;
					this.SendPropertyChanged("SizeAdjustment_pixels");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessingKeepoutBiased_pixels", DbType="int NOT NULL")]
		public int ThreshAboveBkg
		{
			get
			{
				return this._ProcessingKeepoutBiased_pixels;
			}
			set
			{
				if ((this._ProcessingKeepoutBiased_pixels != value))
				{
					this.SendPropertyChanging();
					this._ProcessingKeepoutBiased_pixels = value;
					this.SendPropertyChanged("ThreshAboveBkg");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputeC1Metrics", DbType="BIT NOT NULL")]
		public bool ComputeC1Metrics
		{
			get
			{
				return this._ComputeC1Metrics;
			}
			set
			{
				if ((this._ComputeC1Metrics != value))
				{
					this.SendPropertyChanging();
					this._ComputeC1Metrics = value;
					this.SendPropertyChanged("ComputeC1Metrics");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComputeC2Metrics", DbType="BIT NOT NULL")]
		public bool ComputeC2Metrics
		{
			get
			{
				return this._ComputeC2Metrics;
			}
			set
			{
				if ((this._ComputeC2Metrics != value))
				{
					this.SendPropertyChanging();
					this._ComputeC2Metrics = value;
					this.SendPropertyChanged("ComputeC2Metrics");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldEngDef_SphProcDef", Storage="_SphProcDef", ThisKey="SphBrightFieldEngDefID", OtherKey="SphBrightFieldEngDefID", IsUnique=true, IsForeignKey=false)]
		public SphProcDef SphProcDef
		{
			get
			{
				return this._SphProcDef.Entity;
			}
			set
			{
				SphProcDef previousValue = this._SphProcDef.Entity;
				if (((previousValue != value) 
							|| (this._SphProcDef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SphProcDef.Entity = null;
						previousValue.SphBrightFieldEngDef = null;
					}
					this._SphProcDef.Entity = value;
					if ((value != null))
					{
						value.SphBrightFieldEngDef = this;
					}
					this.SendPropertyChanged("SphProcDef");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SphBrightFieldEngDef_SphInvProcDef", Storage = "_SphInvProcDefFromWholeObject", ThisKey = "SphBrightFieldEngDefID", OtherKey = "WholeObjectBrightFieldEngDefID", IsUnique = true, IsForeignKey = false)]
		public SphInvProcDef SphInvProcDefFromWholeObject
		{
			get
			{
				return this._SphInvProcDefFromWholeObject.Entity;
			}
			set
			{
				SphInvProcDef previousValue = this._SphInvProcDefFromWholeObject.Entity;
				if (((previousValue != value)
							|| (this._SphInvProcDefFromWholeObject.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SphInvProcDefFromWholeObject.Entity = null;
						previousValue.WholeObjectBrightFieldEngDef = null;
					}
					this._SphInvProcDefFromWholeObject.Entity = value;
					if ((value != null))
					{
						value.WholeObjectBrightFieldEngDef = this;
					}
					this.SendPropertyChanged("SphInvProcDefFromWholeObject");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name = "SphBrightFieldEngDef_SphInvProcDef1", Storage = "_SphInvProcDefFromInvadingCells", ThisKey = "SphBrightFieldEngDefID", OtherKey = "InvadingCellsBrightFieldEngDefID", IsUnique = true, IsForeignKey = false)]
		public SphInvProcDef SphInvProcDefFromInvadingCells
		{
			get
			{
				return this._SphInvProcDefFromInvadingCells.Entity;
			}
			set
			{
				SphInvProcDef previousValue = this._SphInvProcDefFromInvadingCells.Entity;
				if (((previousValue != value)
							|| (this._SphInvProcDefFromInvadingCells.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SphInvProcDefFromInvadingCells.Entity = null;
						previousValue.InvadingCellsBrightFieldEngDef = null;
					}
					this._SphInvProcDefFromInvadingCells.Entity = value;
					if ((value != null))
					{
						value.InvadingCellsBrightFieldEngDef = this;
					}
					this.SendPropertyChanged("SphInvProcDefFromInvadingCells");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SphBrightFieldFilters_SphBrightFieldEngDef", Storage="_SphBrightFieldFilter", ThisKey="SphBrightFieldFilterID", OtherKey="SphBrightFieldFilterID", IsForeignKey=true)]
		public SphBrightFieldFilters SphBrightFieldFilters
		{
			get
			{
				return this._SphBrightFieldFilter.Entity;
			}
			set
			{
				SphBrightFieldFilters previousValue = this._SphBrightFieldFilter.Entity;
				if (((previousValue != value) 
							|| (this._SphBrightFieldFilter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SphBrightFieldFilter.Entity = null;
						previousValue.SphBrightFieldEngDef = null;
					}
					this._SphBrightFieldFilter.Entity = value;
					if ((value != null))
					{
						value.SphBrightFieldEngDef = this;
						this._SphBrightFieldFilterID = value.SphBrightFieldFilterID;
					}
					else
					{
						this._SphBrightFieldFilterID = default(Nullable<int>);
					}
					this.SendPropertyChanged("SphBrightFieldFilters");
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
