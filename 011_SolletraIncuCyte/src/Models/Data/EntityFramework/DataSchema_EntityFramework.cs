#pragma warning disable 1591

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// A row of ScanOpticsConfigs. It holds foreign keys to one Cube and one Objective, and it owns
	/// the Vessels and VesselScans collections whose items point back to it through their own
	/// ScanOpticsConfig reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ScanOpticsConfigs")]
	public class ScanOpticsConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared instance with an empty property name, reused for every PropertyChanging
		/// raise on this type. Listeners are told only that the object is about to change, not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ScanOpticsConfigID;
		
		private int _CubeID;
		
		private System.Nullable<System.DateTime> _CubeCreatedAt;
		
		private int _ObjectiveID;
		
		private string _CubeRevision;
		
		private EntitySet<Vessel> _Vessels;
		
		private EntitySet<VesselScan> _VesselScans;
		
		private EntityRef<Cube> _Cube;
		
		private EntityRef<Objective> _Objective;
		
		public ScanOpticsConfig()
		{
			// Each EntitySet is given attach and detach callbacks. Adding a Vessel or VesselScan
			// to these sets therefore also sets that item's ScanOpticsConfig to this object, and
			// removing it sets that reference to null.
			this._Vessels = new EntitySet<Vessel>(new Action<Vessel>(this.attach_Vessels), new Action<Vessel>(this.detach_Vessels));
			this._VesselScans = new EntitySet<VesselScan>(new Action<VesselScan>(this.attach_VesselScans), new Action<VesselScan>(this.detach_VesselScans));
			// A default EntityRef has neither a loaded nor an assigned value. Until Cube or
			// Objective is loaded or set, CubeID and ObjectiveID may still be written directly.
			this._Cube = default(EntityRef<Cube>);
			this._Objective = default(EntityRef<Objective>);
		}
		
		/// <summary>
		/// An identity column read back after insert because of AutoSync.OnInsert. On a new object
		/// it stays 0 until the insert has run.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScanOpticsConfigID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL  IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ScanOpticsConfigID
		{
			get
			{
				return this._ScanOpticsConfigID;
			}
			set
			{
				// This equality guard means assigning the current value raises no events, so the
				// tracker records no change.
				if ((this._ScanOpticsConfigID != value))
				{
					// The changing event must fire before the field write so a listener can still
					// read the old value. Writing first would hand it the new value as the
					// original.
					this.SendPropertyChanging();
					this._ScanOpticsConfigID = value;
					this.SendPropertyChanged("ScanOpticsConfigID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeID", DbType="Int NOT NULL")]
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
					// Once the Cube reference is loaded or assigned, the key belongs to that
					// reference. A direct write could make CubeID and Cube disagree, so it throws
					// ForeignKeyReferenceAlreadyHasValueException; change the Cube property
					// instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeCreatedAt", DbType="DateTime")]
		public System.Nullable<System.DateTime> CubeCreatedAt
		{
			get
			{
				return this._CubeCreatedAt;
			}
			set
			{
				// This is a lifted nullable comparison. Null to null counts as equal, while null
				// to any date, or one date to another, counts as a change.
				if ((this._CubeCreatedAt != value))
				{
					this.SendPropertyChanging();
					this._CubeCreatedAt = value;
					this.SendPropertyChanged("CubeCreatedAt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveID", DbType="Int NOT NULL")]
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
					// This follows the same rule as CubeID: after Objective is loaded or assigned,
					// ObjectiveID can only change through the Objective property.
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
		
		/// <summary>
		/// The seven-character limit and NOT NULL live only in the mapping. The setter accepts null
		/// and strings of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeRevision", DbType="NVarChar(7) NOT NULL", CanBeNull=false)]
		public string CubeRevision
		{
			get
			{
				return this._CubeRevision;
			}
			set
			{
				if ((this._CubeRevision != value))
				{
					this.SendPropertyChanging();
					this._CubeRevision = value;
					this.SendPropertyChanged("CubeRevision");
				}
			}
		}
		
		/// <summary>
		/// A one-to-many association: every Vessel whose ScanOpticsConfigID equals this object's
		/// key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanOpticsConfig_Vessel", Storage="_Vessels", ThisKey="ScanOpticsConfigID", OtherKey="ScanOpticsConfigID")]
		public EntitySet<Vessel> Vessels
		{
			get
			{
				return this._Vessels;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object. The
				// callbacks passed in the constructor therefore stay in effect.
				this._Vessels.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ScanOpticsConfig_VesselScan", Storage="_VesselScans", ThisKey="ScanOpticsConfigID", OtherKey="ScanOpticsConfigID")]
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
		
		/// <summary>
		/// IsForeignKey marks this side as the holder of the key. CubeID here is matched to
		/// Cube.CubeID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Cube_ScanOpticsConfig", Storage="_Cube", ThisKey="CubeID", OtherKey="CubeID", IsForeignKey=true)]
		public Cube Cube
		{
			get
			{
				return this._Cube.Entity;
			}
			set
			{
				Cube previousValue = this._Cube.Entity;
				// The second condition lets the setter run even when the value is unchanged, if
				// the reference was never loaded or assigned. For example, setting null on a new
				// object marks the reference assigned and sets CubeID to 0, after which CubeID can
				// no longer be written directly.
				if (((previousValue != value) 
							|| (this._Cube.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old Cube's collection is changed. If
						// that removal sets this property back to null, the nested call sees an
						// assigned null equal to the current value and returns without recursing.
						this._Cube.Entity = null;
						previousValue.ScanOpticsConfigs.Remove(this);
					}
					// The new Cube is stored before it is added to its collection. A nested set of
					// this property during Add then finds the same value already assigned and does
					// nothing.
					this._Cube.Entity = value;
					if ((value != null))
					{
						value.ScanOpticsConfigs.Add(this);
						// The key is written to the field, not through CubeID. The property's
						// guard would throw here because the reference has just been assigned.
						this._CubeID = value.CubeID;
					}
					else
					{
						// Clearing the reference resets the key to 0, which is the int default,
						// rather than leaving the old Cube's key behind.
						this._CubeID = default(int);
					}
					this.SendPropertyChanged("Cube");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_ScanOpticsConfig", Storage="_Objective", ThisKey="ObjectiveID", OtherKey="ObjectiveID", IsForeignKey=true)]
		public Objective Objective
		{
			get
			{
				return this._Objective.Entity;
			}
			set
			{
				// This is the same move-between-collections sequence as Cube, applied to the
				// Objective reference and ObjectiveID.
				Objective previousValue = this._Objective.Entity;
				if (((previousValue != value) 
							|| (this._Objective.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Objective.Entity = null;
						previousValue.ScanOpticsConfigs.Remove(this);
					}
					this._Objective.Entity = value;
					if ((value != null))
					{
						value.ScanOpticsConfigs.Add(this);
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when something is subscribed. Every setter in the class routes
		/// through here before changing state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call because it carries the property name that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the Vessels EntitySet when an item is added. It raises the changing event on
		/// this object and points the Vessel at this config.
		/// </summary>
		private void attach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.ScanOpticsConfig = this;
		}
		
		/// <summary>
		/// Called when a Vessel leaves the set. It clears the Vessel's reference to this config.
		/// </summary>
		private void detach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.ScanOpticsConfig = null;
		}
		
		/// <summary>
		/// Does for VesselScans what attach_Vessels does for Vessels.
		/// </summary>
		private void attach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.ScanOpticsConfig = this;
		}
		
		private void detach_VesselScans(VesselScan entity)
		{
			this.SendPropertyChanging();
			entity.ScanOpticsConfig = null;
		}
	}
	
	/// <summary>
	/// A row of ProcDefImageStackChips. OriginX and OriginY give a corner position, Width_pixels
	/// and Height_pixels give a size, and at most one ProcDefImageStack is linked to it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ProcDefImageStackChips")]
	public class ProcDefImageStackChip : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProcDefImageStackChipID;
		
		private int _OriginX;
		
		private int _OriginY;
		
		/// <summary>
		/// Stored as SmallInt, so the width and the height below are each limited to the short
		/// range, at most 32767.
		/// </summary>
		private short _Width_pixels;
		
		private short _Height_pixels;
		
		/// <summary>
		/// Despite the plural name, this holds a single reference, matching IsUnique on the
		/// association below.
		/// </summary>
		private EntityRef<ProcDefImageStack> _ProcDefImageStacks;
		
		public ProcDefImageStackChip()
		{
			this._ProcDefImageStacks = default(EntityRef<ProcDefImageStack>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcDefImageStackChipID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProcDefImageStackChipID
		{
			get
			{
				return this._ProcDefImageStackChipID;
			}
			set
			{
				if ((this._ProcDefImageStackChipID != value))
				{
					this.SendPropertyChanging();
					this._ProcDefImageStackChipID = value;
					this.SendPropertyChanged("ProcDefImageStackChipID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginX", DbType="Int NOT NULL")]
		public int OriginX
		{
			get
			{
				return this._OriginX;
			}
			set
			{
				if ((this._OriginX != value))
				{
					this.SendPropertyChanging();
					this._OriginX = value;
					this.SendPropertyChanged("OriginX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginY", DbType="Int NOT NULL")]
		public int OriginY
		{
			get
			{
				return this._OriginY;
			}
			set
			{
				if ((this._OriginY != value))
				{
					this.SendPropertyChanging();
					this._OriginY = value;
					this.SendPropertyChanged("OriginY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Width_pixels", DbType="SmallInt NOT NULL")]
		public short Width_pixels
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Height_pixels", DbType="SmallInt NOT NULL")]
		public short Height_pixels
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
		
		/// <summary>
		/// The key is on the other side. This chip's own primary key is matched to
		/// ProcDefImageStack.ProcDefImageStackChipID, so the setter below changes no local key
		/// field.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProcDefImageStackChip_ProcDefImageStack", Storage="_ProcDefImageStacks", ThisKey="ProcDefImageStackChipID", OtherKey="ProcDefImageStackChipID", IsUnique=true, IsForeignKey=false)]
		public ProcDefImageStack ProcDefImageStacks
		{
			get
			{
				return this._ProcDefImageStacks.Entity;
			}
			set
			{
				ProcDefImageStack previousValue = this._ProcDefImageStacks.Entity;
				// This uses the same condition as the other reference setters: run on a real
				// change, or on the first assignment even if the value is equal.
				if (((previousValue != value) 
							|| (this._ProcDefImageStacks.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ProcDefImageStacks.Entity = null;
						// Detaches the old stack by clearing its ChipInfo, after this side has
						// already dropped it.
						previousValue.ChipInfo = null;
					}
					this._ProcDefImageStacks.Entity = value;
					if ((value != null))
					{
						// Points the new stack's ChipInfo at this chip so both ends of the
						// one-to-one link agree.
						value.ChipInfo = this;
					}
					this.SendPropertyChanged("ProcDefImageStacks");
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
	
	/// <summary>
	/// A row of PhaseModels. It holds scalar settings and owns four child collections: Means,
	/// Covariances, Weights and PhaseEngDefs. Each of these is matched on PhaseModelID and kept in
	/// step through attach and detach callbacks.
	/// </summary>
	[Table(Name="PhaseModels")]
	public class PhaseModel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// These are two fields on one line: the primary key and TrainerVersionAtSave.
		/// </summary>
		private int _PhaseModelID; private int _TrainerVersionAtSave;
		private int _PhaseModelTypeID;
		private int _ClusterCount;
		private int _DimensionCount;
		private int _ProcessingKeepoutBiased_pixels;
		private EntitySet<PhaseModelMean> _PhaseModelMeans;
		private EntitySet<PhaseModelCovariance> _PhaseModelCovariances;
		private EntitySet<PhaseModelWeight> _PhaseModelWeights;
		private EntitySet<PhaseEngDef> _PhaseEngDefs;
		
		public PhaseModel()
		{
			// As in ScanOpticsConfig, each set's callbacks set or clear the child's PhaseModel
			// reference, so adding to a set and setting the child's reference reach the same
			// state.
			_PhaseModelMeans = new EntitySet<PhaseModelMean>(new Action<PhaseModelMean>(this.attach_PhaseModelMeans), new Action<PhaseModelMean>(this.detach_PhaseModelMeans));
			_PhaseModelCovariances = new EntitySet<PhaseModelCovariance>(new Action<PhaseModelCovariance>(this.attach_PhaseModelCovariances), new Action<PhaseModelCovariance>(this.detach_PhaseModelCovariances));
			_PhaseModelWeights = new EntitySet<PhaseModelWeight>(new Action<PhaseModelWeight>(this.attach_PhaseModelWeights), new Action<PhaseModelWeight>(this.detach_PhaseModelWeights));
			_PhaseEngDefs = new EntitySet<PhaseEngDef>(new Action<PhaseEngDef>(this.attach_PhaseEngDefs), new Action<PhaseEngDef>(this.detach_PhaseEngDefs));
		}
		
		/// <summary>
		/// A database-generated key read back on insert. Children copy whatever value it has when
		/// their PhaseModel reference is assigned.
		/// </summary>
		[Column(Storage="_PhaseModelID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseModelID
		{
			get
			{
				return this._PhaseModelID;
			}
			set
			{
				if ((this._PhaseModelID != value))
				{
					SendPropertyChanging();
					this._PhaseModelID = value;
					SendPropertyChanged("PhaseModelID");
				}
			}
		}
		
		[Column(Storage="_TrainerVersionAtSave", DbType="int NOT NULL")]
		public int TrainerVersionAtSave
		{
			get
			{
				return this._TrainerVersionAtSave;
			}
			set
			{
				if (this._TrainerVersionAtSave!= value)
				{
					this.SendPropertyChanging();
					this._TrainerVersionAtSave = value;
					this.SendPropertyChanged("TrainerVersionAtSave");
				}
			}
		}

		[Column(Storage="_PhaseModelTypeID", DbType="int NOT NULL")]
		public int PhaseModelTypeID
		{
			get
			{
				return this._PhaseModelTypeID;
			}
			set
			{
				if ((this._PhaseModelTypeID != value))
				{
					this.SendPropertyChanging();
					this._PhaseModelTypeID = value;
					this.SendPropertyChanged("PhaseModelTypeID");
				}
			}
		}
		
		[Column(Storage="_ClusterCount", DbType="int NOT NULL")]
		public int ClusterCount
		{
			get
			{
				return this._ClusterCount;
			}
			set
			{
				if ((this._ClusterCount != value))
				{
					this.SendPropertyChanging();
					this._ClusterCount = value;
					this.SendPropertyChanged("ClusterCount");
				}
			}
		}
		
		[Column(Storage="_DimensionCount", DbType="int NOT NULL")]
		public int DimensionCount
		{
			get
			{
				return this._DimensionCount;
			}
			set
			{
				if ((this._DimensionCount != value))
				{
					this.SendPropertyChanging();
					this._DimensionCount = value;
					this.SendPropertyChanged("DimensionCount");
				}
			}
		}
		
		[Column(Storage="_ProcessingKeepoutBiased_pixels", DbType="int NOT NULL")]
		public int ProcessingKeepoutBiased_pixels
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
					this.SendPropertyChanged("ProcessingKeepoutBiased_pixels");
				}
			}
		}
		
		/// <summary>
		/// Children call Means.Add and Means.Remove from their own PhaseModel setters. Renaming
		/// this property means changing PhaseModelMean as well; the same holds for Covariances and
		/// Weights.
		/// </summary>
		[Association(Name="PhaseModel_PhaseModelMean", Storage="_PhaseModelMeans", ThisKey="PhaseModelID", OtherKey="PhaseModelID")]
		public EntitySet<PhaseModelMean> Means
		{
			get
			{
				return this._PhaseModelMeans;
			}
			set
			{
				this._PhaseModelMeans.Assign(value);
			}			
		}
		
		[Association(Name="PhaseModel_PhaseModelCovariance", Storage="_PhaseModelCovariances", ThisKey="PhaseModelID", OtherKey="PhaseModelID")]
		public EntitySet<PhaseModelCovariance> Covariances
		{
			get
			{
				return this._PhaseModelCovariances;
			}
			set
			{
				// Assign keeps the existing set and its callbacks and only swaps the contents.
				this._PhaseModelCovariances.Assign(value);
			}
		}
		
		[Association(Name="PhaseModel_PhaseModelWeight", Storage="_PhaseModelWeights", ThisKey="PhaseModelID", OtherKey="PhaseModelID")]
		public EntitySet<PhaseModelWeight> Weights
		{
			get
			{
				return this._PhaseModelWeights;
			}
			set
			{
				this._PhaseModelWeights.Assign(value);
			}
		}
		
		[Association(Name="PhaseModel_PhaseEngDef", Storage="_PhaseEngDefs", ThisKey="PhaseModelID", OtherKey="PhaseModelID")]
		public EntitySet<PhaseEngDef> PhaseEngDefs
		{
			get
			{
				return this._PhaseEngDefs;
			}
			set
			{
				this._PhaseEngDefs.Assign(value);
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
		/// Runs when a mean is added to Means. It raises the changing event and sets the mean's
		/// PhaseModel, whose setter then finds itself already in this set.
		/// </summary>
		private void attach_PhaseModelMeans(PhaseModelMean entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = this;
		}
		
		/// <summary>
		/// Runs when a mean is removed from Means. Clearing the mean's PhaseModel also resets its
		/// PhaseModelID to 0.
		/// </summary>
		private void detach_PhaseModelMeans(PhaseModelMean entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = null;
		}
		
		/// <summary>
		/// Does for Covariances what attach_PhaseModelMeans does for Means.
		/// </summary>
		private void attach_PhaseModelCovariances(PhaseModelCovariance entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = this;
		}
		
		private void detach_PhaseModelCovariances(PhaseModelCovariance entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = null;
		}
		
		/// <summary>
		/// Does for Weights what attach_PhaseModelMeans does for Means.
		/// </summary>
		private void attach_PhaseModelWeights(PhaseModelWeight entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = this;
		}
		
		private void detach_PhaseModelWeights(PhaseModelWeight entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = null;
		}
		
		/// <summary>
		/// Does for PhaseEngDefs what attach_PhaseModelMeans does for Means, by setting each item's
		/// PhaseModel reference.
		/// </summary>
		private void attach_PhaseEngDefs(PhaseEngDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = this;
		}
		
		private void detach_PhaseEngDefs(PhaseEngDef entity)
		{
			this.SendPropertyChanging();
			entity.PhaseModel = null;
		}
	}
	
	/// <summary>
	/// A row of PhaseModelMeans. It holds one double Value at position Index0 and belongs to one
	/// PhaseModel through PhaseModelID.
	/// </summary>
	[Table(Name="PhaseModelMeans")]
	public class PhaseModelMean : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhaseModelMeanID;
		
		private int _PhaseModelID;
		
		private int _Index0;
		
		private double _Value;
		
		private EntityRef<PhaseModel> _PhaseModel;
		
		public PhaseModelMean()
		{
			this._PhaseModel = default(EntityRef<PhaseModel>);
		}
		
		/// <summary>
		/// The database column is named PhaseModelMeansID, while the property and field use the
		/// singular name.
		/// </summary>
		[Column(Name="PhaseModelMeansID", Storage="_PhaseModelMeanID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseModelMeanID
		{
			get
			{
				return this._PhaseModelMeanID;
			}
			set
			{
				if ((this._PhaseModelMeanID != value))
				{
					this.SendPropertyChanging();
					this._PhaseModelMeanID = value;
					this.SendPropertyChanged("PhaseModelMeanID");
				}
			}
		}
		
		[Column(Storage="_PhaseModelID", DbType="int NOT NULL")]
		public int PhaseModelID
		{
			get
			{
				return this._PhaseModelID;
			}
			set
			{
				if ((this._PhaseModelID != value))
				{
					// After PhaseModel is loaded or assigned, the key can only change through that
					// reference; a direct write throws.
					if (this._PhaseModel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseModelID = value;
					this.SendPropertyChanged("PhaseModelID");
				}
			}
		}
		
		[Column(Storage="_Index0", DbType="int  NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				if ((this._Index0 != value))
				{
					this.SendPropertyChanging();
					this._Index0 = value;
					this.SendPropertyChanged("Index0");
				}
			}
		}
		
		/// <summary>
		/// SQL float without a size is 64-bit, matching double.
		/// </summary>
		[Column(Storage="_Value", DbType="float NOT NULL")]
		public double Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				// NaN never equals itself, so assigning NaN over a NaN Value still raises both
				// events each time.
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[Association(Name="PhaseModel_PhaseModelMean", Storage="_PhaseModel", ThisKey="PhaseModelID", OtherKey="PhaseModelID", IsForeignKey=true)]
		public PhaseModel PhaseModel
		{
			get
			{
				return this._PhaseModel.Entity;
			}
			set
			{
				PhaseModel previousValue = this._PhaseModel.Entity;
				// Trace for a new mean and a model M: the reference is not yet assigned, so the
				// block runs. The previous value is null, so nothing is removed. Entity is set to
				// M, and M.Means.Add runs attach_PhaseModelMeans. That sets this.PhaseModel = M
				// again, which sees an equal, assigned value and returns. PhaseModelID is then
				// copied from M.
				if (((previousValue != value) 
							|| (this._PhaseModel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first makes the nested PhaseModel = null from
						// detach_PhaseModelMeans find an assigned null equal to the current value
						// and return.
						this._PhaseModel.Entity = null;
						previousValue.Means.Remove(this);
					}
					this._PhaseModel.Entity = value;
					if ((value != null))
					{
						value.Means.Add(this);
						// Writes the field directly, because the PhaseModelID property would throw
						// now that the reference is assigned.
						this._PhaseModelID = value.PhaseModelID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._PhaseModelID = default(int);
					}
					this.SendPropertyChanged("PhaseModel");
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
	
	/// <summary>
	/// A row of PhaseModelCovariances, holding one double Value at position Index0 under a
	/// PhaseModel. It works like PhaseModelMean but uses the model's Covariances set.
	/// </summary>
	[Table(Name="PhaseModelCovariances")]
	public class PhaseModelCovariance : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhaseModelCovarianceID;
		
		private int _PhaseModelID;
		
		private int _Index0;
		
		private double _Value;
		
		private EntityRef<PhaseModel> _PhaseModel;
		
		public PhaseModelCovariance()
		{
			this._PhaseModel = default(EntityRef<PhaseModel>);
		}
		
		/// <summary>
		/// Maps to the column PhaseModelCovariancesID, which differs from the property name.
		/// </summary>
		[Column(Name="PhaseModelCovariancesID", Storage="_PhaseModelCovarianceID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseModelCovarianceID
		{
			get
			{
				return this._PhaseModelCovarianceID;
			}
			set
			{
				if ((this._PhaseModelCovarianceID != value))
				{
					this.SendPropertyChanging();
					this._PhaseModelCovarianceID = value;
					this.SendPropertyChanged("PhaseModelCovarianceID");
				}
			}
		}
		
		[Column(Storage="_PhaseModelID", DbType="int NOT NULL")]
		public int PhaseModelID
		{
			get
			{
				return this._PhaseModelID;
			}
			set
			{
				if ((this._PhaseModelID != value))
				{
					// The key is locked once the PhaseModel reference is loaded or assigned;
					// change that reference instead.
					if (this._PhaseModel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseModelID = value;
					this.SendPropertyChanged("PhaseModelID");
				}
			}
		}
		
		[Column(Storage="_Index0", DbType="int NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				if ((this._Index0 != value))
				{
					this.SendPropertyChanging();
					this._Index0 = value;
					this.SendPropertyChanged("Index0");
				}
			}
		}
		
		[Column(Storage="_Value", DbType="float NOT NULL")]
		public double Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[Association(Name="PhaseModel_PhaseModelCovariance", Storage="_PhaseModel", ThisKey="PhaseModelID", OtherKey="PhaseModelID", IsForeignKey=true)]
		public PhaseModel PhaseModel
		{
			get
			{
				return this._PhaseModel.Entity;
			}
			set
			{
				PhaseModel previousValue = this._PhaseModel.Entity;
				// This is the same sequence as PhaseModelMean. Covariances.Add runs
				// attach_PhaseModelCovariances, whose nested set is a no-op because Entity is
				// already the new model.
				if (((previousValue != value) 
							|| (this._PhaseModel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PhaseModel.Entity = null;
						previousValue.Covariances.Remove(this);
					}
					this._PhaseModel.Entity = value;
					if ((value != null))
					{
						value.Covariances.Add(this);
						// Assigned to the field, because the property guard would throw at this
						// point.
						this._PhaseModelID = value.PhaseModelID;
					}
					else
					{
						this._PhaseModelID = default(int);
					}
					this.SendPropertyChanged("PhaseModel");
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
	
	/// <summary>
	/// A row of PhaseModelWeights, holding one double Value at position Index0 under a PhaseModel.
	/// It works like PhaseModelMean but uses the model's Weights set.
	/// </summary>
	[Table(Name="PhaseModelWeights")]
	public class PhaseModelWeight : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhaseModelWeightID;
		
		private int _PhaseModelID;
		
		private int _Index0;
		
		private double _Value;
		
		private EntityRef<PhaseModel> _PhaseModel;
		
		public PhaseModelWeight()
		{
			this._PhaseModel = default(EntityRef<PhaseModel>);
		}
		
		/// <summary>
		/// Maps to the column PhaseModelWeightsID, which differs from the property name.
		/// </summary>
		[Column(Name="PhaseModelWeightsID", Storage="_PhaseModelWeightID", AutoSync=AutoSync.OnInsert, DbType="int NOT NULL", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhaseModelWeightID
		{
			get
			{
				return this._PhaseModelWeightID;
			}
			set
			{
				if ((this._PhaseModelWeightID != value))
				{
					this.SendPropertyChanging();
					this._PhaseModelWeightID = value;
					this.SendPropertyChanged("PhaseModelWeightID");
				}
			}
		}
		
		[Column(Storage="_PhaseModelID", DbType="int NOT NULL")]
		public int PhaseModelID
		{
			get
			{
				return this._PhaseModelID;
			}
			set
			{
				if ((this._PhaseModelID != value))
				{
					// After the reference is loaded or assigned, only the PhaseModel property may
					// change this key.
					if (this._PhaseModel.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PhaseModelID = value;
					this.SendPropertyChanged("PhaseModelID");
				}
			}
		}
		
		[Column(Storage="_Index0", DbType="int NOT NULL")]
		public int Index0
		{
			get
			{
				return this._Index0;
			}
			set
			{
				if ((this._Index0 != value))
				{
					this.SendPropertyChanging();
					this._Index0 = value;
					this.SendPropertyChanged("Index0");
				}
			}
		}
		
		[Column(Storage="_Value", DbType="float NOT NULL")]
		public double Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[Association(Name="PhaseModel_PhaseModelWeight", Storage="_PhaseModel", ThisKey="PhaseModelID", OtherKey="PhaseModelID", IsForeignKey=true)]
		public PhaseModel PhaseModel
		{
			get
			{
				return this._PhaseModel.Entity;
			}
			set
			{
				PhaseModel previousValue = this._PhaseModel.Entity;
				// This is the same sequence as PhaseModelMean. Weights.Add runs
				// attach_PhaseModelWeights, whose nested set of this property finds the value
				// already assigned and does nothing.
				if (((previousValue != value) 
							|| (this._PhaseModel.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Weights.Remove makes the nested null assignment from
						// detach_PhaseModelWeights a no-op.
						this._PhaseModel.Entity = null;
						previousValue.Weights.Remove(this);
					}
					this._PhaseModel.Entity = value;
					if ((value != null))
					{
						value.Weights.Add(this);
						// The key is copied from the model at assignment time, bypassing the
						// throwing property guard.
						this._PhaseModelID = value.PhaseModelID;
					}
					else
					{
						this._PhaseModelID = default(int);
					}
					this.SendPropertyChanged("PhaseModel");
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
