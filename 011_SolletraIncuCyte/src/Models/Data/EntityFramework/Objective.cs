/*
 * Maps rows of the Objectives table to a change-notifying object for LINQ to SQL. It holds scalar
 * columns, one-to-many collections of related rows joined on ObjectiveID, and a one-to-one link to
 * a CalTestImageInfo row keyed by that row's AcquisitionObjectiveID. Each scalar setter does
 * nothing when the value is unchanged; otherwise it raises PropertyChanging, stores the value and
 * raises PropertyChanged. Each collection is an EntitySet whose add and remove callbacks set or
 * clear the child's Objective reference, so the object graph stays linked in both directions. The
 * only state shared across instances is one static event-args object reused for every changing
 * notification.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// A DataContext that tracks this object listens to PropertyChanging, which is why every setter
	/// and callback raises it before any field is written.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Objectives")]
	public class Objective : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter; its empty property name tells a
		/// PropertyChanging listener that something on the object is about to change, but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key field; every association below uses ObjectiveID as this side's key.
		/// </summary>
		private int _ObjectiveID;
		
		private string _Name;
		
		private byte _ObjectiveMagnificationTypeID;
		
		private float _Magnification;
		
		private float _MagnificationFactor;
		
		private float _NumericalAperture;
		
		/// <summary>
		/// Held in a SmallInt column, so the value is limited to the short range of -32768 to
		/// 32767.
		/// </summary>
		private short _WorkingDistance_10um;
		
		private float _CorrectedFovHeightInMM;
		
		private float _CorrectedFovWidthInMM;
		
		private float _RelativeFocusOffset_um;
		
		/// <summary>
		/// Nullable so a NULL in the Int column reads back as no value; the field name differs from
		/// the ObjectiveInstalledPositionID property that exposes it.
		/// </summary>
		private System.Nullable<int> _ObjectiveInstalledPositionsID;
		
		private EntitySet<CubeColorObjectiveFlrCalTestPassCriteria> _CubeColorObjectiveFlrCalTestPassCriterias;
		
		private EntitySet<ScheduleOpticsConfig> _ScheduleOpticsConfigs;
		
		private EntitySet<Vessel> _Vessels;
		
		private EntitySet<OpticsCalTest> _OpticsCalTests;
		
		private EntitySet<FLRCalTest> _FLRCalTests;
		
		private EntitySet<SpatialCalTest> _SpatialCalTests;
		
		/// <summary>
		/// A single related row rather than a set; it starts empty and is filled either by loading
		/// or through the CalTestImageInfos setter.
		/// </summary>
		private EntityRef<CalTestImageInfo> _CalTestImageInfos;
		
		private EntitySet<ScanOpticsConfig> _ScanOpticsConfigs;
		
		private EntitySet<FocusOffset> _FocusOffsets;
		
		/// <summary>
		/// Each EntitySet is built with an attach and a detach callback, which the set invokes when
		/// an entity is added or removed, keeping the child's Objective reference in step with
		/// membership. The collection setters call Assign on these instances instead of replacing
		/// them, so the callbacks wired here stay in force.
		/// </summary>
		public Objective()
		{
			this._CubeColorObjectiveFlrCalTestPassCriterias = new EntitySet<CubeColorObjectiveFlrCalTestPassCriteria>(new Action<CubeColorObjectiveFlrCalTestPassCriteria>(this.attach_CubeColorObjectiveFlrCalTestPassCriterias), new Action<CubeColorObjectiveFlrCalTestPassCriteria>(this.detach_CubeColorObjectiveFlrCalTestPassCriterias));
			this._ScheduleOpticsConfigs = new EntitySet<ScheduleOpticsConfig>(new Action<ScheduleOpticsConfig>(this.attach_ScheduleOpticsConfigs), new Action<ScheduleOpticsConfig>(this.detach_ScheduleOpticsConfigs));
			this._Vessels = new EntitySet<Vessel>(new Action<Vessel>(this.attach_Vessels), new Action<Vessel>(this.detach_Vessels));
			this._OpticsCalTests = new EntitySet<OpticsCalTest>(new Action<OpticsCalTest>(this.attach_OpticsCalTests), new Action<OpticsCalTest>(this.detach_OpticsCalTests));
			this._FLRCalTests = new EntitySet<FLRCalTest>(new Action<FLRCalTest>(this.attach_FLRCalTests), new Action<FLRCalTest>(this.detach_FLRCalTests));
			this._SpatialCalTests = new EntitySet<SpatialCalTest>(new Action<SpatialCalTest>(this.attach_SpatialCalTests), new Action<SpatialCalTest>(this.detach_SpatialCalTests));
			// A default EntityRef has nothing loaded or assigned, which the CalTestImageInfos
			// setter tests.
			this._CalTestImageInfos = default(EntityRef<CalTestImageInfo>);
			this._ScanOpticsConfigs = new EntitySet<ScanOpticsConfig>(new Action<ScanOpticsConfig>(this.attach_ScanOpticsConfigs), new Action<ScanOpticsConfig>(this.detach_ScanOpticsConfigs));
			this._FocusOffsets = new EntitySet<FocusOffset>(new Action<FocusOffset>(this.attach_FocusOffsets), new Action<FocusOffset>(this.detach_FocusOffsets));
		}
		
		/// <summary>
		/// Storage names the private field, so values read from the database are written there
		/// directly without running the setter or raising events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ObjectiveID
		{
			get
			{
				return this._ObjectiveID;
			}
			set
			{
				// Assigning the current key again is a no-op; a real change raises changing before
				// the write and changed after it.
				if ((this._ObjectiveID != value))
				{
					this.SendPropertyChanging();
					this._ObjectiveID = value;
					this.SendPropertyChanged("ObjectiveID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				// String != compares text, so assigning an equal string held in a different
				// instance raises no events.
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveMagnificationTypeID", DbType="TinyInt NOT NULL")]
		public byte ObjectiveMagnificationTypeID
		{
			get
			{
				return this._ObjectiveMagnificationTypeID;
			}
			set
			{
				if ((this._ObjectiveMagnificationTypeID != value))
				{
					this.SendPropertyChanging();
					this._ObjectiveMagnificationTypeID = value;
					this.SendPropertyChanged("ObjectiveMagnificationTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Magnification", DbType="Real NOT NULL")]
		public float Magnification
		{
			get
			{
				return this._Magnification;
			}
			set
			{
				// For floats, storing NaN over an existing NaN still counts as a change because
				// NaN != NaN is true, so both events fire again.
				if ((this._Magnification != value))
				{
					this.SendPropertyChanging();
					this._Magnification = value;
					this.SendPropertyChanged("Magnification");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MagnificationFactor", DbType="Real NOT NULL")]
		public float MagnificationFactor
		{
			get
			{
				return this._MagnificationFactor;
			}
			set
			{
				if ((this._MagnificationFactor != value))
				{
					this.SendPropertyChanging();
					this._MagnificationFactor = value;
					this.SendPropertyChanged("MagnificationFactor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NumericalAperture", DbType="Real NOT NULL")]
		public float NumericalAperture
		{
			get
			{
				return this._NumericalAperture;
			}
			set
			{
				if ((this._NumericalAperture != value))
				{
					this.SendPropertyChanging();
					this._NumericalAperture = value;
					this.SendPropertyChanged("NumericalAperture");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkingDistance_10um", DbType="SmallInt NOT NULL")]
		public short WorkingDistance_10um
		{
			get
			{
				return this._WorkingDistance_10um;
			}
			set
			{
				if ((this._WorkingDistance_10um != value))
				{
					this.SendPropertyChanging();
					this._WorkingDistance_10um = value;
					this.SendPropertyChanged("WorkingDistance_10um");
				}
			}
		}
		
		/// <summary>
		/// With no Name given, the column name comes from the property, CorrectedFovHeight_mm,
		/// while Storage points at a differently named field. The changed event reports the
		/// property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorrectedFovHeightInMM", DbType="Real NOT NULL")]
		public float CorrectedFovHeight_mm
		{
			get
			{
				return this._CorrectedFovHeightInMM;
			}
			set
			{
				if ((this._CorrectedFovHeightInMM != value))
				{
					this.SendPropertyChanging();
					this._CorrectedFovHeightInMM = value;
					this.SendPropertyChanged("CorrectedFovHeight_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorrectedFovWidthInMM", DbType="Real NOT NULL")]
		public float CorrectedFovWidth_mm
		{
			get
			{
				return this._CorrectedFovWidthInMM;
			}
			set
			{
				if ((this._CorrectedFovWidthInMM != value))
				{
					this.SendPropertyChanging();
					this._CorrectedFovWidthInMM = value;
					this.SendPropertyChanged("CorrectedFovWidth_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelativeFocusOffset_um", DbType="Real NOT NULL")]
		public float RelativeFocusOffset_um
		{
			get
			{
				return this._RelativeFocusOffset_um;
			}
			set
			{
				if ((this._RelativeFocusOffset_um != value))
				{
					this.SendPropertyChanging();
					this._RelativeFocusOffset_um = value;
					this.SendPropertyChanged("RelativeFocusOffset_um");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ObjectiveInstalledPositionsID", DbType="Int")]
		public System.Nullable<int> ObjectiveInstalledPositionID
		{
			get
			{
				return this._ObjectiveInstalledPositionsID;
			}
			set
			{
				// Nullable comparison treats null to null as equal and raises nothing, but null to
				// 0 counts as a change.
				if ((this._ObjectiveInstalledPositionsID != value))
				{
					this.SendPropertyChanging();
					this._ObjectiveInstalledPositionsID = value;
					this.SendPropertyChanged("ObjectiveInstalledPositionID");
				}
			}
		}
		
		/// <summary>
		/// Related rows are those whose ObjectiveID equals this one. The setter copies the given
		/// items into the existing set with Assign instead of swapping the field, so the set keeps
		/// its callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_CubeColorObjectiveFlrCalTestPassCriteria", Storage="_CubeColorObjectiveFlrCalTestPassCriterias", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
		public EntitySet<CubeColorObjectiveFlrCalTestPassCriteria> CubeColorObjectiveFlrCalTestPassCriterias
		{
			get
			{
				return this._CubeColorObjectiveFlrCalTestPassCriterias;
			}
			set
			{
				this._CubeColorObjectiveFlrCalTestPassCriterias.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_ScheduleOpticsConfig", Storage="_ScheduleOpticsConfigs", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_Vessel", Storage="_Vessels", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
		public EntitySet<Vessel> Vessels
		{
			get
			{
				return this._Vessels;
			}
			set
			{
				this._Vessels.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_OpticsCalTest", Storage="_OpticsCalTests", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_FLRCalTest", Storage="_FLRCalTests", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_SpatialCalTest", Storage="_SpatialCalTests", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
		public EntitySet<SpatialCalTest> SpatialCalTests
		{
			get
			{
				return this._SpatialCalTests;
			}
			set
			{
				this._SpatialCalTests.Assign(value);
			}
		}
		
		/// <summary>
		/// IsUnique with IsForeignKey false means the key lives on the other row's
		/// AcquisitionObjectiveID. This setter therefore changes no ID field here, and at most one
		/// related row is expected.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_CalTestImageInfo", Storage="_CalTestImageInfos", ThisKey="ObjectiveID", OtherKey="AcquisitionObjectiveID", IsUnique=true, IsForeignKey=false)]
		public CalTestImageInfo CalTestImageInfos
		{
			get
			{
				return this._CalTestImageInfos.Entity;
			}
			set
			{
				CalTestImageInfo previousValue = this._CalTestImageInfos.Entity;
				// Proceeds when the reference changes or has never been loaded or assigned, so
				// assigning null on a new object still passes and raises both events.
				if (((previousValue != value) 
							|| (this._CalTestImageInfos.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing this side first means the stored reference already reads null
						// while the old row's Objective is being set to null.
						this._CalTestImageInfos.Entity = null;
						previousValue.Objective = null;
					}
					this._CalTestImageInfos.Entity = value;
					if ((value != null))
					{
						// Points the new row back at this objective so both ends of the one-to-one
						// link agree.
						value.Objective = this;
					}
					this.SendPropertyChanged("CalTestImageInfos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_ScanOpticsConfig", Storage="_ScanOpticsConfigs", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Objective_FocusOffset", Storage="_FocusOffsets", ThisKey="ObjectiveID", OtherKey="ObjectiveID")]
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared empty-name args; the null test skips the call when there are no
		/// subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds a new args object on each call, carrying the
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Invoked by the EntitySet when an item is added: raises PropertyChanging on this
		/// objective, then points the child's Objective here. Each collection below uses the same
		/// pattern.
		/// </summary>
		private void attach_CubeColorObjectiveFlrCalTestPassCriterias(CubeColorObjectiveFlrCalTestPassCriteria entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		/// <summary>
		/// Invoked on removal; the changing notification fires on this objective, not the child,
		/// before the child's Objective is cleared.
		/// </summary>
		private void detach_CubeColorObjectiveFlrCalTestPassCriterias(CubeColorObjectiveFlrCalTestPassCriteria entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_ScheduleOpticsConfigs(ScheduleOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_Vessels(Vessel entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_OpticsCalTests(OpticsCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_FLRCalTests(FLRCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_SpatialCalTests(SpatialCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_SpatialCalTests(SpatialCalTest entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_ScanOpticsConfigs(ScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		private void detach_ScanOpticsConfigs(ScanOpticsConfig entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
		
		private void attach_FocusOffsets(FocusOffset entity)
		{
			this.SendPropertyChanging();
			entity.Objective = this;
		}
		
		/// <summary>
		/// The last detach callback, for FocusOffsets, follows the same order: changing
		/// notification first, then the child's Objective is cleared.
		/// </summary>
		private void detach_FocusOffsets(FocusOffset entity)
		{
			this.SendPropertyChanging();
			entity.Objective = null;
		}
	}
}
