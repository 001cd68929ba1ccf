namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.example/IncuCyteWS/")]
    public partial class SearchJob {
        
        private int jobIDField;
        
        private string nameField;
        
        private string creatorField;
        
        private System.DateTime createdAtField;
        
        private System.Nullable<System.DateTime> completedAtField;
        
        private string labelField;
        
        private string cellTypeField;
        
        private JobTypeCode jobTypeField;
        
        private int vesselIDField;
        
        private System.Nullable<System.DateTime> vesselFirstScannedAtField;
        
        private System.Nullable<System.DateTime> vesselLastScannedAtField;
        
        private string vesselTypeNameField;
        
        private int vesselTypeIDField;
        
        private bool hasErrorsField;
        
        private bool phaseOnField;
        
        private bool color1OnField;
        
        private bool color2OnField;
        
        private string color1NameField;
        
        private string color2NameField;
        
        private JobStatusTypeCode jobStatusField;
        
        private bool isOpenEndedField;
        
        private string cubeField;
        
        private string magnificationField;
        
        private int creatorIDField;
        
        private AcquisitionTypeCode acquisitionTypeField;
        
        private string processingDefinitionNameField;
        
        private string notesField;
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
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
        
        public string Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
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
        
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        public string CellType {
            get {
                return this.cellTypeField;
            }
            set {
                this.cellTypeField = value;
            }
        }
        
        public JobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VesselFirstScannedAt {
            get {
                return this.vesselFirstScannedAtField;
            }
            set {
                this.vesselFirstScannedAtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VesselLastScannedAt {
            get {
                return this.vesselLastScannedAtField;
            }
            set {
                this.vesselLastScannedAtField = value;
            }
        }
        
        public string VesselTypeName {
            get {
                return this.vesselTypeNameField;
            }
            set {
                this.vesselTypeNameField = value;
            }
        }
        
        public int VesselTypeID {
            get {
                return this.vesselTypeIDField;
            }
            set {
                this.vesselTypeIDField = value;
            }
        }
        
        public bool HasErrors {
            get {
                return this.hasErrorsField;
            }
            set {
                this.hasErrorsField = value;
            }
        }
        
        public bool PhaseOn {
            get {
                return this.phaseOnField;
            }
            set {
                this.phaseOnField = value;
            }
        }
        
        public bool Color1On {
            get {
                return this.color1OnField;
            }
            set {
                this.color1OnField = value;
            }
        }
        
        public bool Color2On {
            get {
                return this.color2OnField;
            }
            set {
                this.color2OnField = value;
            }
        }
        
        public string Color1Name {
            get {
                return this.color1NameField;
            }
            set {
                this.color1NameField = value;
            }
        }
        
        public string Color2Name {
            get {
                return this.color2NameField;
            }
            set {
                this.color2NameField = value;
            }
        }
        
        public JobStatusTypeCode JobStatus {
            get {
                return this.jobStatusField;
            }
            set {
                this.jobStatusField = value;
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
        
        public string Cube {
            get {
                return this.cubeField;
            }
            set {
                this.cubeField = value;
            }
        }
        
        public string Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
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
        
        public AcquisitionTypeCode AcquisitionType {
            get {
                return this.acquisitionTypeField;
            }
            set {
                this.acquisitionTypeField = value;
            }
        }
        
        public string ProcessingDefinitionName {
            get {
                return this.processingDefinitionNameField;
            }
            set {
                this.processingDefinitionNameField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.example/IncuCyteWS/")]
    public partial class ObjectiveState {
        
        private SnSizeFState correctedFov_mmField;
        
        private int idField;
        
        private ObjectiveMagnificationCode magnificationCodeField;
        
        private float magnificationFactorField;
        
        private string nameField;
        
        public SnSizeFState CorrectedFov_mm {
            get {
                return this.correctedFov_mmField;
            }
            set {
                this.correctedFov_mmField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public ObjectiveMagnificationCode MagnificationCode {
            get {
                return this.magnificationCodeField;
            }
            set {
                this.magnificationCodeField = value;
            }
        }
        
        public float MagnificationFactor {
            get {
                return this.magnificationFactorField;
            }
            set {
                this.magnificationFactorField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.example/IncuCyteWS/")]
    public partial class CubeColorState {
        
        private int idField;
        
        private string unitsField;
        
        private int waveLengthField;
        
        private int minimumAcquisitionTimeField;
        
        private int maximumAcquisitionTimeField;
        
        private int defaultAcquisitionTimeField;
        
        private string nameField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        public int WaveLength {
            get {
                return this.waveLengthField;
            }
            set {
                this.waveLengthField = value;
            }
        }
        
        public int MinimumAcquisitionTime {
            get {
                return this.minimumAcquisitionTimeField;
            }
            set {
                this.minimumAcquisitionTimeField = value;
            }
        }
        
        public int MaximumAcquisitionTime {
            get {
                return this.maximumAcquisitionTimeField;
            }
            set {
                this.maximumAcquisitionTimeField = value;
            }
        }
        
        public int DefaultAcquisitionTime {
            get {
                return this.defaultAcquisitionTimeField;
            }
            set {
                this.defaultAcquisitionTimeField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImpliedTypeScheduleVesselState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleVesselState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScanVesselState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.example/IncuCyteWS/")]
    public abstract partial class VesselState {
        
        private VesselTypeState vesselTypeField;
        
        private AcquisitionTypeCode acquisitionTypeField;
        
        private bool wideModeField;
        
        private BrightFieldImageChannelState brightFieldField;
        
        private PhaseImageChannelState phaseField;
        
        private ColorImageChannelState color1Field;
        
        private ColorImageChannelState color2Field;
        
        private ColorActivityImageChannelState color1ActivityField;
        
        private ScanPatternState scanPatternField;
        
        private VesselDocumentationState documentationField;
        
        private int scanOrderIndexField;
        
        private int postScanDelaySecondsField;
        
        private ImageSizeState imageSizeField;
        
        private int totalTrayCountField;
        
        private int trayPositionIndexField;
        
        private int cutoutPositionIndexField;
        
        private string cutoutNameField;
        
        private ScheduleJobState scheduleJobField;
        
        private float color1UnmixField;
        
        private float color2UnmixField;
        
        private float color1FocusOffsetField;
        
        private float color2FocusOffsetField;
        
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
        
        public bool WideMode {
            get {
                return this.wideModeField;
            }
            set {
                this.wideModeField = value;
            }
        }
        
        public BrightFieldImageChannelState BrightField {
            get {
                return this.brightFieldField;
            }
            set {
                this.brightFieldField = value;
            }
        }
        
        public PhaseImageChannelState Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
        
        public ColorImageChannelState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        public ColorImageChannelState Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }
        
        public ColorActivityImageChannelState Color1Activity {
            get {
                return this.color1ActivityField;
            }
            set {
                this.color1ActivityField = value;
            }
        }
        
        public ScanPatternState ScanPattern {
            get {
                return this.scanPatternField;
            }
            set {
                this.scanPatternField = value;
            }
        }
        
        public VesselDocumentationState Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        public int ScanOrderIndex {
            get {
                return this.scanOrderIndexField;
            }
            set {
                this.scanOrderIndexField = value;
            }
        }
        
        public int PostScanDelaySeconds {
            get {
                return this.postScanDelaySecondsField;
            }
            set {
                this.postScanDelaySecondsField = value;
            }
        }
        
        public ImageSizeState ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        public int TotalTrayCount {
            get {
                return this.totalTrayCountField;
            }
            set {
                this.totalTrayCountField = value;
            }
        }
        
        public int TrayPositionIndex {
            get {
                return this.trayPositionIndexField;
            }
            set {
                this.trayPositionIndexField = value;
            }
        }
        
        public int CutoutPositionIndex {
            get {
                return this.cutoutPositionIndexField;
            }
            set {
                this.cutoutPositionIndexField = value;
            }
        }
        
        public string CutoutName {
            get {
                return this.cutoutNameField;
            }
            set {
                this.cutoutNameField = value;
            }
        }
        
        public ScheduleJobState ScheduleJob {
            get {
                return this.scheduleJobField;
            }
            set {
                this.scheduleJobField = value;
            }
        }
        
        public float Color1Unmix {
            get {
                return this.color1UnmixField;
            }
            set {
                this.color1UnmixField = value;
            }
        }
        
        public float Color2Unmix {
            get {
                return this.color2UnmixField;
            }
            set {
                this.color2UnmixField = value;
            }
        }
        
        public float Color1FocusOffset {
            get {
                return this.color1FocusOffsetField;
            }
            set {
                this.color1FocusOffsetField = value;
            }
        }
        
        public float Color2FocusOffset {
            get {
                return this.color2FocusOffsetField;
            }
            set {
                this.color2FocusOffsetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VesselTypeState))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.example/IncuCyteWS/")]
    public partial class ImpliedTypeVesselTypeState {
        
        private int idField;
        
        private string nameField;
        
        private SwellState[] validSwellsField;
        
        private System.Drawing.SizeF swellSizeField;
        
        private System.Drawing.Size sizeInSwellsField;
        
        private System.Drawing.SizeF swellSeparationField;
        
        private System.Drawing.PointF offsetField;
        
        private float growthAreaField;
        
        private float growthSurfaceThicknessField;
        
        private System.Drawing.PointF[] outerVerticesField;
        
        private System.Drawing.PointF[] innerVerticesField;
        
        private string[] catalogEntriesField;
        
        private string manufacturerNameField;
        
        private AcquisitionTypeCode[] validVesselScanTypesCodesField;
        
        private System.Nullable<float> plateWellDepthField;
        
        private System.Nullable<WellShapeTypeCode> wellShapeField;
        
        private System.Nullable<float> flaskLipDepthField;
        
        private ObjectiveMagnificationCode magnificationField;
        
        private bool availableField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public SwellState[] ValidSwells {
            get {
                return this.validSwellsField;
            }
            set {
                this.validSwellsField = value;
            }
        }
        
        public System.Drawing.SizeF SwellSize {
            get {
                return this.swellSizeField;
            }
            set {
                this.swellSizeField = value;
            }
        }
        
        public System.Drawing.Size SizeInSwells {
            get {
                return this.sizeInSwellsField;
            }
            set {
                this.sizeInSwellsField = value;
            }
        }
        
        public System.Drawing.SizeF SwellSeparation {
            get {
                return this.swellSeparationField;
            }
            set {
                this.swellSeparationField = value;
            }
        }
        
        public System.Drawing.PointF Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        public float GrowthArea {
            get {
                return this.growthAreaField;
            }
            set {
                this.growthAreaField = value;
            }
        }
        
        public float GrowthSurfaceThickness {
            get {
                return this.growthSurfaceThicknessField;
            }
            set {
                this.growthSurfaceThicknessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Drawing.PointF[] OuterVertices {
            get {
                return this.outerVerticesField;
            }
            set {
                this.outerVerticesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Drawing.PointF[] InnerVertices {
            get {
                return this.innerVerticesField;
            }
            set {
                this.innerVerticesField = value;
            }
        }
        
        public string[] CatalogEntries {
            get {
                return this.catalogEntriesField;
            }
            set {
                this.catalogEntriesField = value;
            }
        }
        
        public string ManufacturerName {
            get {
                return this.manufacturerNameField;
            }
            set {
                this.manufacturerNameField = value;
            }
        }
        
        public AcquisitionTypeCode[] ValidVesselScanTypesCodes {
            get {
                return this.validVesselScanTypesCodesField;
            }
            set {
                this.validVesselScanTypesCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> PlateWellDepth {
            get {
                return this.plateWellDepthField;
            }
            set {
                this.plateWellDepthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<WellShapeTypeCode> WellShape {
            get {
                return this.wellShapeField;
            }
            set {
                this.wellShapeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> FlaskLipDepth {
            get {
                return this.flaskLipDepthField;
            }
            set {
                this.flaskLipDepthField = value;
            }
        }
        
        public ObjectiveMagnificationCode Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        
        public bool Available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
    }
}
