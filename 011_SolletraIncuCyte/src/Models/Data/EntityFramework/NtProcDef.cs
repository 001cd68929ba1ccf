/*
 * Maps one row of the NtProcDefs table to a LINQ to SQL entity that holds neurite-analysis
 * settings: nullable phase and color tuning values, plus foreign keys to a ProcDef, a PhaseEngDef,
 * two ColorEngDefs and two CubeColors. Each key property is kept in step with its association
 * property. Setting an association writes the key and updates the other side's back-reference,
 * while setting a key directly throws once the matching reference has been loaded or assigned. The
 * read-only getters work out per-color state by matching the ProcDef's Cube color slots 1 to 3
 * against the neurites and nucleus cube color keys, so ProcDef and its Cube must be reachable.
 * Conversion to and from ProcDefState is handed to IncuCyteDbTypeConverter.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// One row per ProcDef: the primary key is also the foreign key to ProcDef, so this table
    /// extends a ProcDef one-to-one with neurite-specific settings.
    /// </summary>
    [System.Data.Linq.Mapping.TableAttribute(Name = "NtProcDefs")]
    public class NtProcDef
        : object, System.ComponentModel.INotifyPropertyChanging,
          System.ComponentModel.INotifyPropertyChanged,
          IJobTypeProcDef
    {
        /// <summary>
        /// Primary key and, through the ProcDef association, also the ProcDef's own key.
        /// </summary>
        private int _ProcDefID;
        /// <summary>
        /// Null means the color neurites stage is off, as ColorNeuritesOn reads it.
        /// </summary>
        private int? _ColorNeuritesDefID;
        /// <summary>
        /// Null means the nucleus stage is off, as NucleusOn reads it.
        /// </summary>
        private int? _NucleusDefID;
        /// <summary>
        /// Backs PhaseNeuritesDefID; null means the phase neurites stage is off.
        /// </summary>
        private int? _PhaseSegmentDefID;
        /// <summary>
        /// Tuning values below are plain columns with no association; null leaves the value unset
        /// in the row.
        /// </summary>
        private bool? _PreFilterPhase;
        private bool? _NeuritesFilterPhase;
        private float? _NeuritesWidthPhase_um;
        private float? _NeuritesSensitivityPhase;
        private float? _MinCellsWidthPhase_um;
        private float? _NeuritesCoarseSensitivityColor;
        private float? _NeuritesFineSensitivityColor;
        private float? _NeuritesWidthColor_um;
        private float? _MinCellsWidthColor_um;
        /// <summary>
        /// Cube color keys that tie the neurites and nucleus definitions to a Cube color slot;
        /// GetColorEngDefIdFromCubeColorId compares against them.
        /// </summary>
        private int? _NeuritesCubeColorID;
        private int? _NucleusCubeColorID;
        /// <summary>
        /// Lazily loaded related entities; each pairs with one of the key fields above and is read
        /// and written through the association properties.
        /// </summary>
        private EntityRef<ProcDef> _ProcDef;
        private EntityRef<PhaseEngDef> _PhaseSegmentDef;
        private EntityRef<ColorEngDef> _ColorNeuritesDef;
        private EntityRef<ColorEngDef> _NucleusDef;
        private EntityRef<CubeColor> _NeuritesCubeColor;
        private EntityRef<CubeColor> _NucleusCubeColor;

        #region _NogProcDef1s
        /// <summary>
        /// default(EntityRef&lt;T&gt;) leaves every reference empty with HasLoadedOrAssignedValue
        /// false, so the key setters accept new values until a related entity is loaded or
        /// assigned.
        /// </summary>
        public NtProcDef()
        {
            _ProcDef = default(EntityRef<ProcDef>);
            _PhaseSegmentDef = default(EntityRef<PhaseEngDef>);
            _ColorNeuritesDef = default(EntityRef<ColorEngDef>);
            _NucleusDef = default(EntityRef<ColorEngDef>);
            _NeuritesCubeColor = default(EntityRef<CubeColor>);
            _NucleusCubeColor = default(EntityRef<CubeColor>);
        }
        /// <summary>
        /// Primary key column that also serves as ThisKey of the ProcDef association.
        /// </summary>
        [Column(Storage = "_ProcDefID", DbType = "int NOT NULL", IsPrimaryKey = true)]
        public int ProcDefID
        {
            get
            {
                return this._ProcDefID;
            }
            set
            {
                if((this._ProcDefID != value)) 
                {
					// Once the ProcDef reference is loaded or assigned, the key may only change
					// through the ProcDef property, which keeps key and entity consistent; a
					// direct change here throws instead.
					if(this._ProcDef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    // PropertyChanging is raised before the write so a listener such as a change
                    // tracker sees the old value; nothing is raised when the value is unchanged.
                    this.SendPropertyChanging();
                    this._ProcDefID = value;
                    this.SendPropertyChanged("ProcDefID");
                }
            }
        }

        /// <summary>
        /// Foreign key to a ColorEngDef; guarded the same way as ProcDefID against change after the
        /// ColorNeuritesDef reference is set.
        /// </summary>
        [Column(Storage = "_ColorNeuritesDefID", DbType = "int ")]
        public int? ColorNeuritesDefID
        {
            get
            {
                return this._ColorNeuritesDefID;
            }
            set
            {
                if ((this._ColorNeuritesDefID != value))
                {
                    if (this._ColorNeuritesDef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ColorNeuritesDefID = value;
                    this.SendPropertyChanged("ColorNeuritesDefID");
                }
            }
        }

        /// <summary>
        /// Foreign key to a ColorEngDef through the second ColorEngDef association, NucleusDef.
        /// </summary>
        [Column(Storage = "_NucleusDefID", DbType = "int")]
        public int? NucleusDefID
        {
            get
            {
                return this._NucleusDefID;
            }
            set
            {
                if ((this._NucleusDefID != value))
                {
                    if (this._NucleusDef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._NucleusDefID = value;
                    this.SendPropertyChanged("NucleusDefID");
                }
            }
        }

        /// <summary>
        /// The property name differs from its storage field; the PhaseNeuritesDef association names
        /// this property, not the field, as ThisKey, and change events use the property name.
        /// </summary>
        [Column(Storage = "_PhaseSegmentDefID", DbType = "int")]
        public int? PhaseNeuritesDefID
        {
            get
            {
                return this._PhaseSegmentDefID;
            }
            set
            {
                if ((this._PhaseSegmentDefID != value))
                {
                    if (this._PhaseSegmentDef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PhaseSegmentDefID = value;
                    this.SendPropertyChanged("PhaseNeuritesDefID");
                }
            }
        }

        /// <summary>
        /// Value-only column: no reference guard, only the change check and notifications.
        /// </summary>
        [Column(Storage = "_PreFilterPhase", DbType = "bit ")]
        public bool? PreFilterPhase
        {
            get
            {
                return this._PreFilterPhase;
            }
            set
            {
                if ((this._PreFilterPhase != value))
                {
                    this.SendPropertyChanging();
                    this._PreFilterPhase = value;
                    this.SendPropertyChanged("PreFilterPhase");
                }
            }
        }

        [Column(Storage = "_NeuritesFilterPhase", DbType = "bit")]
        public bool? NeuritesFilterPhase
        {
            get
            {
                return this._NeuritesFilterPhase;
            }
            set
            {
                if ((this._NeuritesFilterPhase != value))
                {
                    this.SendPropertyChanging();
                    this._NeuritesFilterPhase = value;
                    this.SendPropertyChanged("NeuritesFilterPhase");
                }
            }
        }

        /// <summary>
        /// Nullable float comparison: a change from null to a value, or the reverse, counts as a
        /// difference and raises both events.
        /// </summary>
        [Column(Storage = "_NeuritesWidthPhase_um", DbType = "real")]
        public float? NeuritesWidthPhase_um
        {
            get
            {
                return this._NeuritesWidthPhase_um;
            }
            set
            {
                if (this._NeuritesWidthPhase_um != value)
                {
                    this.SendPropertyChanging();
                    this._NeuritesWidthPhase_um = value;
                    this.SendPropertyChanged("NeuritesWidthPhase_um");
                }
            }
        }

        [Column(Storage = "_NeuritesSensitivityPhase", DbType = "real")]
        public float? NeuritesSensitivityPhase
        {
            get
            {
                return this._NeuritesSensitivityPhase;
            }
            set
            {
                if (this._NeuritesSensitivityPhase != value)
                {
                    this.SendPropertyChanging();
                    this._NeuritesSensitivityPhase = value;
                    this.SendPropertyChanged("NeuritesSensitivityPhase");
                }
            }
        }

        [Column(Storage = "_MinCellsWidthPhase_um", DbType = "real")]
        public float? MinCellsWidthPhase_um
        {
            get
            {
                return this._MinCellsWidthPhase_um;
            }
            set
            {
                if ((this._MinCellsWidthPhase_um != value))
                {
                    this.SendPropertyChanging();
                    this._MinCellsWidthPhase_um = value;
                    this.SendPropertyChanged("MinCellsWidthPhase_um");
                }
            }
        }

        [Column(Storage = "_NeuritesCoarseSensitivityColor", DbType = "real")]
        public float? NeuritesCoarseSensitivityColor
        {
            get
            {
                return this._NeuritesCoarseSensitivityColor;
            }
            set
            {
                if (this._NeuritesCoarseSensitivityColor != value)
                {
                    this.SendPropertyChanging();
                    this._NeuritesCoarseSensitivityColor = value;
                    this.SendPropertyChanged("NeuritesCoarseSensitivityColor");
                }
            }
        }

        [Column(Storage = "_NeuritesFineSensitivityColor", DbType = "real")]
        public float? NeuritesFineSensitivityColor
        {
            get
            {
                return this._NeuritesFineSensitivityColor;
            }
            set
            {
                if (this._NeuritesFineSensitivityColor != value)
                {
                    this.SendPropertyChanging();
                    this._NeuritesFineSensitivityColor = value;
                    this.SendPropertyChanged("NeuritesFineSensitivityColor");
                }
            }
        }

        [Column(Storage = "_NeuritesWidthColor_um", DbType = "real")]
        public float? NeuritesWidthColor_um
        {
            get
            {
                return this._NeuritesWidthColor_um;
            }
            set
            {
                if ((this._NeuritesWidthColor_um != value))
                {
                    this.SendPropertyChanging();
                    this._NeuritesWidthColor_um = value;
                    this.SendPropertyChanged("NeuritesWidthColor_um");
                }
            }
        }

        [Column(Storage = "_MinCellsWidthColor_um", DbType = "real")]
        public float? MinCellsWidthColor_um
        {
            get
            {
                return this._MinCellsWidthColor_um;
            }
            set
            {
                if ((this._MinCellsWidthColor_um != value))
                {
                    this.SendPropertyChanging();
                    this._MinCellsWidthColor_um = value;
                    this.SendPropertyChanged("MinCellsWidthColor_um");
                }
            }
        }

        /// <summary>
        /// Property name differs from its storage field _NeuritesCubeColorID; the NeuritesCubeColor
        /// association refers to it by this property name.
        /// </summary>
        [Column(Storage = "_NeuritesCubeColorID", DbType = "int ")]
        public int? ColorNeuritesCubeColorID
        {
            get
            {
                return this._NeuritesCubeColorID;
            }
            set
            {
                if ((this._NeuritesCubeColorID != value))
                {
                    if (this._NeuritesCubeColor.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._NeuritesCubeColorID = value;
                    this.SendPropertyChanged("ColorNeuritesCubeColorID");
                }
            }
        }

        /// <summary>
        /// Foreign key to the CubeColor used by the nucleus stage, guarded by the NucleusCubeColor
        /// reference.
        /// </summary>
        [Column(Storage = "_NucleusCubeColorID", DbType = "int")]
        public int? NucleusCubeColorID
        {
            get
            {
                return this._NucleusCubeColorID;
            }
            set
            {
                if ((this._NucleusCubeColorID != value))
                {
                    if (this._NucleusCubeColor.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._NucleusCubeColorID = value;
                    this.SendPropertyChanged("NucleusCubeColorID");
                }
            }
        }

        /// <summary>
        /// One-to-one side of the ProcDef link: the back-reference on ProcDef is a single
        /// NtProcDefs value that is set or cleared, not a collection.
        /// </summary>
        [Association(Name = "ProcDef_NtProcDef", Storage = "_ProcDef", ThisKey = "ProcDefID", OtherKey = "ProcDefID", IsForeignKey = true)]
        public ProcDef ProcDef
        {
            get
            {
                return this._ProcDef.Entity;
            }
            set
            {
                ProcDef previousValue = this._ProcDef.Entity;
                // The body also runs when the same value is assigned to a reference never loaded
                // or assigned, so an explicit null marks the reference as assigned and resets the
                // key.
                if (((previousValue != value) 
                            || (this._ProcDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old parent is detached before the new one is stored, so its
                    // back-reference no longer points at this row.
                    if ((previousValue != null))
                    {
                        this._ProcDef.Entity = null;
                        previousValue.NtProcDefs = null;
                    }
                    this._ProcDef.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs = this;
                        // Writes the field rather than ProcDefID, because that setter would throw
                        // now that the reference holds an assigned value.
                        this._ProcDefID = value.ProcDefID;
                    }
                    else
                    {
                        // The key is a non-nullable int, so clearing the reference resets it to 0
                        // rather than null.
                        this._ProcDefID = default(int);
                    }
                    this.SendPropertyChanged("ProcDef");
                }
            }
        }

        /// <summary>
        /// Many-to-one link: this row is removed from the old PhaseEngDef's NtProcDefs collection
        /// and added to the new one's.
        /// </summary>
        [Association(Name = "PhaseEngDef_NtProcDef", Storage = "_PhaseSegmentDef", ThisKey = "PhaseNeuritesDefID", OtherKey = "PhaseEngDefID", IsForeignKey = true)]
        public PhaseEngDef PhaseNeuritesDef
        {
            get
            {
                return this._PhaseSegmentDef.Entity;
            }
            set
            {
                PhaseEngDef previousValue = this._PhaseSegmentDef.Entity;
                if (((previousValue != value) 
                            || (this._PhaseSegmentDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PhaseSegmentDef.Entity = null;
                        previousValue.NtProcDefs.Remove(this);
                    }
                    this._PhaseSegmentDef.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs.Add(this);
                        // Key is copied from the new entity's PhaseEngDefID, matching OtherKey in
                        // the association attribute.
                        this._PhaseSegmentDefID = value.PhaseEngDefID;
                    }
                    else
                    {
                        // The nullable key becomes null when the reference is cleared, which turns
                        // PhaseNeuritesOn off.
                        this._PhaseSegmentDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PhaseNeuritesDef");
                }
            }
        }

        /// <summary>
        /// First of two associations to ColorEngDef; this one uses the NtProcDefs collection on
        /// ColorEngDef.
        /// </summary>
        [Association(Name = "ColorEngDef_NtProcDef", Storage = "_ColorNeuritesDef", ThisKey = "ColorNeuritesDefID", OtherKey = "ColorEngDefID", IsForeignKey = true)]
        public ColorEngDef ColorNeuritesDef
        {
            get
            {
                return this._ColorNeuritesDef.Entity;
            }
            set
            {
                ColorEngDef previousValue = this._ColorNeuritesDef.Entity;
                if (((previousValue != value) 
                            || (this._ColorNeuritesDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._ColorNeuritesDef.Entity = null;
                        previousValue.NtProcDefs.Remove(this);
                    }
                    this._ColorNeuritesDef.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs.Add(this);
                        this._ColorNeuritesDefID = value.ColorEngDefID;
                    }
                    else
                    {
                        this._ColorNeuritesDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("ColorNeuritesDef");
                }
            }
        }

        /// <summary>
        /// Second association to ColorEngDef, named with a 1 suffix; it uses the separate
        /// NtProcDefs1 collection so a ColorEngDef can tell which role points at it.
        /// </summary>
        [Association(Name = "ColorEngDef_NtProcDef1", Storage = "_NucleusDef", ThisKey = "NucleusDefID", OtherKey = "ColorEngDefID", IsForeignKey = true)]
        public ColorEngDef NucleusDef
        {
            get
            {
                return this._NucleusDef.Entity;
            }
            set
            {
                ColorEngDef previousValue = this._NucleusDef.Entity;
                if (((previousValue != value) 
                            || (this._NucleusDef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._NucleusDef.Entity = null;
                        previousValue.NtProcDefs1.Remove(this);
                    }
                    this._NucleusDef.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs1.Add(this);
                        this._NucleusDefID = value.ColorEngDefID;
                    }
                    else
                    {
                        this._NucleusDefID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("NucleusDef");
                }
            }
        }

        /// <summary>
        /// First of two associations to CubeColor, kept in CubeColor.NtProcDefs.
        /// </summary>
        [Association(Name = "CubeColor_NtProcDef", Storage = "_NeuritesCubeColor", ThisKey = "ColorNeuritesCubeColorID", OtherKey = "CubeColorID", IsForeignKey = true)]
        public CubeColor NeuritesCubeColor
        {
            get
            {
                return this._NeuritesCubeColor.Entity;
            }
            set
            {
                CubeColor previousValue = this._NeuritesCubeColor.Entity;
                if (((previousValue != value) 
                            || (this._NeuritesCubeColor.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._NeuritesCubeColor.Entity = null;
                        previousValue.NtProcDefs.Remove(this);
                    }
                    this._NeuritesCubeColor.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs.Add(this);
                        this._NeuritesCubeColorID = value.CubeColorID;
                    }
                    else
                    {
                        this._NeuritesCubeColorID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("NeuritesCubeColor");
                }
            }
        }

        /// <summary>
        /// Second association to CubeColor, kept in CubeColor.NtProcDefs1 so it stays apart from
        /// the neurites one.
        /// </summary>
        [Association(Name = "CubeColor_NtProcDef1", Storage = "_NucleusCubeColor", ThisKey = "NucleusCubeColorID", OtherKey = "CubeColorID", IsForeignKey = true)]
        public CubeColor NucleusCubeColor
        {
            get
            {
                return this._NucleusCubeColor.Entity;
            }
            set
            {
                CubeColor previousValue = this._NucleusCubeColor.Entity;
                if (((previousValue != value) 
                            || (this._NucleusCubeColor.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._NucleusCubeColor.Entity = null;
                        previousValue.NtProcDefs1.Remove(this);
                    }
                    this._NucleusCubeColor.Entity = value;
                    if ((value != null))
                    {
                        value.NtProcDefs1.Add(this);
                        this._NucleusCubeColorID = value.CubeColorID;
                    }
                    else
                    {
                        this._NucleusCubeColorID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("NucleusCubeColor");
                }
            }
        }

        #endregion

        #region NtProcDef specifics
        /// <summary>
        /// Raised with a shared empty-name argument before any property changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised with the property's name after it changes; association setters report the
        /// association name, not the key name.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            // The delegate is copied to a local so an unsubscribe between the null check and the
            // call can't leave a null to invoke.
            System.ComponentModel.PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if ((propertyChanging != null))
            {
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region simple & complex getters

        /// <summary>
        /// True when Cube color slot 1 is used by a stage whose segmentation type does background
        /// subtraction; requires ProcDef and ProcDef.Cube to be non-null.
        /// </summary>
        public bool AnalyzesColor1WithBackSub
        {
            get
            {
                if (!ProcDef.Cube.HasColor1)
                    return false;
                int? procDefCubeColor1ID = ProcDef.Cube.CubeColor1ID;
                ColorEngDef colorNeuritesDef = ColorNeuritesDef;
                // The neurites stage is checked first: if both stages use slot 1, only the
                // neurites definition's segmentation type decides the result.
                if (colorNeuritesDef != null && ColorNeuritesCubeColorID == procDefCubeColor1ID)
                    return PartialTypesUtils.SegmentationTypeDoesBackSub(colorNeuritesDef.ColorSegmentationEngDef);
                ColorEngDef nucleusDef = NucleusDef;
                // No nucleus stage, or one on another cube color, means slot 1 isn't analysed with
                // background subtraction.
                if (nucleusDef == null || NucleusCubeColorID != procDefCubeColor1ID)
                    return false;
                return PartialTypesUtils.SegmentationTypeDoesBackSub(nucleusDef.ColorSegmentationEngDef);
            }
        }

        /// <summary>
        /// Same rule as AnalyzesColor1WithBackSub, applied to Cube color slot 2.
        /// </summary>
        public bool AnalyzesColor2WithBackSub
        {
            get
            {
                if (!ProcDef.Cube.HasColor2)
                    return false;
                int? procDefCubeColor2ID = ProcDef.Cube.CubeColor2ID;
                ColorEngDef colorNeuritesDef = ColorNeuritesDef;
                if (colorNeuritesDef != null && ColorNeuritesCubeColorID == procDefCubeColor2ID)
                    return PartialTypesUtils.SegmentationTypeDoesBackSub(colorNeuritesDef.ColorSegmentationEngDef);
                ColorEngDef nucleusDef = NucleusDef;
                if (nucleusDef == null || NucleusCubeColorID != procDefCubeColor2ID)
                    return false;
                return PartialTypesUtils.SegmentationTypeDoesBackSub(nucleusDef.ColorSegmentationEngDef);
            }
        }


        /// <summary>
        /// Same rule as AnalyzesColor1WithBackSub, applied to Cube color slot 3.
        /// </summary>
        public bool AnalyzesColor3WithBackSub
        {
            get
            {
                if (!ProcDef.Cube.HasColor3)
                    return false;
                int? procDefCubeColor3ID = ProcDef.Cube.CubeColor3ID;
                ColorEngDef colorNeuritesDef = ColorNeuritesDef;
                if (colorNeuritesDef != null && ColorNeuritesCubeColorID == procDefCubeColor3ID)
                    return PartialTypesUtils.SegmentationTypeDoesBackSub(colorNeuritesDef.ColorSegmentationEngDef);
                ColorEngDef nucleusDef = NucleusDef;
                if (nucleusDef == null || NucleusCubeColorID != procDefCubeColor3ID)
                    return false;
                return PartialTypesUtils.SegmentationTypeDoesBackSub(nucleusDef.ColorSegmentationEngDef);
            }
        }

        public bool HasHistograms
        {
            get { return ExpectedImageHistogramsPerTask > 0; }
        }
        /// <summary>
        /// Counts color slots analysed with background subtraction, 0 to 3. Example: the Cube has
        /// colors 1 and 2, the neurites cube color equals slot 1 with a back-sub type, and the
        /// nucleus cube color equals slot 2 with a non-back-sub type, giving 1 and so HasHistograms
        /// true.
        /// </summary>
        public int ExpectedImageHistogramsPerTask
        {
            get
            {
                int count = 0;
                if (AnalyzesColor1WithBackSub)
                    count++;
                if (AnalyzesColor2WithBackSub)
                    count++;
                if (AnalyzesColor3WithBackSub)
                    count++;
                return count;
            }
        }

        /// <summary>
        /// Stage switches are read only from whether the definition key is set; the tuning values
        /// play no part.
        /// </summary>
        public bool PhaseNeuritesOn
        {
            get { return PhaseNeuritesDefID != null; }
        }

        public bool ColorNeuritesOn
        {
            get { return ColorNeuritesDefID != null; }
        }

        public bool NucleusOn
        {
            get { return NucleusDefID != null; }
        }

        /// <summary>
        /// Maps a Cube color slot's cube color ID to the color engine definition that analyses it,
        /// preferring the neurites stage when both stages use the same cube color.
        /// </summary>
        private int? GetColorEngDefIdFromCubeColorId(int? cubeColorId)
        {
            // Lifted == treats two nulls as equal, so a null slot ID matches a null
            // ColorNeuritesCubeColorID and returns ColorNeuritesDefID.
            if (cubeColorId == ColorNeuritesCubeColorID)
                return ColorNeuritesDefID;
            if (cubeColorId == NucleusCubeColorID)
                return NucleusDefID;
            return null;
        }
        #endregion
        #region IJobTypeProcDef Members

        /// <summary>
        /// Phase for the IJobTypeProcDef contract comes only from the phase neurites stage.
        /// </summary>
        public bool PhaseOn
        {
            get { return PhaseNeuritesOn; }
        }

        public int? PhaseEngDefID
        {
            get { return PhaseNeuritesDefID; }
        }

        /// <summary>
        /// A color slot is on when GetColorEngDefIdFromCubeColorId finds a non-null definition for
        /// it.
        /// </summary>
        public bool Color1On
        {
            get { return Color1EngDefID != null; }
        }

        public bool Color2On
        {
            get { return Color2EngDefID != null; }
        }

        public bool Color3On
        {
            get { return Color3EngDefID != null; }
        }

        /// <summary>
        /// Each call reads ProcDef.Cube again, so ProcDef must be set whenever these IDs are read.
        /// </summary>
        public int? Color1EngDefID
        {
            get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor1ID); }
        }

        public int? Color2EngDefID
        {
            get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor2ID); }
        }

        public int? Color3EngDefID
        {
            get { return GetColorEngDefIdFromCubeColorId(ProcDef.Cube.CubeColor3ID); }
        }

        /// <summary>
        /// Lazily yields the three slot IDs in order 1, 2, 3, nulls included, so the position in
        /// the sequence gives the slot; each enumeration reads them again.
        /// </summary>
        public IEnumerable<int?> ColorEngDefIDs
        {
            get
            {
                yield return Color1EngDefID;
                yield return Color2EngDefID;
                yield return Color3EngDefID;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Conversion is done entirely by the converter's NtProcDef overload.
        /// </summary>
        public ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter)
        {
            return icDbTypeConverter.ConvertNtProcDef(this);
        }

        public void PopulateFromState(
            ProcDefState procDefState,
            IncuCyteDbTypeConverter icDbTypeConverter,
            int? creatorUserId_PASS_NULL_FOR_UPDATE,
            int stackSetID,
            int phaseModelID_icdb,
            bool alysJobCopy)
        {
            // The state must be an NtProcDefState; any other ProcDefState subtype fails this cast
            // with InvalidCastException.
            NtProcDefState ntProcDefState = (NtProcDefState) procDefState;
            // The converter writes the state onto this entity; every argument is passed through
            // unchanged.
            icDbTypeConverter.Apply(
                ntProcDefState,
                creatorUserId_PASS_NULL_FOR_UPDATE,
                stackSetID,
                phaseModelID_icdb,
                this,
                alysJobCopy);
        }

        /// <summary>
        /// One shared instance with an empty property name, reused for every changing notification,
        /// so handlers aren't told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs( String.Empty );
    }
}
