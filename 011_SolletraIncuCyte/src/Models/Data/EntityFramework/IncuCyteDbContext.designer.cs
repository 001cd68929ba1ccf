#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="SubPopProcDefs")]
	public class SubPopProcDef : Interfaces.IJobTypeProcDef, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _ProcDefID;
		private float _ObjectSize_um;
		private float _SmoothingStrength;
		private float _ObjectThreshold;
		private float _EdgeSensitivity;
		private int _AdjustSize;
		private int _SubPopObjectFilterID;
		private EntityRef<ProcDef> _ProcDef;
		private EntityRef<SubPopObjectFilters> _SubPopObjectFilters;
		public bool HasHistograms{get{return false;}}
		public bool AnalyzesColor1WithBackSub {get{return this.Color1On;}}
		public bool AnalyzesColor2WithBackSub {get{return this.Color2On;}}
		public bool AnalyzesColor3WithBackSub {get{return this.Color3On;}}
		public int ExpectedImageHistogramsPerTask{get{return (this.Color1On ? 1 : 0) + (this.Color2On ? 1 : 0) + (this.Color3On ? 1 : 0);}}
		public bool PhaseOn{get{return true;}}
		public int? PhaseEngDefID{get{return null;}}
		public bool Color1On{get{var procDef = this.ProcDef;return procDef != null && procDef.Color1EngDefID.HasValue;}}
		public bool Color2On{get{var procDef = this.ProcDef;return procDef != null && procDef.Color2EngDefID.HasValue;}}
		public bool Color3On{get{var procDef = this.ProcDef;return procDef != null && procDef.Color3EngDefID.HasValue;}}
		public int? Color1EngDefID { get { return this.ProcDef?.Color1EngDefID; } }
		public int? Color2EngDefID { get { return this.ProcDef?.Color2EngDefID; } }
		public int? Color3EngDefID { get { return this.ProcDef?.Color3EngDefID; } }
		public ColorEngDef Color1EngDef { get { return this.ProcDef?.Color1EngDef; } }
		public ColorEngDef Color2EngDef { get { return this.ProcDef?.Color2EngDef; } }
		public ColorEngDef Color3EngDef { get { return this.ProcDef?.Color3EngDef; } }
		public IEnumerable<int?> ColorEngDefIDs { get { return this.ProcDef?.ColorEngDefIDs; } }
		
		public Domain.Analysis.ProcDefs.ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
		{
			return icDbTypeConverter.ConvertSubPopProcDef(this);
		}
		
		public void PopulateFromState(
			Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ProcDefState procDefState,
			IncuCyteDbTypeConverter icDbTypeConverter,
			int? creatorUserId_PASS_NULL_FOR_UPDATE,
			int stackSetID,
			int phaseModelID_icdb,
			bool alysJobCopy)
		{
			var state = (Domain.Analysis.SubPopulation.NonAdherent.ProcDefs.SubPopProcDefState)procDefState;
			icDbTypeConverter.Apply(state, creatorUserId_PASS_NULL_FOR_UPDATE, stackSetID, this, alysJobCopy: alysJobCopy);
		}
		
		public SubPopProcDef()
		{
			this._ProcDef = default(EntityRef<ProcDef>);
			this._SubPopObjectFilters = default(EntityRef<SubPopObjectFilters>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefID", DbType="int NOT NULL", IsPrimaryKey=true)]
		public int ProcDefID
		{
			get
			{
				return this._ProcDefID;
			}
			set
			{
				if ((this._ProcDefID != value))
				{
					if (this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProcDefID = value;
					this.SendPropertyChanged("ProcDefID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectSize_um", DbType="real NOT NULL")]
		public float ObjectSize_um
		{
			get
			{
				return this._ObjectSize_um;
			}
			set
			{
				if ((this._ObjectSize_um != value))
				{
					this.SendPropertyChanging();
					this._ObjectSize_um = value;
					this.SendPropertyChanged("ObjectSize_um");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmoothingStrength", DbType="real NOT NULL")]
		public float SmoothingStrength
		{
			get
			{
				return this._SmoothingStrength;
			}
			set
			{
				if ((this._SmoothingStrength != value))
				{
					this.SendPropertyChanging();
					this._SmoothingStrength = value;
					this.SendPropertyChanged("SmoothingStrength");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectThreshold", DbType="real NOT NULL")]
		public float ObjectThreshold
		{
			get
			{
				return this._ObjectThreshold;
			}
			set
			{
				if ((this._ObjectThreshold != value))
				{
					this.SendPropertyChanging();
					this._ObjectThreshold = value;
					this.SendPropertyChanged("ObjectThreshold");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EdgeSensitivity", DbType="real NOT NULL")]
		public float EdgeSensitivity
		{
			get
			{
				return this._EdgeSensitivity;
			}
			set
			{
				if ((this._EdgeSensitivity != value))
				{
					this.SendPropertyChanging();
					this._EdgeSensitivity = value;
					this.SendPropertyChanged("EdgeSensitivity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdjustSize", DbType="int NOT NULL")]
		public int AdjustSize
		{
			get
			{
				return this._AdjustSize;
			}
			set
			{
				if ((this._AdjustSize != value))
				{
					this.SendPropertyChanging();
					this._AdjustSize = value;
					this.SendPropertyChanged("AdjustSize");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubPopObjectFilterID", DbType="int NOT NULL")]
		public int SubPopObjectFilterID
		{
			get
			{
				return this._SubPopObjectFilterID;
			}
			set
			{
				if ((this._SubPopObjectFilterID != value))
				{
					if (this._SubPopObjectFilters.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SubPopObjectFilterID = value;
					this.SendPropertyChanged("SubPopObjectFilterID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDef_SubPopProcDef", Storage="_ProcDef", ThisKey="ProcDefID", OtherKey="ProcDefID", IsForeignKey=true)]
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
						previousValue.SubPopProcDefs = null;
					}
					this._ProcDef.Entity = value;
					if ((value != null))
					{
						value.SubPopProcDefs = this;
						this._ProcDefID = value.ProcDefID;
					}
					else
					{
						this._ProcDefID = default(int);
					}
					this.SendPropertyChanged("ProcDef");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SubPopObjectFilters_SubPopProcDef", Storage="_SubPopObjectFilters", ThisKey="SubPopObjectFilterID", OtherKey="SubPopObjectFilterID", IsForeignKey=true)]
		public SubPopObjectFilters SubPopObjectFilters
		{
			get
			{
				return this._SubPopObjectFilters.Entity;
			}
			set
			{
				SubPopObjectFilters previousValue = this._SubPopObjectFilters.Entity;
				if (((previousValue != value) 
							|| (this._SubPopObjectFilters.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SubPopObjectFilters.Entity = null;
						previousValue.SubPopProcDefs.Remove(this);
					}
					this._SubPopObjectFilters.Entity = value;
					if ((value != null))
					{
						value.SubPopProcDefs.Add(this);
						this._SubPopObjectFilterID = value.SubPopObjectFilterID;
					}
					else
					{
						this._SubPopObjectFilterID = default(int);
					}
					this.SendPropertyChanged("SubPopObjectFilters");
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

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="BaVersions")]
	public class SubPopVersion : Domain.Jobs.IJobVersionMutable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _CountingVersionID;
		private string _Name;
		public int ID { get { return this.SubPopVersionID; } set { this.SubPopVersionID = value; } }
		public SubPopVersion()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="BaVersionID", Storage="_CountingVersionID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int SubPopVersionID
		{
			get
			{
				return this._CountingVersionID;
			}
			set
			{
				if ((this._CountingVersionID != value))
				{
					this.SendPropertyChanging();
					this._CountingVersionID = value;
					this.SendPropertyChanged("SubPopVersionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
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

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Cubes")]
	public class Cube : IncuCyteDbEntityBase, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _CubeID;
		private string _Name;
		private string _PartNumber;
		private int _PhaseLamphouseID;
		private EntitySet<ScheduleOpticsConfig> _ScheduleOpticsConfigs;
		private EntitySet<ProcDefImageStackSet> _ProcDefImageStackSets;
		private EntitySet<OpticsCalTest> _OpticsCalTests;
		private EntitySet<FLRCalTest> _FLRCalTests;
		private EntitySet<ScanOpticsConfig> _ScanOpticsConfigs;
		private EntitySet<ProcDef> _ProcDefs;
		private EntitySet<FocusOffset> _FocusOffsets;
		private EntitySet<CubeAcquisitionTypes> _CubeAcquisitionTypes;
		private EntitySet<CubeCubeColor> _CubeCubeColors;
		
		private EntityRef<PhaseLamphouse> _PhaseLamphouse;
		#region CubeCubeColor - cube color helpers
		public CubeCubeColor GetCubeCubeColor(Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode position)
		{
			var positionID = position.ToValue();
			return this.CubeCubeColors.Where(x => x.ColorChannelTypeID == positionID).FirstOrDefault();
		} // GetCubeCubeColor
		public CubeColor GetCubeColor(Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode position) { return this.GetCubeCubeColor(position)?.CubeColor; }
		public int? GetCubeColorID(Domain.Images.ColorImages.ChannelTypes.ColorChannelTypeCode position) { return this.GetCubeColor(position)?.CubeColorID; }
		public CubeCubeColor CubeCubeColor1 { get { return this.GetCubeCubeColor(ColorChannelTypeC1); } }
		public CubeColor CubeColor1 { get { return this.GetCubeColor(ColorChannelTypeC1); } }
		public int? CubeColor1ID { get { return this.GetCubeColorID(ColorChannelTypeC1); } }
		public CubeCubeColor CubeCubeColor2 { get { return this.GetCubeCubeColor(ColorChannelTypeC2); } }
		public CubeColor CubeColor2 { get { return this.GetCubeColor(ColorChannelTypeC2); } }
		public int? CubeColor2ID { get { return this.GetCubeColorID(ColorChannelTypeC2); } }
		public CubeCubeColor CubeCubeColor3 { get { return this.GetCubeCubeColor(ColorChannelTypeC3); } }
		public CubeColor CubeColor3 { get { return this.GetCubeColor(ColorChannelTypeC3); } }
		public int? CubeColor3ID { get { return this.GetCubeColorID(ColorChannelTypeC3); } }
		public bool HasColor { get { return this.CubeColor1ID.HasValue || this.CubeColor2ID.HasValue || this.CubeColor3ID.HasValue; } }
		public bool HasColor1 { get { return this.CubeColor1ID.HasValue; } }
		public bool HasColor2 { get { return this.CubeColor2ID.HasValue; } }
		public bool HasColor3 { get { return this.CubeColor3ID.HasValue; } }
		#endregion
		
		public Cube()
		{
			this._ScheduleOpticsConfigs = new EntitySet<ScheduleOpticsConfig>(new Action<ScheduleOpticsConfig>(this.attach_ScheduleOpticsConfigs), new Action<ScheduleOpticsConfig>(this.detach_ScheduleOpticsConfigs));
			this._ProcDefImageStackSets = new EntitySet<ProcDefImageStackSet>(new Action<ProcDefImageStackSet>(this.attach_ProcDefImageStackSets), new Action<ProcDefImageStackSet>(this.detach_ProcDefImageStackSets));
			this._OpticsCalTests = new EntitySet<OpticsCalTest>(new Action<OpticsCalTest>(this.attach_OpticsCalTests), new Action<OpticsCalTest>(this.detach_OpticsCalTests));
			this._FLRCalTests = new EntitySet<FLRCalTest>(new Action<FLRCalTest>(this.attach_FLRCalTests), new Action<FLRCalTest>(this.detach_FLRCalTests));
			this._ScanOpticsConfigs = new EntitySet<ScanOpticsConfig>(new Action<ScanOpticsConfig>(this.attach_ScanOpticsConfigs), new Action<ScanOpticsConfig>(this.detach_ScanOpticsConfigs));
			this._ProcDefs = new EntitySet<ProcDef>(new Action<ProcDef>(this.attach_ProcDefs), new Action<ProcDef>(this.detach_ProcDefs));
			this._FocusOffsets = new EntitySet<FocusOffset>(new Action<FocusOffset>(this.attach_FocusOffsets), new Action<FocusOffset>(this.detach_FocusOffsets));
			this._CubeAcquisitionTypes = new EntitySet<CubeAcquisitionTypes>(new Action<CubeAcquisitionTypes>(this.attach_CubeAcquisitionTypes), new Action<CubeAcquisitionTypes>(this.detach_CubeAcquisitionTypes));
			this._CubeCubeColors = new EntitySet<CubeCubeColor>(new Action<CubeCubeColor>(this.attach_CubeCubeColors), new Action<CubeCubeColor>(this.detach_CubeCubeColors));
			this._PhaseLamphouse = default(EntityRef<PhaseLamphouse>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._CubeID = value;
					this.SendPropertyChanged("CubeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(30) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string PartNumber
		{
			get
			{
				return this._PartNumber;
			}
			set
			{
				if ((this._PartNumber != value))
				{
					this.SendPropertyChanging();
					this._PartNumber = value;
					this.SendPropertyChanged("PartNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhaseLamphouseID", DbType="Int NOT NULL")]
		public int PhaseLamphouseID
		{
			get
			{
				return this._PhaseLamphouseID;
			}
			set
			{
				if ((this._PhaseLamphouseID != value))
				{
					if (this._PhaseLamphouse.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseLamphouseID = value;
					this.SendPropertyChanged("PhaseLamphouseID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ScheduleOpticsConfig", Storage="_ScheduleOpticsConfigs", ThisKey="CubeID", OtherKey="CubeID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ProcDefImageStackSet", Storage="_ProcDefImageStackSets", ThisKey="CubeID", OtherKey="CubeID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_OpticsCalTest", Storage="_OpticsCalTests", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<OpticsCalTest> OpticsCalTests
		{
			get
			{
				return this._OpticsCalTests;
			}
			set
			{
				this._OpticsCalTests.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_FLRCalTest", Storage="_FLRCalTests", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<FLRCalTest> FLRCalTests
		{
			get
			{
				return this._FLRCalTests;
			}
			set
			{
				this._FLRCalTests.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ScanOpticsConfig", Storage="_ScanOpticsConfigs", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<ScanOpticsConfig> ScanOpticsConfigs
		{
			get
			{
				return this._ScanOpticsConfigs;
			}
			set
			{
				this._ScanOpticsConfigs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ProcDef", Storage="_ProcDefs", ThisKey="CubeID", OtherKey="CubeID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_FocusOffset", Storage="_FocusOffsets", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<FocusOffset> FocusOffsets
		{
			get
			{
				return this._FocusOffsets;
			}
			set
			{
				this._FocusOffsets.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_CubeAcquisitionTypes", Storage="_CubeAcquisitionTypes", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<CubeAcquisitionTypes> CubeAcquisitionTypes
		{
			get
			{
				return this._CubeAcquisitionTypes;
			}
			set
			{
				this._CubeAcquisitionTypes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_CubeCubeColor", Storage="_CubeCubeColors", ThisKey="CubeID", OtherKey="CubeID")]
		public EntitySet<CubeCubeColor> CubeCubeColors
		{
			get
			{
				return this._CubeCubeColors;
			}
			set
			{
				this._CubeCubeColors.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PhaseLamphouse_Cube", Storage="_PhaseLamphouse", ThisKey="PhaseLamphouseID", OtherKey="PhaseLamphouseID", IsForeignKey=true)]
		public PhaseLamphouse PhaseLamphouse
		{
			get
			{
				return this._PhaseLamphouse.Entity;
			}
			set
			{
				PhaseLamphouse previousValue = this._PhaseLamphouse.Entity;
				if (((previousValue != value) 
							|| (this._PhaseLamphouse.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhaseLamphouse.Entity = null;
						previousValue.Cubes.Remove(this);
					}
					this._PhaseLamphouse.Entity = value;
					if ((value != null))
					{
						value.Cubes.Add(this);
						this._PhaseLamphouseID = value.PhaseLamphouseID;
					}
					else
					{
						this._PhaseLamphouseID = default(int);
					}
					this.SendPropertyChanged("PhaseLamphouse");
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

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private void attach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_ProcDefImageStackSets(ProcDefImageStackSet entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_ProcDefImageStackSets(ProcDefImageStackSet entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_ScanOpticsConfigs(ScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_ScanOpticsConfigs(ScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_ProcDefs(ProcDef entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_ProcDefs(ProcDef entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_FocusOffsets(FocusOffset entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_FocusOffsets(FocusOffset entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_CubeAcquisitionTypes(CubeAcquisitionTypes entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_CubeAcquisitionTypes(CubeAcquisitionTypes entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
		
		private void attach_CubeCubeColors(CubeCubeColor entity)
		{
			this.SendPropertyChanging();
			entity.Cube = this;
		}
		
		private void detach_CubeCubeColors(CubeCubeColor entity)
		{
			this.SendPropertyChanging();
			entity.Cube = null;
		}
	}
}
#pragma warning restore 1591
