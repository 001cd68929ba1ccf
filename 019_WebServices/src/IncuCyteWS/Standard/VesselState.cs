#pragma warning disable 1591

namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class TrayTypeCutoutState {
        
        private TrayTypeCutoutVesselTypeState[] cutoutVesselTypesField;
        
        private int orientationField;
        
        private PointF[] verticesField;
        
        private string nameField;
        
        /// <remarks/>
        public TrayTypeCutoutVesselTypeState[] CutoutVesselTypes {
            get {
                return this.cutoutVesselTypesField;
            }
            set {
                this.cutoutVesselTypesField = value;
            }
        }
        
        /// <remarks/>
        public int Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public PointF[] Vertices {
            get {
                return this.verticesField;
            }
            set {
                this.verticesField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class VesselWareState {
        
        private System.DateTime lastUpdatedField;
        
        private TrayTypeState[] traysField;
        
        private VesselTypeState[] vesselTypesField;
        
        private ScanPatternState[] sampleScanPatternsField;
        
        /// <remarks/>
        public System.DateTime LastUpdated {
            get {
                return this.lastUpdatedField;
            }
            set {
                this.lastUpdatedField = value;
            }
        }
        
        /// <remarks/>
        public TrayTypeState[] Trays {
            get {
                return this.traysField;
            }
            set {
                this.traysField = value;
            }
        }
        
        /// <remarks/>
        public VesselTypeState[] VesselTypes {
            get {
                return this.vesselTypesField;
            }
            set {
                this.vesselTypesField = value;
            }
        }
        
        /// <remarks/>
        public ScanPatternState[] SampleScanPatterns {
            get {
                return this.sampleScanPatternsField;
            }
            set {
                this.sampleScanPatternsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class JobWideVesselSpecState {
        
        private AcquisitionTypeCode acquisitionTypeField;
        
        private ImageSizePixelsState c1BackgroundImageSizeField;
        
        private Color1ChannelCoreSpecState c1CoreSpecField;
        
        private float c1UnmixField;
        
        private ImageSizePixelsState c2BackgroundImageSizeField;
        
        private Color2ChannelCoreSpecState c2CoreSpecField;
        
        private float c2UnmixField;
        
        private ScanOpticsConfigState opticsConfigField;
        
        private PhaseChannelCoreSpecState phaseCoreSpecField;
        
        private VesselTypeState vesselTypeField;
        
        private ImageSizeState vesselImageSizeField;
        
        /// <remarks/>
        public AcquisitionTypeCode AcquisitionType {
            get {
                return this.acquisitionTypeField;
            }
            set {
                this.acquisitionTypeField = value;
            }
        }
        
        /// <remarks/>
        public ImageSizePixelsState C1BackgroundImageSize {
            get {
                return this.c1BackgroundImageSizeField;
            }
            set {
                this.c1BackgroundImageSizeField = value;
            }
        }
        
        /// <remarks/>
        public Color1ChannelCoreSpecState C1CoreSpec {
            get {
                return this.c1CoreSpecField;
            }
            set {
                this.c1CoreSpecField = value;
            }
        }
        
        /// <remarks/>
        public float C1Unmix {
            get {
                return this.c1UnmixField;
            }
            set {
                this.c1UnmixField = value;
            }
        }
        
        /// <remarks/>
        public ImageSizePixelsState C2BackgroundImageSize {
            get {
                return this.c2BackgroundImageSizeField;
            }
            set {
                this.c2BackgroundImageSizeField = value;
            }
        }
        
        /// <remarks/>
        public Color2ChannelCoreSpecState C2CoreSpec {
            get {
                return this.c2CoreSpecField;
            }
            set {
                this.c2CoreSpecField = value;
            }
        }
        
        /// <remarks/>
        public float C2Unmix {
            get {
                return this.c2UnmixField;
            }
            set {
                this.c2UnmixField = value;
            }
        }
        
        /// <remarks/>
        public ScanOpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
        
        /// <remarks/>
        public PhaseChannelCoreSpecState PhaseCoreSpec {
            get {
                return this.phaseCoreSpecField;
            }
            set {
                this.phaseCoreSpecField = value;
            }
        }
        
        /// <remarks/>
        public VesselTypeState VesselType {
            get {
                return this.vesselTypeField;
            }
            set {
                this.vesselTypeField = value;
            }
        }
        
        /// <remarks/>
        public ImageSizeState VesselImageSize {
            get {
                return this.vesselImageSizeField;
            }
            set {
                this.vesselImageSizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaJobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoJobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SphJobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NtJobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngJobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SwJobWideSpecState))]
    public abstract partial class JobWideSpecState {
        
        private int jobIDField;
        
        private string jobNameField;
        
        private string controllerSerialNumberField;
        
        private string procDefExportXmlField;
        
        private JobVersion versionField;
        
        private JobWideVesselSpecState vesselField;
        
        /// <remarks/>
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        /// <remarks/>
        public string JobName {
            get {
                return this.jobNameField;
            }
            set {
                this.jobNameField = value;
            }
        }
        
        /// <remarks/>
        public string ControllerSerialNumber {
            get {
                return this.controllerSerialNumberField;
            }
            set {
                this.controllerSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ProcDefExportXml {
            get {
                return this.procDefExportXmlField;
            }
            set {
                this.procDefExportXmlField = value;
            }
        }
        
        /// <remarks/>
        public JobVersion Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public JobWideVesselSpecState Vessel {
            get {
                return this.vesselField;
            }
            set {
                this.vesselField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class BaProcDefState : ProcDefState {
        
        private int processingKeepoutBiased_pixelsField;
        
        private PhaseEngDefState phaseField;
        
        private ColorEngDefState color1Field;
        
        private ColorEngDefState color2Field;
        
        private ColorEngDefState crossChannelField;
        
        /// <remarks/>
        public int ProcessingKeepoutBiased_pixels {
            get {
                return this.processingKeepoutBiased_pixelsField;
            }
            set {
                this.processingKeepoutBiased_pixelsField = value;
            }
        }
        
        /// <remarks/>
        public PhaseEngDefState Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
        
        /// <remarks/>
        public ColorEngDefState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        /// <remarks/>
        public ColorEngDefState Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }
        
        /// <remarks/>
        public ColorEngDefState CrossChannel {
            get {
                return this.crossChannelField;
            }
            set {
                this.crossChannelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class PhaseEngDefState {
        
        private PhaseModelState phaseModelField;
        
        private System.Nullable<float> modelSizeAdjustmentField;
        
        private System.Nullable<float> holeFillArea_um2Field;
        
        private System.Nullable<int> sizeAdjustment_pixelsField;
        
        private PhaseFiltersState objectFiltersField;
        
        /// <remarks/>
        public PhaseModelState PhaseModel {
            get {
                return this.phaseModelField;
            }
            set {
                this.phaseModelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ModelSizeAdjustment {
            get {
                return this.modelSizeAdjustmentField;
            }
            set {
                this.modelSizeAdjustmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> HoleFillArea_um2 {
            get {
                return this.holeFillArea_um2Field;
            }
            set {
                this.holeFillArea_um2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SizeAdjustment_pixels {
            get {
                return this.sizeAdjustment_pixelsField;
            }
            set {
                this.sizeAdjustment_pixelsField = value;
            }
        }
        
        /// <remarks/>
        public PhaseFiltersState ObjectFilters {
            get {
                return this.objectFiltersField;
            }
            set {
                this.objectFiltersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class PhaseModelState {
        
        private int phaseModelIDField;
        
        private PhaseModelTypeCode phaseModelTypeField;
        
        private PhaseModelValuesState valuesField;
        
        private int processingKeepoutBiasedField;
        
        private JobVersion trainerVersionField;
        
        /// <remarks/>
        public int PhaseModelID {
            get {
                return this.phaseModelIDField;
            }
            set {
                this.phaseModelIDField = value;
            }
        }
        
        /// <remarks/>
        public PhaseModelTypeCode PhaseModelType {
            get {
                return this.phaseModelTypeField;
            }
            set {
                this.phaseModelTypeField = value;
            }
        }
        
        /// <remarks/>
        public PhaseModelValuesState Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public int ProcessingKeepoutBiased {
            get {
                return this.processingKeepoutBiasedField;
            }
            set {
                this.processingKeepoutBiasedField = value;
            }
        }
        
        /// <remarks/>
        public JobVersion TrainerVersion {
            get {
                return this.trainerVersionField;
            }
            set {
                this.trainerVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class PhaseModelValuesState {
        
        private int clusterCountField;
        
        private int dimensionCountField;
        
        private double[] meansField;
        
        private double[] weightsField;
        
        private double[] covariancesField;
        
        /// <remarks/>
        public int ClusterCount {
            get {
                return this.clusterCountField;
            }
            set {
                this.clusterCountField = value;
            }
        }
        
        /// <remarks/>
        public int DimensionCount {
            get {
                return this.dimensionCountField;
            }
            set {
                this.dimensionCountField = value;
            }
        }
        
        /// <remarks/>
        public double[] Means {
            get {
                return this.meansField;
            }
            set {
                this.meansField = value;
            }
        }
        
        /// <remarks/>
        public double[] Weights {
            get {
                return this.weightsField;
            }
            set {
                this.weightsField = value;
            }
        }
        
        /// <remarks/>
        public double[] Covariances {
            get {
                return this.covariancesField;
            }
            set {
                this.covariancesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class PhaseFiltersState {
        
        private System.Nullable<float> minArea_um2Field;
        
        private System.Nullable<float> maxArea_um2Field;
        
        private System.Nullable<float> minEccentricityField;
        
        private System.Nullable<float> maxEccentricityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinArea_um2 {
            get {
                return this.minArea_um2Field;
            }
            set {
                this.minArea_um2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MaxArea_um2 {
            get {
                return this.maxArea_um2Field;
            }
            set {
                this.maxArea_um2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> MinEccentricity {
            get {
                return this.minEccentricityField;
            }
            set {
                this.minEccentricityField = value;
            }
        }
        
        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://vendor.example/IncuCyteWS/")]
    public partial class ColorEngDefState {
        
        private ColorSegmentationEngDefState segmentationDefField;
        
        private ColorRefinementEngDefState refinementDefField;
        
        private System.Nullable<float> holeFillArea_um2Field;
        
        private System.Nullable<int> sizeAdjustment_pixelsField;
        
        private ColorFiltersState objectFiltersField;
        
        /// <remarks/>
        public ColorSegmentationEngDefState SegmentationDef {
            get {
                return this.segmentationDefField;
            }
            set {
                this.segmentationDefField = value;
            }
        }
        
        /// <remarks/>
        public ColorRefinementEngDefState RefinementDef {
            get {
                return this.refinementDefField;
            }
            set {
                this.refinementDefField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> HoleFillArea_um2 {
            get {
                return this.holeFillArea_um2Field;
            }
            set {
                this.holeFillArea_um2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SizeAdjustment_pixels {
            get {
                return this.sizeAdjustment_pixelsField;
            }
            set {
                this.sizeAdjustment_pixelsField = value;
            }
        }
        
        /// <remarks/>
        public ColorFiltersState ObjectFilters {
            get {
                return this.objectFiltersField;
            }
            set {
                this.objectFiltersField = value;
            }
        }
    }
}
