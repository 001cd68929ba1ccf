/*
 * Defines the Organoid QC processing definition, its brightfield segmentation parameters, and the
 * plain state classes that persist both. OqcProcDef owns one OrganoidBrightfieldEngDef. The engine
 * def is created with defaults for a new definition, or from OqcProcDefState.BrightField when
 * loading, in which case the definition's read-only flag is passed on. Saving runs the other way:
 * OqcProcDefState copies the engine def into an OrganoidBrightfieldEngDefState field by field.
 * Only the phase/brightfield channel is analysed; each color channel is switched off and has no
 * segmentation type.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs
    {
    /// <summary>
    /// Persistable snapshot of the engine parameters as public fields; the refinement type is kept
    /// as its type code and turned back into a ColorRefinementType when a def is rebuilt.
    /// </summary>
    public class OrganoidBrightfieldEngDefState
        {
        public float BackgroundSubRadius;
        public float HoleFillArea;
        public int SizeAdjustment;
        public float MinArea;
        public float Sensitivity;
        public ColorRefinementTypeCode RefinementType;
        public float EdgeSensitivity;
        public Spheroid.SegmentBrightField.SphBrightFieldObjectFiltersState ObjectFilters;

        public OrganoidBrightfieldEngDefState()
            {
            // The parameterless form still creates an object-filters state, but its numeric fields
            // stay zero rather than taking the def's default constants.
            ObjectFilters = new Spheroid.SegmentBrightField.SphBrightFieldObjectFiltersState();
            }

        public OrganoidBrightfieldEngDefState(OrganoidBrightfieldEngDef aDef)
            {
            BackgroundSubRadius = aDef.BackgroundSubRadius;
            HoleFillArea = aDef.HoleFillArea;
            SizeAdjustment = aDef.SizeAdjustment;
            MinArea = aDef.MinArea;

            Sensitivity = aDef.Sensitivity;
            RefinementType = aDef.RefinementType.TypeCode;
            EdgeSensitivity = aDef.EdgeSensitivity;

            // The state gets a new filters state built from the def's filters, not the def's
            // filters object itself.
            ObjectFilters = new Spheroid.SegmentBrightField.SphBrightFieldObjectFiltersState(aDef.ObjectFilters);
            }
        }

    /// <summary>
    /// Editable brightfield engine parameters. Each setter except ObjectFilters first calls
    /// AssertEditable from ReadOnlyBase, which receives the read-only flag passed to the
    /// constructor.
    /// </summary>
    public class OrganoidBrightfieldEngDef:ReadOnlyBase
        {
        // Default values, for editing ONLY

        private const int DefaultBackgroundSubRadius = 200;
        /// <summary>
        /// Works out to 500,000.
        /// </summary>
        private const float DefaultHoleFillArea = 100f * 100.0f * 50.0f;
        private const int DefaultSizeAdjustment = 0;
        private const float DefaultMinArea = 0;

        private const float DefaultSensitivity = 0.5f;
        private const ColorRefinementTypeCode DefaultRefinementType = ColorRefinementTypeCode.EdgeSplit;

        private const float DefaultEdgeSensitivity = 0.5f;

        //-----------------

        private float _BackgroundSubRadius;
        private float _HoleFillArea;
        private float _MinArea;
        private int _SizeAdjustment;

        private float _Sensitivity;
        private ColorRefinementType _RefinementType;

        private float _EdgeSensitivity;

        /// <summary>
        /// A default def is built editable and starts from the constants above; the integer
        /// background radius of 200 is stored as a float.
        /// </summary>
        public OrganoidBrightfieldEngDef():base(false)
            {
            _BackgroundSubRadius = DefaultBackgroundSubRadius;
            _HoleFillArea = DefaultHoleFillArea;
            _SizeAdjustment = DefaultSizeAdjustment;
            _MinArea = DefaultMinArea;

            _Sensitivity = DefaultSensitivity;
            _RefinementType = DefaultRefinementType.ToColorRefinementType();

            _EdgeSensitivity = DefaultEdgeSensitivity;

            // The filters are created with this def passed in, so they are tied to it from the
            // start.
            ObjectFilters = new Spheroid.SegmentBrightField.SphBrightFieldObjectFilters(this);
            }

        /// <summary>
        /// Rebuilds a def from saved state; the refinement code and the filters state are converted
        /// back into live objects, with the filters tied to this def.
        /// </summary>
        public OrganoidBrightfieldEngDef( OrganoidBrightfieldEngDefState aState,bool readOnly):base(readOnly)
            {
            _BackgroundSubRadius = aState.BackgroundSubRadius;
            _HoleFillArea = aState.HoleFillArea;
            _SizeAdjustment = aState.SizeAdjustment;
            _MinArea = aState.MinArea;

            _Sensitivity = aState.Sensitivity;
            _RefinementType = aState.RefinementType.ToColorRefinementType();

            _EdgeSensitivity = aState.EdgeSensitivity;

            ObjectFilters = new Spheroid.SegmentBrightField.SphBrightFieldObjectFilters(aState.ObjectFilters,this);
            }

        public static OrganoidBrightfieldEngDef CreateOrganoidBrightFieldEngDef(OrganoidBrightfieldEngDefState aState, bool readOnly)
            {
            // A null state, such as a saved proc def without brightfield settings, gives a default
            // def that is editable whatever readOnly says; otherwise the flag is passed on.
            if (aState == null)
                return new OrganoidBrightfieldEngDef();

            return new OrganoidBrightfieldEngDef(aState, readOnly);
            }

        public float BackgroundSubRadius
            {
            get { return this._BackgroundSubRadius; }
            set
                {
                this.AssertEditable();
                this._BackgroundSubRadius = value;
                }
            }

        public float HoleFillArea
            {
            get { return this._HoleFillArea; }
            set
                {
                this.AssertEditable();
                this._HoleFillArea = value;
                }
            }

        public float MinArea
            {
            get { return this._MinArea; }
            set
                {
                this.AssertEditable();
                this._MinArea = value;
                }
            }

        public int SizeAdjustment
            {
            get { return this._SizeAdjustment; }
            set
                {
                this.AssertEditable();
                this._SizeAdjustment = value;
                }
            }

        public float Sensitivity
            {
            get { return this._Sensitivity; }
            set
                {
                this.AssertEditable();
                this._Sensitivity = value;
                }
            }

        public ColorRefinementType RefinementType
            {
            get { return this._RefinementType; }
            set
                {
                this.AssertEditable();
                this._RefinementType = value;
                }
            }

        public float EdgeSensitivity
            {
            get { return this._EdgeSensitivity; }
            set
                {
                this.AssertEditable();
                this._EdgeSensitivity = value;
                }
            }

        public Spheroid.SegmentBrightField.SphBrightFieldObjectFilters ObjectFilters { get; set; }
        }

    /// <summary>
    /// Organoid QC proc def: it analyses brightfield through the phase channel, so brightfield
    /// object names, descriptions and titles come from the phase ones.
    /// </summary>
    public class OqcProcDef : ProcDef
        {
        private const int DefaultBackgroundSubRadius = 100;
        
        public OqcProcDef(Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet aStackSet,
            string aName,
            Users.User aUser,
            Devices.BuildTypes.BuildType buildType)
            : base(aStackSet, aName, aUser, buildType)
            {
            // A new definition starts with a default, editable engine def.
            EngineDef = new OrganoidBrightfieldEngDef();
            }

        public OqcProcDef(OqcProcDefState aState, Domain.Images.IScanVesselImageFactory aFactory) : base(aState, aFactory)
            {
            // Loads the engine def from the state's BrightField with this def's read-only flag; a
            // null BrightField yields default parameters.
            EngineDef = OrganoidBrightfieldEngDef.CreateOrganoidBrightFieldEngDef(aState.BrightField, this.ReadOnly);
            }

        public override Domain.Jobs.JobType JobType => JobTypeCode.OrganoidQC.ToJobType();

        public OrganoidBrightfieldEngDef EngineDef { get; private set; }

        public override ProcDefState ToProcDefState()
            {
            return new OqcProcDefState(this);
            }

        public override bool AnalyzesPhase => true;

        /// <summary>
        /// Brightfield analysis follows the phase flag, which is always true, so
        /// HasAtleastOneRequiredChannelOn is true as well.
        /// </summary>
        public override bool AnalyzesBrightField => this.AnalyzesPhase;

        public override bool AnalyzesColor1 => false;

        public override bool AnalyzesColor2 => false;

        public override bool AnalyzesColor3 => false;

        public override bool Processes2Color => false;

        /// <summary>
        /// With no color channels, each color segmentation type is null.
        /// </summary>
        public override ColorSegmentationType Color1SegmentationType => null;

        public override ColorSegmentationType Color2SegmentationType => null;

        public override ColorSegmentationType Color3SegmentationType => null;

        /// <summary>
        /// No phase model types are offered; the enumeration is empty.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<PhaseModelType> GetFilteredPhaseModelTypes()
            {
            yield break;
            }

        public override string TrainingCollectionName => this.StackSet.Name;

        /// <summary>
        /// With brightfield only, neither training-image prohibitions nor ambiguous color channels
        /// can arise, so both checks return false.
        /// </summary>
        public override bool HasAny32BitProhibitedTrainingImages()
            {
            return false;
            }

        public override bool HasAtleastOneRequiredChannelOn => this.AnalyzesBrightField;

        public override string UnableToPreviewMessageHtml => IncuCyteConstants.Analysis.ProcDefs.UnableToPreviewMessageHtml_Counting;

        public override bool HasAmbiguousColorChannels(Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet set)
            {
            return false;
            }

        public override string BrightFieldObjectName => this.PhaseObjectName;

        public override string PhaseDisplayName => "Brightfield"; 

        public string BrightFieldDescription => this.PhaseDescription; 
        /// <summary>
        /// The organoid description and title are built by GetChannelString from the phase flag and
        /// phase object name, with "Organoid Object" and "Organoid" as their labels.
        /// </summary>
        public string OrganoidDescription => this.GetChannelString(this.AnalyzesPhase, this.PhaseObjectName, "Organoid Object"); 

        public string BrightFieldTitle => this.PhaseTitle; 
        public string OrganoidTitle => this.GetChannelString(this.AnalyzesPhase, this.PhaseObjectName, "Organoid"); 

        /// <summary>
        /// Five segmentation types are offered for selection; the internal list adds the two
        /// surface-fit types, giving seven.
        /// </summary>
        protected override System.Collections.Generic.IEnumerable<ColorSegmentationType> SupportedSegmentationTypes
            {
            get
                {
                yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMask.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
                }
            }

        protected override System.Collections.Generic.IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes
            {
            get
                {
                yield return ColorSegmentationTypeCode.Adaptive.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.FixedThreshold.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMask.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMaskTopHat.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.SurfaceFitBackSub.ToColorSegmentationType();
                yield return ColorSegmentationTypeCode.NoMaskSurfaceFit.ToColorSegmentationType();
                }
            }

        public override string GetChannelSummaryDescription()
            {
            return $"Phase + Brightfield"; 
            }

        /// <summary>
        /// Only a mask channel configuration showing an OqcBrightFieldMaskType is changed: it is
        /// switched on and drawn as an outline of width 2. Other configurations and image types are
        /// left as they are.
        /// </summary>
        public override void SetPreviewMaskDefaults(Domain.Images.IImageType iType, Domain.Images.DeepView.DvEngineChannelConfiguration config)
            {
            if (!(config is Domain.Images.DeepView.DvEngineMaskChannelConfiguration maskConfig))
                return;

            if (iType is ImageTypes.OqcBrightFieldMaskType)
                {
                maskConfig.On = true;
                maskConfig.MaskConfig.OutlineMode = Solletra.Drawing.OutlineModeCode.Outline;
                maskConfig.MaskConfig.OutlineWidth = 2;
                }
            }
        }

    /// <summary>
    /// Persisted form of OqcProcDef; BrightField holds the engine parameters and may be null, in
    /// which case loading falls back to default parameters.
    /// </summary>
    public class OqcProcDefState:ProcDefState
        {
        public OrganoidBrightfieldEngDefState BrightField;

        public OqcProcDefState()
            {}

        public OqcProcDefState(OqcProcDef aProcDef):base(aProcDef)
            {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            // The engine parameters are copied field by field into a new state object.
            BrightField = new OrganoidBrightfieldEngDefState(aProcDef.EngineDef);
            }

        public override ProcDef ToProcDef(Domain.Images.IScanVesselImageFactory factory = null)
            {
            // Without a factory, a ThrowingScanVesselImageFactory is substituted, so OqcProcDef
            // always receives a non-null factory.
            factory = factory ?? new Domain.Images.Factories.ThrowingScanVesselImageFactory();
            return new OqcProcDef(this, factory);
            }

        public override PhaseModelState GetPhaseModel()
            {
            // Cannot scientifically create a phase model for data
            return null;
            }

        public override Analysis.ProcDefs.Colors.ColorEngDefStateSet GetColorEngDefs()
            {
            // No colors for our image
            return new Analysis.ProcDefs.Colors.ColorEngDefStateSet();
            }
        }
    }
