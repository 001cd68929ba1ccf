/*
 * Maps one row of the CubeColors table for LINQ to SQL. Its scalar columns cover wavelengths, LED
 * current and voltage bounds, passbands, acquisition times and signal levels, and its EntitySets
 * hold the rows in other tables that name this colour by key. Every scalar setter ignores
 * unchanged values; otherwise it raises PropertyChanging, stores the field and raises
 * PropertyChanged, which is how a DataContext and any bound view learn of edits. Each child set
 * has attach and detach callbacks that keep the child's back-reference pointing here. The one
 * foreign-key reference, CubeAcquisitionTypeColorExclusions, shares the CubeColorID column with
 * the primary key, so the key and that reference constrain each other.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.SqlServerCe;
    using System.Collections.Generic;
    using System.Data.Linq.SqlClient;
    using Environments = System.Environment;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using System.Xml.Linq;
    using System.Data.Common;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Newtonsoft.Json;
    
    
    /// <summary>
    /// LINQ to SQL reads the table name here and the Column and Association attributes below to
    /// build its SQL. No Column attribute gives a Name, so each property's name is taken as its
    /// column name. Implementing INotifyPropertyChanging lets a DataContext record an original
    /// value only when a PropertyChanging event arrives, instead of copying every loaded entity up
    /// front.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="CubeColors")]
    public class CubeColor : INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IHaveNameGetter
    {
        
        /// <summary>
        /// One instance serves every PropertyChanging event. Its empty property name tells
        /// listeners only that something on this object is about to change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Backing field for the primary key, which is also the key the
        /// CubeAcquisitionTypeColorExclusions reference joins on. That reference's setter writes
        /// this field directly and bypasses the CubeColorID setter.
        /// </summary>
        private int _CubeColorID;
        
        private short _ExcitationWavelength_nm;
        
        private short _EmissionWavelength_nm;
        
        private short _LedExcitationSettlingTime_10ms;
        
        private float _LedExcitationCurrentMin_a;
        
        private float _LedExcitationCurrentRecommended_a;
        
        private float _LedExcitationCurrentMax_a;
        
        private float _LedHealthyExcitationVoltageMin_v;
        
        private float _LedHealthyExcitationVoltageMax_v;
        
        private string _Name;
        
        private int _PassbandLow_nm;
        
        private int _PassbandHigh_nm;
        
        private string _Units;
        
        private int _DefaultAcquisitionTime_ms;
        
        private int _MinAcquisitionTime_ms;
        
        private int _BackgroundLevel;
        
        private int _MaxSignal_cu;
        
        private int _MaxAcquisitionTime_ms;
        
        private int _TargetLevel_cu;
        
        private int _DisplayEmsissionWavelength_nm;
        
        private int _EmissionPassbandLow_nm;
        
        private int _EmissionPassbandHigh_nm;
        
        private EntitySet<CubeColorObjectiveFlrCalTestPassCriteria> _CubeColorObjectiveFlrCalTestPassCriterias;
        
        private EntitySet<AngProcDef> _AngProcDefs;
        
        /// <summary>
        /// Second set of AngProcDef rows, joined on the child's NucleusCubeColorID rather than
        /// CubeColorID. NtProcDef and ProcDefMetric use the same pairing of a plain set and a "1"
        /// set, each joined on a different child column.
        /// </summary>
        private EntitySet<AngProcDef> _AngProcDefs1;
        
        private EntitySet<NtProcDef> _NtProcDefs;
        
        private EntitySet<NtProcDef> _NtProcDefs1;
        
        private EntitySet<FocusOffset> _FocusOffsets;
        
        private EntitySet<ProcDefMetric> _ProcDefMetrics;
        
        private EntitySet<ProcDefMetric> _ProcDefMetrics1;
        
        private EntitySet<CubeCubeColor> _CubeCubeColors;
        
        /// <summary>
        /// Holds the single parent row reached through CubeColorID. Until it is loaded or assigned,
        /// HasLoadedOrAssignedValue stays false, which is what lets the CubeColorID setter run
        /// without throwing.
        /// </summary>
        private EntityRef<CubeAcquisitionTypeColorExclusions> _CubeAcquisitionTypeColorExclusions;

        /// <summary>
        /// Finds the link row for this colour in the given cube and converts its ColorChannelTypeID
        /// through ToColorChannelTypeCode. If no row matches, FirstOrDefault yields the default
        /// value of that ID's type, and that default is what gets converted, so an unknown cube
        /// does not throw here. If several rows match, only the first in the set's order counts.
        /// </summary>
        public ColorChannelTypeCode GetColorPositionCode(int cubeID)
        {
            // The filter runs in memory over the EntitySet, so the first enumeration may load
            // every CubeCubeColor row for this colour rather than querying one. Example: with rows
            // (CubeID 3, ColorChannelTypeID 1) and (CubeID 5, ColorChannelTypeID 2), cubeID 5
            // selects 2, which is then converted.
            return
                CubeCubeColors.Where(
                    x => x.CubeColorID == CubeColorID && 
                        x.CubeID == cubeID).Select(x => x.ColorChannelTypeID).FirstOrDefault().ToColorChannelTypeCode();
        }

	/// <summary>
	/// Creates every EntitySet with its callbacks before any data arrives. Later adds and removes,
	/// whether by a caller or by LINQ to SQL while materializing, then keep the children's
	/// back-references in step. These instances last for the object's lifetime, because the
	/// association setters copy into them rather than replacing them.
	/// </summary>
	public CubeColor()
        {
            this._CubeColorObjectiveFlrCalTestPassCriterias = new EntitySet<CubeColorObjectiveFlrCalTestPassCriteria>(new Action<CubeColorObjectiveFlrCalTestPassCriteria>(this.attach_CubeColorObjectiveFlrCalTestPassCriterias), new Action<CubeColorObjectiveFlrCalTestPassCriteria>(this.detach_CubeColorObjectiveFlrCalTestPassCriterias));
            this._AngProcDefs = new EntitySet<AngProcDef>(new Action<AngProcDef>(this.attach_AngProcDefs), new Action<AngProcDef>(this.detach_AngProcDefs));
            this._AngProcDefs1 = new EntitySet<AngProcDef>(new Action<AngProcDef>(this.attach_AngProcDefs1), new Action<AngProcDef>(this.detach_AngProcDefs1));
            this._NtProcDefs = new EntitySet<NtProcDef>(new Action<NtProcDef>(this.attach_NtProcDefs), new Action<NtProcDef>(this.detach_NtProcDefs));
            this._NtProcDefs1 = new EntitySet<NtProcDef>(new Action<NtProcDef>(this.attach_NtProcDefs1), new Action<NtProcDef>(this.detach_NtProcDefs1));
            this._FocusOffsets = new EntitySet<FocusOffset>(new Action<FocusOffset>(this.attach_FocusOffsets), new Action<FocusOffset>(this.detach_FocusOffsets));
            this._ProcDefMetrics = new EntitySet<ProcDefMetric>(new Action<ProcDefMetric>(this.attach_ProcDefMetrics), new Action<ProcDefMetric>(this.detach_ProcDefMetrics));
            this._ProcDefMetrics1 = new EntitySet<ProcDefMetric>(new Action<ProcDefMetric>(this.attach_ProcDefMetrics1), new Action<ProcDefMetric>(this.detach_ProcDefMetrics1));
            this._CubeCubeColors = new EntitySet<CubeCubeColor>(new Action<CubeCubeColor>(this.attach_CubeCubeColors), new Action<CubeCubeColor>(this.detach_CubeCubeColors));
            // A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
            // This line only makes that starting state explicit.
            this._CubeAcquisitionTypeColorExclusions = default(EntityRef<CubeAcquisitionTypeColorExclusions>);
        }
        
        /// <summary>
        /// Primary key supplied by the caller. Nothing here marks it as generated by the database,
        /// so a new row needs its ID set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CubeColorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
                    // Once the reference is loaded or assigned, the key field belongs to it, and
                    // changing the key here would leave the two disagreeing. The LINQ to SQL
                    // exception blocks that change; to move the key, assign a different reference
                    // instead. Setting the current value never reaches this check because of the
                    // outer comparison.
                    if (this._CubeAcquisitionTypeColorExclusions.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Changing must come before the store so a tracking DataContext can capture
                    // the old value. Changed comes after so listeners read the new value.
                    this.SendPropertyChanging();
                    this._CubeColorID = value;
                    this.SendPropertyChanged("CubeColorID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExcitationWavelength_nm", DbType="SmallInt NOT NULL")]
        public short ExcitationWavelength_nm
        {
            get
            {
                return this._ExcitationWavelength_nm;
            }
            set
            {
                // Equal values return without raising either event, so repeated assignments of the
                // same number create no change records. Every scalar setter below uses this guard.
                if ((this._ExcitationWavelength_nm != value))
                {
                    this.SendPropertyChanging();
                    this._ExcitationWavelength_nm = value;
                    this.SendPropertyChanged("ExcitationWavelength_nm");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmissionWavelength_nm", DbType="SmallInt NOT NULL")]
        public short EmissionWavelength_nm
        {
            get
            {
                return this._EmissionWavelength_nm;
            }
            set
            {
                if ((this._EmissionWavelength_nm != value))
                {
                    this.SendPropertyChanging();
                    this._EmissionWavelength_nm = value;
                    this.SendPropertyChanged("EmissionWavelength_nm");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedExcitationSettlingTime_10ms", DbType="SmallInt NOT NULL")]
        public short LedExcitationSettlingTime_10ms
        {
            get
            {
                return this._LedExcitationSettlingTime_10ms;
            }
            set
            {
                if ((this._LedExcitationSettlingTime_10ms != value))
                {
                    this.SendPropertyChanging();
                    this._LedExcitationSettlingTime_10ms = value;
                    this.SendPropertyChanged("LedExcitationSettlingTime_10ms");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedExcitationCurrentMin_a", DbType="Real NOT NULL")]
        public float LedExcitationCurrentMin_a
        {
            get
            {
                return this._LedExcitationCurrentMin_a;
            }
            set
            {
                // Float != treats NaN as unequal to itself, so assigning NaN again still raises
                // both events every time.
                if ((this._LedExcitationCurrentMin_a != value))
                {
                    this.SendPropertyChanging();
                    this._LedExcitationCurrentMin_a = value;
                    this.SendPropertyChanged("LedExcitationCurrentMin_a");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedExcitationCurrentRecommended_a", DbType="Real NOT NULL")]
        public float LedExcitationCurrentRecommended_a
        {
            get
            {
                return this._LedExcitationCurrentRecommended_a;
            }
            set
            {
                if ((this._LedExcitationCurrentRecommended_a != value))
                {
                    this.SendPropertyChanging();
                    this._LedExcitationCurrentRecommended_a = value;
                    this.SendPropertyChanged("LedExcitationCurrentRecommended_a");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedExcitationCurrentMax_a", DbType="Real NOT NULL")]
        public float LedExcitationCurrentMax_a
        {
            get
            {
                return this._LedExcitationCurrentMax_a;
            }
            set
            {
                if ((this._LedExcitationCurrentMax_a != value))
                {
                    this.SendPropertyChanging();
                    this._LedExcitationCurrentMax_a = value;
                    this.SendPropertyChanged("LedExcitationCurrentMax_a");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedHealthyExcitationVoltageMin_v", DbType="Real NOT NULL")]
        public float LedHealthyExcitationVoltageMin_v
        {
            get
            {
                return this._LedHealthyExcitationVoltageMin_v;
            }
            set
            {
                if ((this._LedHealthyExcitationVoltageMin_v != value))
                {
                    this.SendPropertyChanging();
                    this._LedHealthyExcitationVoltageMin_v = value;
                    this.SendPropertyChanged("LedHealthyExcitationVoltageMin_v");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LedHealthyExcitationVoltageMax_v", DbType="Real NOT NULL")]
        public float LedHealthyExcitationVoltageMax_v
        {
            get
            {
                return this._LedHealthyExcitationVoltageMax_v;
            }
            set
            {
                if ((this._LedHealthyExcitationVoltageMax_v != value))
                {
                    this.SendPropertyChanging();
                    this._LedHealthyExcitationVoltageMax_v = value;
                    this.SendPropertyChanged("LedHealthyExcitationVoltageMax_v");
                }
            }
        }
        
        /// <summary>
        /// The mapping declares the column non-nullable with CanBeNull=false, but the setter
        /// accepts null. String != compares contents, so a different string instance with the same
        /// text counts as no change.
        /// </summary>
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
        
        /// <summary>
        /// The field is _PassbandLow_nm, while the property and its event name read
        /// ExcitationPassbandLow_nm. The Storage string must keep matching the field, and since no
        /// Name is given, renaming the property also renames its column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassbandLow_nm", DbType="Int NOT NULL")]
        public int ExcitationPassbandLow_nm
        {
            get
            {
                return this._PassbandLow_nm;
            }
            set
            {
                if ((this._PassbandLow_nm != value))
                {
                    this.SendPropertyChanging();
                    this._PassbandLow_nm = value;
                    this.SendPropertyChanged("ExcitationPassbandLow_nm");
                }
            }
        }
        
        /// <summary>
        /// Same arrangement as the low bound, with field _PassbandHigh_nm behind property
        /// ExcitationPassbandHigh_nm. No setter here checks that the high bound stays above the low
        /// one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassbandHigh_nm", DbType="Int NOT NULL")]
        public int ExcitationPassbandHigh_nm
        {
            get
            {
                return this._PassbandHigh_nm;
            }
            set
            {
                if ((this._PassbandHigh_nm != value))
                {
                    this.SendPropertyChanging();
                    this._PassbandHigh_nm = value;
                    this.SendPropertyChanged("ExcitationPassbandHigh_nm");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Units", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
        public string Units
        {
            get
            {
                return this._Units;
            }
            set
            {
                if ((this._Units != value))
                {
                    this.SendPropertyChanging();
                    this._Units = value;
                    this.SendPropertyChanged("Units");
                }
            }
        }
        
        /// <summary>
        /// This mapping and the next four give DbType as plain int with no NOT NULL. The property
        /// itself is a non-nullable int, so on the object side it always holds a number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultAcquisitionTime_ms", DbType="int")]
        public int DefaultAcquisitionTime_ms
        {
            get
            {
                return this._DefaultAcquisitionTime_ms;
            }
            set
            {
                if ((this._DefaultAcquisitionTime_ms != value))
                {
                    this.SendPropertyChanging();
                    this._DefaultAcquisitionTime_ms = value;
                    this.SendPropertyChanged("DefaultAcquisitionTime_ms");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinAcquisitionTime_ms", DbType="int")]
        public int MinAcquisitionTime_ms
        {
            get
            {
                return this._MinAcquisitionTime_ms;
            }
            set
            {
                if ((this._MinAcquisitionTime_ms != value))
                {
                    this.SendPropertyChanging();
                    this._MinAcquisitionTime_ms = value;
                    this.SendPropertyChanged("MinAcquisitionTime_ms");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackgroundLevel", DbType="int")]
        public int BackgroundLevel
        {
            get
            {
                return this._BackgroundLevel;
            }
            set
            {
                if ((this._BackgroundLevel != value))
                {
                    this.SendPropertyChanging();
                    this._BackgroundLevel = value;
                    this.SendPropertyChanged("BackgroundLevel");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxSignal_cu", DbType="int")]
        public int MaxSignal_cu
        {
            get
            {
                return this._MaxSignal_cu;
            }
            set
            {
                if ((this._MaxSignal_cu != value))
                {
                    this.SendPropertyChanging();
                    this._MaxSignal_cu = value;
                    this.SendPropertyChanged("MaxSignal_cu");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxAcquisitionTime_ms", DbType="int")]
        public int MaxAcquisitionTime_ms
        {
            get
            {
                return this._MaxAcquisitionTime_ms;
            }
            set
            {
                if ((this._MaxAcquisitionTime_ms != value))
                {
                    this.SendPropertyChanging();
                    this._MaxAcquisitionTime_ms = value;
                    this.SendPropertyChanged("MaxAcquisitionTime_ms");
                }
            }
        }
        
        /// <summary>
        /// Declared NOT NULL in its DbType, like the two emission passband columns further down.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TargetLevel_cu", DbType="int not null")]
        public int TargetLevel_cu
        {
            get
            {
                return this._TargetLevel_cu;
            }
            set
            {
                if ((this._TargetLevel_cu != value))
                {
                    this.SendPropertyChanging();
                    this._TargetLevel_cu = value;
                    this.SendPropertyChanged("TargetLevel_cu");
                }
            }
        }
        
        /// <summary>
        /// Stored in the field _DisplayEmsissionWavelength_nm but exposed and announced as
        /// DisplayEmissionARGB. As with the passbands, Storage ties the two together, and the
        /// property name is the one that listeners and the column mapping see.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayEmsissionWavelength_nm", DbType="Int")]
        public int DisplayEmissionARGB
        {
            get
            {
                return this._DisplayEmsissionWavelength_nm;
            }
            set
            {
                if ((this._DisplayEmsissionWavelength_nm != value))
                {
                    this.SendPropertyChanging();
                    this._DisplayEmsissionWavelength_nm = value;
                    this.SendPropertyChanged("DisplayEmissionARGB");
                }
            }
        }
        
        /// <summary>
        /// This emission passband pair is stored apart from the excitation pair above. Here too, no
        /// setter keeps low below high.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmissionPassbandLow_nm", DbType="INT NOT NULL")]
        public int EmissionPassbandLow_nm
        {
            get
            {
                return this._EmissionPassbandLow_nm;
            }
            set
            {
                if ((this._EmissionPassbandLow_nm != value))
                {
                    this.SendPropertyChanging();
                    this._EmissionPassbandLow_nm = value;
                    this.SendPropertyChanged("EmissionPassbandLow_nm");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmissionPassbandHigh_nm", DbType="INT NOT NULL")]
        public int EmissionPassbandHigh_nm
        {
            get
            {
                return this._EmissionPassbandHigh_nm;
            }
            set
            {
                if ((this._EmissionPassbandHigh_nm != value))
                {
                    this.SendPropertyChanging();
                    this._EmissionPassbandHigh_nm = value;
                    this.SendPropertyChanged("EmissionPassbandHigh_nm");
                }
            }
        }
        
        /// <summary>
        /// Holds the CubeColorObjectiveFlrCalTestPassCriteria rows whose CubeColorID equals this
        /// one. ThisKey and OtherKey name the properties LINQ to SQL compares when it loads the
        /// set.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_CubeColorObjectiveFlrCalTestPassCriteria", Storage="_CubeColorObjectiveFlrCalTestPassCriterias", ThisKey="CubeColorID", OtherKey="CubeColorID")]
        public EntitySet<CubeColorObjectiveFlrCalTestPassCriteria> CubeColorObjectiveFlrCalTestPassCriterias
        {
            get
            {
                return this._CubeColorObjectiveFlrCalTestPassCriterias;
            }
            set
            {
                // Assign copies the given items into the existing set instead of swapping
                // instances, so the callbacks wired in the constructor stay in place. Items that
                // leave or enter the set pass through the detach and attach callbacks.
                this._CubeColorObjectiveFlrCalTestPassCriterias.Assign(value);
            }
        }
        
        /// <summary>
        /// Joined on CubeColorID: every definition whose main colour is this one. Its callbacks set
        /// CubeColor on each child.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_AngProcDef", Storage="_AngProcDefs", ThisKey="CubeColorID", OtherKey="CubeColorID")]
        public EntitySet<AngProcDef> AngProcDefs
        {
            get
            {
                return this._AngProcDefs;
            }
            set
            {
                this._AngProcDefs.Assign(value);
            }
        }
        
        /// <summary>
        /// Joined on the child's NucleusCubeColorID. One AngProcDef can sit in both this set and
        /// AngProcDefs when both of its colour keys point at this row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_AngProcDef1", Storage="_AngProcDefs1", ThisKey="CubeColorID", OtherKey="NucleusCubeColorID")]
        public EntitySet<AngProcDef> AngProcDefs1
        {
            get
            {
                return this._AngProcDefs1;
            }
            set
            {
                this._AngProcDefs1.Assign(value);
            }
        }
        
        /// <summary>
        /// Holds NtProcDef rows whose ColorNeuritesCubeColorID matches this row. Its attach
        /// callback sets the child's NeuritesCubeColor.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_NtProcDef", Storage="_NtProcDefs", ThisKey="CubeColorID", OtherKey="ColorNeuritesCubeColorID")]
        public EntitySet<NtProcDef> NtProcDefs
        {
            get
            {
                return this._NtProcDefs;
            }
            set
            {
                this._NtProcDefs.Assign(value);
            }
        }
        
        /// <summary>
        /// NtProcDef rows linked through NucleusCubeColorID. A definition whose two colour keys
        /// both name this row appears here and in NtProcDefs.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_NtProcDef1", Storage="_NtProcDefs1", ThisKey="CubeColorID", OtherKey="NucleusCubeColorID")]
        public EntitySet<NtProcDef> NtProcDefs1
        {
            get
            {
                return this._NtProcDefs1;
            }
            set
            {
                this._NtProcDefs1.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_FocusOffset", Storage="_FocusOffsets", ThisKey="CubeColorID", OtherKey="CubeColorID")]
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
        
        /// <summary>
        /// ProcDefMetrics and ProcDefMetrics1 split the same child type by role: this one matches
        /// NumOverlapMetricCubeColorID, and the next matches DenomOverlapMetricCubeColorID. Each
        /// attach callback sets the reference for its own column.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_ProcDefMetric", Storage="_ProcDefMetrics", ThisKey="CubeColorID", OtherKey="NumOverlapMetricCubeColorID")]
        public EntitySet<ProcDefMetric> ProcDefMetrics
        {
            get
            {
                return this._ProcDefMetrics;
            }
            set
            {
                this._ProcDefMetrics.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_ProcDefMetric1", Storage="_ProcDefMetrics1", ThisKey="CubeColorID", OtherKey="DenomOverlapMetricCubeColorID")]
        public EntitySet<ProcDefMetric> ProcDefMetrics1
        {
            get
            {
                return this._ProcDefMetrics1;
            }
            set
            {
                this._ProcDefMetrics1.Assign(value);
            }
        }
        
        /// <summary>
        /// Link rows tying this colour to cubes. GetColorPositionCode filters this set, so loading
        /// it is part of that method's cost.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeColor_CubeCubeColor", Storage="_CubeCubeColors", ThisKey="CubeColorID", OtherKey="CubeColorID")]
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
        
        /// <summary>
        /// The one reference where this row is on the child side: IsForeignKey marks this row's
        /// CubeColorID as matching CubeColorID on CubeAcquisitionTypeColorExclusions. The getter
        /// returns null when there is no such row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CubeAcquisitionTypeColorExclusions_CubeColor", Storage="_CubeAcquisitionTypeColorExclusions", ThisKey="CubeColorID", OtherKey="CubeColorID", IsForeignKey=true)]
        public CubeAcquisitionTypeColorExclusions CubeAcquisitionTypeColorExclusions
        {
            get
            {
                return this._CubeAcquisitionTypeColorExclusions.Entity;
            }
            set
            {
                CubeAcquisitionTypeColorExclusions previousValue = this._CubeAcquisitionTypeColorExclusions.Entity;
                // Runs when the value differs, or when the reference has never been loaded or
                // assigned. So even a first assignment of null goes through and marks the
                // reference as assigned, after which CubeColorID can no longer be set directly.
                if (((previousValue != value) 
                            || (this._CubeAcquisitionTypeColorExclusions.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old parent is unhooked first: the reference is cleared, then this object
                    // is removed from the old parent's CubeColors, before the new value is stored.
                    if ((previousValue != null))
                    {
                        this._CubeAcquisitionTypeColorExclusions.Entity = null;
                        previousValue.CubeColors.Remove(this);
                    }
                    this._CubeAcquisitionTypeColorExclusions.Entity = value;
                    if ((value != null))
                    {
                        // Adds this row to the new parent's collection and copies the parent's
                        // key. Example: assigning an object whose CubeColorID is 7 sets this
                        // entity's CubeColorID to 7. The value goes straight to the field, so no
                        // CubeColorID events fire and no exception is raised.
                        value.CubeColors.Add(this);
                        this._CubeColorID = value.CubeColorID;
                    }
                    else
                    {
                        // Clearing the reference resets the field to 0. Because that field is the
                        // primary key, this object's CubeColorID becomes 0.
                        this._CubeColorID = default(int);
                    }
                    this.SendPropertyChanged("CubeAcquisitionTypeColorExclusions");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Raises PropertyChanging with the shared empty-name args when there is a subscriber. It
        /// is virtual, so a derived class can override it.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the Changing side, each call creates a new args object carrying the name. Callers
        /// pass the property's name, not its field's.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this when a row is added. It announces a change on this parent, then
        /// points the child's CubeColor here, so both sides agree without the caller setting the
        /// back-reference.
        /// </summary>
        private void attach_CubeColorObjectiveFlrCalTestPassCriterias(CubeColorObjectiveFlrCalTestPassCriteria entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = this;
        }
        
        /// <summary>
        /// Called on removal. It clears the child's CubeColor so the child no longer points at this
        /// parent.
        /// </summary>
        private void detach_CubeColorObjectiveFlrCalTestPassCriterias(CubeColorObjectiveFlrCalTestPassCriteria entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = null;
        }
        
        private void attach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = this;
        }
        
        private void detach_AngProcDefs(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = null;
        }
        
        /// <summary>
        /// Sets NucleusCubeColor to match this set's join column, whereas AngProcDefs sets
        /// CubeColor.
        /// </summary>
        private void attach_AngProcDefs1(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusCubeColor = this;
        }
        
        private void detach_AngProcDefs1(AngProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusCubeColor = null;
        }
        
        /// <summary>
        /// Sets NeuritesCubeColor, the reference for the NtProcDefs set joined on
        /// ColorNeuritesCubeColorID.
        /// </summary>
        private void attach_NtProcDefs(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NeuritesCubeColor = this;
        }
        
        private void detach_NtProcDefs(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NeuritesCubeColor = null;
        }
        
        /// <summary>
        /// Sets NucleusCubeColor, matching the NtProcDefs1 join on NucleusCubeColorID.
        /// </summary>
        private void attach_NtProcDefs1(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusCubeColor = this;
        }
        
        private void detach_NtProcDefs1(NtProcDef entity)
        {
            this.SendPropertyChanging();
            entity.NucleusCubeColor = null;
        }
        
        private void attach_FocusOffsets(FocusOffset entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = this;
        }
        
        private void detach_FocusOffsets(FocusOffset entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = null;
        }
        
        /// <summary>
        /// Sets NumOverlapMetricCubeColor. Its counterpart for ProcDefMetrics1 below sets
        /// DenomOverlapMetricCubeColor instead.
        /// </summary>
        private void attach_ProcDefMetrics(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.NumOverlapMetricCubeColor = this;
        }
        
        private void detach_ProcDefMetrics(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.NumOverlapMetricCubeColor = null;
        }
        
        private void attach_ProcDefMetrics1(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.DenomOverlapMetricCubeColor = this;
        }
        
        private void detach_ProcDefMetrics1(ProcDefMetric entity)
        {
            this.SendPropertyChanging();
            entity.DenomOverlapMetricCubeColor = null;
        }
        
        /// <summary>
        /// Sets the link row's CubeColor. Once added here, the row is visible to the in-memory
        /// filter in GetColorPositionCode.
        /// </summary>
        private void attach_CubeCubeColors(CubeCubeColor entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = this;
        }
        
        private void detach_CubeCubeColors(CubeCubeColor entity)
        {
            this.SendPropertyChanging();
            entity.CubeColor = null;
        }
    }
}
