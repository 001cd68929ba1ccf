namespace WebServices.IncuCyteWS.Standard {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class SphBrightFieldEngDefState {
        
        private System.Nullable<float> holeFillArea_um2Field;
        
        private SphBrightFieldObjectFiltersState objectFiltersField;
        
        private System.Nullable<int> sizeAdjustment_pixelsField;
        
        private int threshAboveBkgField;
        
        private bool computeC1MetricsField;
        
        private bool computeC2MetricsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> HoleFillArea_um2 {
            get {
                return this.holeFillArea_um2Field;
            }
            set {
                this.holeFillArea_um2Field = value;
            }
        }
        
        public SphBrightFieldObjectFiltersState ObjectFilters {
            get {
                return this.objectFiltersField;
            }
            set {
                this.objectFiltersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SizeAdjustment_pixels {
            get {
                return this.sizeAdjustment_pixelsField;
            }
            set {
                this.sizeAdjustment_pixelsField = value;
            }
        }
        
        public int ThreshAboveBkg {
            get {
                return this.threshAboveBkgField;
            }
            set {
                this.threshAboveBkgField = value;
            }
        }
        
        public bool ComputeC1Metrics {
            get {
                return this.computeC1MetricsField;
            }
            set {
                this.computeC1MetricsField = value;
            }
        }
        
        public bool ComputeC2Metrics {
            get {
                return this.computeC2MetricsField;
            }
            set {
                this.computeC2MetricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class SphBrightFieldObjectFiltersState {
        
        private System.Nullable<float> minAreaField;
        
        private System.Nullable<float> maxAreaField;
        
        private System.Nullable<float> minC1IntegratedIntensityField;
        
        private System.Nullable<float> maxC1IntegratedIntensityField;
        
        private System.Nullable<float> minC1MeanIntensityField;
        
        private System.Nullable<float> maxC1MeanIntensityField;
        
        private System.Nullable<float> minC2IntegratedIntensityField;
        
        private System.Nullable<float> maxC2IntegratedIntensityField;
        
        private System.Nullable<float> minC2MeanIntensityField;
        
        private System.Nullable<float> maxC2MeanIntensityField;
        
        private System.Nullable<float> minEccentricityField;
        
        private System.Nullable<float> maxEccentricityField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinArea {
            get {
                return this.minAreaField;
            }
            set {
                this.minAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxArea {
            get {
                return this.maxAreaField;
            }
            set {
                this.maxAreaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinC1IntegratedIntensity {
            get {
                return this.minC1IntegratedIntensityField;
            }
            set {
                this.minC1IntegratedIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxC1IntegratedIntensity {
            get {
                return this.maxC1IntegratedIntensityField;
            }
            set {
                this.maxC1IntegratedIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinC1MeanIntensity {
            get {
                return this.minC1MeanIntensityField;
            }
            set {
                this.minC1MeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxC1MeanIntensity {
            get {
                return this.maxC1MeanIntensityField;
            }
            set {
                this.maxC1MeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinC2IntegratedIntensity {
            get {
                return this.minC2IntegratedIntensityField;
            }
            set {
                this.minC2IntegratedIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxC2IntegratedIntensity {
            get {
                return this.maxC2IntegratedIntensityField;
            }
            set {
                this.maxC2IntegratedIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinC2MeanIntensity {
            get {
                return this.minC2MeanIntensityField;
            }
            set {
                this.minC2MeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxC2MeanIntensity {
            get {
                return this.maxC2MeanIntensityField;
            }
            set {
                this.maxC2MeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinEccentricity {
            get {
                return this.minEccentricityField;
            }
            set {
                this.minEccentricityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxEccentricity {
            get {
                return this.maxEccentricityField;
            }
            set {
                this.maxEccentricityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class NtProcDefState : ProcDefState {
        
        private PhaseEngDefState phaseNeuritesField;
        
        private ColorEngDefState colorNeuritesField;
        
        private ColorEngDefState nucleusField;
        
        private System.Nullable<bool> preFilterPhaseField;
        
        private System.Nullable<bool> neuritesFilterPhaseField;
        
        private System.Nullable<float> neuritesWidthPhase_umField;
        
        private System.Nullable<float> neuritesSensitivityPhaseField;
        
        private System.Nullable<float> minCellsWidthPhase_umField;
        
        private System.Nullable<float> neuritesFineSensitivityColorField;
        
        private System.Nullable<float> neuritesCoarseSensitivityColorField;
        
        private System.Nullable<float> neuritesWidthColor_umField;
        
        private System.Nullable<float> minCellsWidthColor_umField;
        
        private CubeColorState nucleusCubeColorField;
        
        private CubeColorState neuritesCubeColorField;
        
        public PhaseEngDefState PhaseNeurites {
            get {
                return this.phaseNeuritesField;
            }
            set {
                this.phaseNeuritesField = value;
            }
        }
        
        public ColorEngDefState ColorNeurites {
            get {
                return this.colorNeuritesField;
            }
            set {
                this.colorNeuritesField = value;
            }
        }
        
        public ColorEngDefState Nucleus {
            get {
                return this.nucleusField;
            }
            set {
                this.nucleusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> PreFilterPhase {
            get {
                return this.preFilterPhaseField;
            }
            set {
                this.preFilterPhaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> NeuritesFilterPhase {
            get {
                return this.neuritesFilterPhaseField;
            }
            set {
                this.neuritesFilterPhaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NeuritesWidthPhase_um {
            get {
                return this.neuritesWidthPhase_umField;
            }
            set {
                this.neuritesWidthPhase_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NeuritesSensitivityPhase {
            get {
                return this.neuritesSensitivityPhaseField;
            }
            set {
                this.neuritesSensitivityPhaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinCellsWidthPhase_um {
            get {
                return this.minCellsWidthPhase_umField;
            }
            set {
                this.minCellsWidthPhase_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NeuritesFineSensitivityColor {
            get {
                return this.neuritesFineSensitivityColorField;
            }
            set {
                this.neuritesFineSensitivityColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NeuritesCoarseSensitivityColor {
            get {
                return this.neuritesCoarseSensitivityColorField;
            }
            set {
                this.neuritesCoarseSensitivityColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NeuritesWidthColor_um {
            get {
                return this.neuritesWidthColor_umField;
            }
            set {
                this.neuritesWidthColor_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinCellsWidthColor_um {
            get {
                return this.minCellsWidthColor_umField;
            }
            set {
                this.minCellsWidthColor_umField = value;
            }
        }
        
        public CubeColorState NucleusCubeColor {
            get {
                return this.nucleusCubeColorField;
            }
            set {
                this.nucleusCubeColorField = value;
            }
        }
        
        public CubeColorState NeuritesCubeColor {
            get {
                return this.neuritesCubeColorField;
            }
            set {
                this.neuritesCubeColorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class AngProcDefState : ProcDefState {
        
        private ColorSegmentationEngDefState segmentationEngDefField;
        
        private int sizeAdjustment_pixelsField;
        
        private float maximumTubeWidth_umField;
        
        private float minimumBranchLength_umField;
        
        private AngTubeFiltersState tubeFiltersField;
        
        private ColorEngDefState nucleusField;
        
        private CubeColorState cubeColorField;
        
        private CubeColorState nucleusCubeColorField;
        
        public ColorSegmentationEngDefState SegmentationEngDef {
            get {
                return this.segmentationEngDefField;
            }
            set {
                this.segmentationEngDefField = value;
            }
        }
        
        public int SizeAdjustment_pixels {
            get {
                return this.sizeAdjustment_pixelsField;
            }
            set {
                this.sizeAdjustment_pixelsField = value;
            }
        }
        
        public float MaximumTubeWidth_um {
            get {
                return this.maximumTubeWidth_umField;
            }
            set {
                this.maximumTubeWidth_umField = value;
            }
        }
        
        public float MinimumBranchLength_um {
            get {
                return this.minimumBranchLength_umField;
            }
            set {
                this.minimumBranchLength_umField = value;
            }
        }
        
        public AngTubeFiltersState TubeFilters {
            get {
                return this.tubeFiltersField;
            }
            set {
                this.tubeFiltersField = value;
            }
        }
        
        public ColorEngDefState Nucleus {
            get {
                return this.nucleusField;
            }
            set {
                this.nucleusField = value;
            }
        }
        
        public CubeColorState CubeColor {
            get {
                return this.cubeColorField;
            }
            set {
                this.cubeColorField = value;
            }
        }
        
        public CubeColorState NucleusCubeColor {
            get {
                return this.nucleusCubeColorField;
            }
            set {
                this.nucleusCubeColorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class AngTubeFiltersState {
        
        private System.Nullable<float> minLength_umField;
        
        private System.Nullable<float> maxLength_umField;
        
        private System.Nullable<float> minMeanIntensityField;
        
        private System.Nullable<float> maxMeanIntensityField;
        
        private System.Nullable<int> minBranchPointCountField;
        
        private System.Nullable<int> maxBranchPointCountField;
        
        private System.Nullable<float> minWidth_umField;
        
        private System.Nullable<float> maxWidth_umField;
        
        private System.Nullable<float> minWidthUniformityField;
        
        private System.Nullable<float> maxWidthUniformityField;
        
        private System.Nullable<int> minNucleiField;
        
        private System.Nullable<int> maxNucleiField;
        
        private System.Nullable<float> minLengthPerNucleus_umField;
        
        private System.Nullable<float> maxLengthPerNucleus_umField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinLength_um {
            get {
                return this.minLength_umField;
            }
            set {
                this.minLength_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxLength_um {
            get {
                return this.maxLength_umField;
            }
            set {
                this.maxLength_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinMeanIntensity {
            get {
                return this.minMeanIntensityField;
            }
            set {
                this.minMeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxMeanIntensity {
            get {
                return this.maxMeanIntensityField;
            }
            set {
                this.maxMeanIntensityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinBranchPointCount {
            get {
                return this.minBranchPointCountField;
            }
            set {
                this.minBranchPointCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxBranchPointCount {
            get {
                return this.maxBranchPointCountField;
            }
            set {
                this.maxBranchPointCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinWidth_um {
            get {
                return this.minWidth_umField;
            }
            set {
                this.minWidth_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxWidth_um {
            get {
                return this.maxWidth_umField;
            }
            set {
                this.maxWidth_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinWidthUniformity {
            get {
                return this.minWidthUniformityField;
            }
            set {
                this.minWidthUniformityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxWidthUniformity {
            get {
                return this.maxWidthUniformityField;
            }
            set {
                this.maxWidthUniformityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MinNuclei {
            get {
                return this.minNucleiField;
            }
            set {
                this.minNucleiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MaxNuclei {
            get {
                return this.maxNucleiField;
            }
            set {
                this.maxNucleiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinLengthPerNucleus_um {
            get {
                return this.minLengthPerNucleus_umField;
            }
            set {
                this.minLengthPerNucleus_umField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxLengthPerNucleus_um {
            get {
                return this.maxLengthPerNucleus_umField;
            }
            set {
                this.maxLengthPerNucleus_umField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NtJobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngJobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoJobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SwJobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaJobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SphJobDetailsState))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class JobDetailsState {
        
        private string creatorField;
        
        private int creatorIDField;
        
        private System.DateTime createdAtField;
        
        private System.Nullable<System.DateTime> completedAtField;
        
        private JobStatusTypeCode statusField;
        
        private string notesField;
        
        private bool isOpenEndedField;
        
        private string nameField;
        
        private System.Nullable<int> jobIDField;
        
        private int vesselIDField;
        
        private JobTypeCode typeField;
        
        private int tasksCountField;
        
        private JobTaskErrorState[] jobErrorsField;
        
        private JobVersion versionField;
        
        private JobDetailsVesselSpecState jobDetailsVesselSpecField;
        
        public string Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        public int CreatorID {
            get {
                return this.creatorIDField;
            }
            set {
                this.creatorIDField = value;
            }
        }
        
        public System.DateTime CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CompletedAt {
            get {
                return this.completedAtField;
            }
            set {
                this.completedAtField = value;
            }
        }
        
        public JobStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public bool IsOpenEnded {
            get {
                return this.isOpenEndedField;
            }
            set {
                this.isOpenEndedField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
        
        public JobTypeCode Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public int TasksCount {
            get {
                return this.tasksCountField;
            }
            set {
                this.tasksCountField = value;
            }
        }
        
        public JobTaskErrorState[] JobErrors {
            get {
                return this.jobErrorsField;
            }
            set {
                this.jobErrorsField = value;
            }
        }
        
        public JobVersion Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public JobDetailsVesselSpecState JobDetailsVesselSpec {
            get {
                return this.jobDetailsVesselSpecField;
            }
            set {
                this.jobDetailsVesselSpecField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class JobDetailsVesselSpecState {
        
        private VesselTypeState vesselTypeField;
        
        private AcquisitionTypeCode acquisitionTypeField;
        
        private ScanOpticsConfigState opticsConfigField;
        
        private bool wideModeField;
        
        private ImageSize imageSizeField;
        
        private DateTimeScanPatternPair[] scanDateTimeScanPatternsField;
        
        private Color1ChannelCoreSpecState c1CoreSpecField;
        
        private Color2ChannelCoreSpecState c2CoreSpecField;
        
        private PhaseChannelCoreSpecState phaseCoreSpecField;
        
        private int imagePreSaveClockwiseRotationField;
        
        public VesselTypeState VesselType {
            get {
                return this.vesselTypeField;
            }
            set {
                this.vesselTypeField = value;
            }
        }
        
        public AcquisitionTypeCode AcquisitionType {
            get {
                return this.acquisitionTypeField;
            }
            set {
                this.acquisitionTypeField = value;
            }
        }
        
        public ScanOpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
        
        public bool WideMode {
            get {
                return this.wideModeField;
            }
            set {
                this.wideModeField = value;
            }
        }
        
        public ImageSize ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        public DateTimeScanPatternPair[] ScanDateTimeScanPatterns {
            get {
                return this.scanDateTimeScanPatternsField;
            }
            set {
                this.scanDateTimeScanPatternsField = value;
            }
        }
        
        public Color1ChannelCoreSpecState C1CoreSpec {
            get {
                return this.c1CoreSpecField;
            }
            set {
                this.c1CoreSpecField = value;
            }
        }
        
        public Color2ChannelCoreSpecState C2CoreSpec {
            get {
                return this.c2CoreSpecField;
            }
            set {
                this.c2CoreSpecField = value;
            }
        }
        
        public PhaseChannelCoreSpecState PhaseCoreSpec {
            get {
                return this.phaseCoreSpecField;
            }
            set {
                this.phaseCoreSpecField = value;
            }
        }
        
        public int ImagePreSaveClockwiseRotation {
            get {
                return this.imagePreSaveClockwiseRotationField;
            }
            set {
                this.imagePreSaveClockwiseRotationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class JobTaskErrorState {
        
        private System.Nullable<int> jobIDField;
        
        private System.DateTime scanDateTimeField;
        
        private SwellState swellField;
        
        private SwellSiteState siteField;
        
        private JobTaskStatusTypeCode statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        public System.DateTime ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
        
        public SwellState Swell {
            get {
                return this.swellField;
            }
            set {
                this.swellField = value;
            }
        }
        
        public SwellSiteState Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
}
