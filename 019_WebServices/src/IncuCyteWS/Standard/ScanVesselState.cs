namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ScanVesselState : VesselState {
        
        private int idField;
        
        private System.DateTime scanTimeField;
        
        private ScanVesselImageInfoState[] imageInfosField;
        
        private ImagePyramidLevelState[] imagePyramidLevelsField;
        
        private Gen1ServerMetric[] metricsField;
        
        private ImageMarkMetricState[] imageMarkMetricsField;
        
        private bool hasScanVesselMetricsField;
        
        private HardwareConfigState hardwareConfigField;
        
        private ScanOpticsConfigState opticsConfigField;
        
        private float cutColor1FromColor2Field;
        
        private float cutColor2FromColor1Field;
        
        private int imagePreSaveClockwiseRotationField;
        
        private bool hasSvMetricsForCurrentScanDateTimeField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ScanTime {
            get {
                return this.scanTimeField;
            }
            set {
                this.scanTimeField = value;
            }
        }
        
        /// <remarks/>
        public ScanVesselImageInfoState[] ImageInfos {
            get {
                return this.imageInfosField;
            }
            set {
                this.imageInfosField = value;
            }
        }
        
        /// <remarks/>
        public ImagePyramidLevelState[] ImagePyramidLevels {
            get {
                return this.imagePyramidLevelsField;
            }
            set {
                this.imagePyramidLevelsField = value;
            }
        }
        
        /// <remarks/>
        public Gen1ServerMetric[] Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
        
        /// <remarks/>
        public ImageMarkMetricState[] ImageMarkMetrics {
            get {
                return this.imageMarkMetricsField;
            }
            set {
                this.imageMarkMetricsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasScanVesselMetrics {
            get {
                return this.hasScanVesselMetricsField;
            }
            set {
                this.hasScanVesselMetricsField = value;
            }
        }
        
        /// <remarks/>
        public HardwareConfigState HardwareConfig {
            get {
                return this.hardwareConfigField;
            }
            set {
                this.hardwareConfigField = value;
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
        public float CutColor1FromColor2 {
            get {
                return this.cutColor1FromColor2Field;
            }
            set {
                this.cutColor1FromColor2Field = value;
            }
        }
        
        /// <remarks/>
        public float CutColor2FromColor1 {
            get {
                return this.cutColor2FromColor1Field;
            }
            set {
                this.cutColor2FromColor1Field = value;
            }
        }
        
        /// <remarks/>
        public int ImagePreSaveClockwiseRotation {
            get {
                return this.imagePreSaveClockwiseRotationField;
            }
            set {
                this.imagePreSaveClockwiseRotationField = value;
            }
        }
        
        /// <remarks/>
        public bool HasSvMetricsForCurrentScanDateTime {
            get {
                return this.hasSvMetricsForCurrentScanDateTimeField;
            }
            set {
                this.hasSvMetricsForCurrentScanDateTimeField = value;
            }
        }
    }
}
