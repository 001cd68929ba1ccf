namespace WebServices.IncuCyteWS.Standard {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class SwWoundMaskTaskResultState {
        private byte[] maskField;
        
        private ImageFileTypeCode maskFileTypeField;
        
        private PhaseObject[] objectsField;
        
        private SwInitialWoundMaskTaskResultState initialWoundMaskValuesField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
            }
        }
        
        public ImageFileTypeCode MaskFileType {
            get {
                return this.maskFileTypeField;
            }
            set {
                this.maskFileTypeField = value;
            }
        }
        
        public PhaseObject[] Objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
        
        public SwInitialWoundMaskTaskResultState InitialWoundMaskValues {
            get {
                return this.initialWoundMaskValuesField;
            }
            set {
                this.initialWoundMaskValuesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class SwTaskResultState {
        private SwPhaseChannelTaskResultState phaseTaskResultField;
        
        private SwColorTaskResultState color1TaskResultField;
        
        private ImageBytesAndFileTypeState c1BackgroundField;
        
        private uint[] c1BackgroundSubHistogramField;
        
        private SwColorTaskResultState color2TaskResultField;
        
        private ImageBytesAndFileTypeState c2BackgroundField;
        
        private uint[] c2BackgroundSubHistogramField;
        
        private SwMetrics metricsField;
        
        private JobTaskStatusTypeCode statusField;
        
        public SwPhaseChannelTaskResultState PhaseTaskResult {
            get {
                return this.phaseTaskResultField;
            }
            set {
                this.phaseTaskResultField = value;
            }
        }
        
        public SwColorTaskResultState Color1TaskResult {
            get {
                return this.color1TaskResultField;
            }
            set {
                this.color1TaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C1Background {
            get {
                return this.c1BackgroundField;
            }
            set {
                this.c1BackgroundField = value;
            }
        }
        
        public uint[] C1BackgroundSubHistogram {
            get {
                return this.c1BackgroundSubHistogramField;
            }
            set {
                this.c1BackgroundSubHistogramField = value;
            }
        }
        
        public SwColorTaskResultState Color2TaskResult {
            get {
                return this.color2TaskResultField;
            }
            set {
                this.color2TaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C2Background {
            get {
                return this.c2BackgroundField;
            }
            set {
                this.c2BackgroundField = value;
            }
        }
        
        public uint[] C2BackgroundSubHistogram {
            get {
                return this.c2BackgroundSubHistogramField;
            }
            set {
                this.c2BackgroundSubHistogramField = value;
            }
        }
        
        public SwMetrics Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class SwPhaseMetrics {
        private float widthField;
        
        private float confluenceField;
        
        private float relativeWoundDensityField;
        
        private float fitScoreField;
        
        private int objectCountField;
        
        public float Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
            }
        }
        
        public float Confluence {
            get {
                return this.confluenceField;
            }
            set {
                this.confluenceField = value;
            }
        }
        
        public float RelativeWoundDensity {
            get {
                return this.relativeWoundDensityField;
            }
            set {
                this.relativeWoundDensityField = value;
            }
        }
        
        public float FitScore {
            get {
                return this.fitScoreField;
            }
            set {
                this.fitScoreField = value;
            }
        }
        
        public int ObjectCount {
            get {
                return this.objectCountField;
            }
            set {
                this.objectCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class SwColorMetrics {
        private int woundCountField;
        
        private int totalCountField;
        
        private float woundConfluenceField;
        
        private float woundCellsArea_umSqField;
        
        private float totalCellsArea_umSqField;
        
        public int WoundCount {
            get {
                return this.woundCountField;
            }
            set {
                this.woundCountField = value;
            }
        }
        
        public int TotalCount {
            get {
                return this.totalCountField;
            }
            set {
                this.totalCountField = value;
            }
        }
        
        public float WoundConfluence {
            get {
                return this.woundConfluenceField;
            }
            set {
                this.woundConfluenceField = value;
            }
        }
        
        public float WoundCellsArea_umSq {
            get {
                return this.woundCellsArea_umSqField;
            }
            set {
                this.woundCellsArea_umSqField = value;
            }
        }
        
        public float TotalCellsArea_umSq {
            get {
                return this.totalCellsArea_umSqField;
            }
            set {
                this.totalCellsArea_umSqField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class ChemoMetrics {
        private ChemoPhaseMetrics phaseTopMetricsField;
        
        private ChemoPhaseMetrics phaseBottomMetricsField;
        
        private ChemoColorMetrics color1TopMetricsField;
        
        private ChemoColorMetrics color1BottomMetricsField;
        
        private ChemoColorMetrics color2TopMetricsField;
        
        private ChemoColorMetrics color2BottomMetricsField;
        
        public ChemoPhaseMetrics PhaseTopMetrics {
            get {
                return this.phaseTopMetricsField;
            }
            set {
                this.phaseTopMetricsField = value;
            }
        }
        
        public ChemoPhaseMetrics PhaseBottomMetrics {
            get {
                return this.phaseBottomMetricsField;
            }
            set {
                this.phaseBottomMetricsField = value;
            }
        }
        
        public ChemoColorMetrics Color1TopMetrics {
            get {
                return this.color1TopMetricsField;
            }
            set {
                this.color1TopMetricsField = value;
            }
        }
        
        public ChemoColorMetrics Color1BottomMetrics {
            get {
                return this.color1BottomMetricsField;
            }
            set {
                this.color1BottomMetricsField = value;
            }
        }
        
        public ChemoColorMetrics Color2TopMetrics {
            get {
                return this.color2TopMetricsField;
            }
            set {
                this.color2TopMetricsField = value;
            }
        }
        
        public ChemoColorMetrics Color2BottomMetrics {
            get {
                return this.color2BottomMetricsField;
            }
            set {
                this.color2BottomMetricsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class ScanVesselImageInfoState : BlenderImageInfoState {
        private int idField;
        
        private int vesselIDField;
        
        private System.DateTime scanDateTimeField;
        
        private SwellState swellField;
        
        private SwellSiteState swellSiteField;
        
        private System.DateTime acquiredAtField;
        
        private ScanVesselImageTypeCode imageTypeField;
        
        private ImageSizePixelsState chipSourceImageSizeField;
        
        private System.Nullable<float> imageMedianField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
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
        
        public SwellSiteState SwellSite {
            get {
                return this.swellSiteField;
            }
            set {
                this.swellSiteField = value;
            }
        }
        
        public System.DateTime AcquiredAt {
            get {
                return this.acquiredAtField;
            }
            set {
                this.acquiredAtField = value;
            }
        }
        
        public ScanVesselImageTypeCode ImageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }
        
        public ImageSizePixelsState ChipSourceImageSize {
            get {
                return this.chipSourceImageSizeField;
            }
            set {
                this.chipSourceImageSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> ImageMedian {
            get {
                return this.imageMedianField;
            }
            set {
                this.imageMedianField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BlenderImageInfoState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CalTestImageInfoState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScanVesselImageInfoState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobImageInfoState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class ImageInfoState {
        private ImageSizeState sizeField;
        
        private System.Nullable<float> scaleField;
        
        private System.Nullable<float> biasField;
        
        private System.Nullable<float> noiseStdField;
        
        public ImageSizeState Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> Scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> Bias {
            get {
                return this.biasField;
            }
            set {
                this.biasField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> NoiseStd {
            get {
                return this.noiseStdField;
            }
            set {
                this.noiseStdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://instrumentvendor.example/IncuCyteWS/")]
    public class CalTestImageInfoState : BlenderImageInfoState {
        private int idField;
        
        private System.DateTime dateTimeField;
        
        private CalTestImageTypeCode imageTypeField;
        
        private string calTestImageSiteFriendlyNameField;
        
        private string calTestImageSiteFilePrefixField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public CalTestImageTypeCode ImageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }
        
        public string CalTestImageSiteFriendlyName {
            get {
                return this.calTestImageSiteFriendlyNameField;
            }
            set {
                this.calTestImageSiteFriendlyNameField = value;
            }
        }
        
        public string CalTestImageSiteFilePrefix {
            get {
                return this.calTestImageSiteFilePrefixField;
            }
            set {
                this.calTestImageSiteFilePrefixField = value;
            }
        }
    }
}
