namespace WebServices.IncuCyteWS.Standard {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SwInitialWoundMaskImagePayload : JobImagePayloadLite {
        
        private byte[] maskField;
        
        private ImageFileTypeCode maskFileTypeField;
        
        private PhaseObject[] objectsField;
        
        private SwInitialWoundMaskTaskResultState taskResultField;
        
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
        
        public SwInitialWoundMaskTaskResultState TaskResult {
            get {
                return this.taskResultField;
            }
            set {
                this.taskResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class CustomPlotGroupState {
        
        private SwellState[] swellsField;
        
        private System.Nullable<int> customPlotGroupIDField;
        
        private string nameField;
        
        private byte swellRowCountField;
        
        private byte swellColumnCountField;
        
        public SwellState[] Swells {
            get {
                return this.swellsField;
            }
            set {
                this.swellsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CustomPlotGroupID {
            get {
                return this.customPlotGroupIDField;
            }
            set {
                this.customPlotGroupIDField = value;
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
        
        public byte SwellRowCount {
            get {
                return this.swellRowCountField;
            }
            set {
                this.swellRowCountField = value;
            }
        }
        
        public byte SwellColumnCount {
            get {
                return this.swellColumnCountField;
            }
            set {
                this.swellColumnCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class PrintingMarkEstimationInfo {
        
        private bool canMarkField;
        
        private bool isDeviceReadyField;
        
        private double markingDuration_secField;
        
        private double timeTillNextScan_secField;
        
        private string drawerPositionField;
        
        private DeviceActivityTypeCode deviceActivityField;
        
        public bool CanMark {
            get {
                return this.canMarkField;
            }
            set {
                this.canMarkField = value;
            }
        }
        
        public bool IsDeviceReady {
            get {
                return this.isDeviceReadyField;
            }
            set {
                this.isDeviceReadyField = value;
            }
        }
        
        public double MarkingDuration_sec {
            get {
                return this.markingDuration_secField;
            }
            set {
                this.markingDuration_secField = value;
            }
        }
        
        public double TimeTillNextScan_sec {
            get {
                return this.timeTillNextScan_secField;
            }
            set {
                this.timeTillNextScan_secField = value;
            }
        }
        
        public string DrawerPosition {
            get {
                return this.drawerPositionField;
            }
            set {
                this.drawerPositionField = value;
            }
        }
        
        public DeviceActivityTypeCode DeviceActivity {
            get {
                return this.deviceActivityField;
            }
            set {
                this.deviceActivityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class VesselImageMarkState {
        
        private int idField;
        
        private int nameIDField;
        
        private PointF locationField;
        
        private string labelField;
        
        private string notesField;
        
        private VesselImageMarkGroup groupField;
        
        private System.Nullable<int> scoreField;
        
        private UserState userField;
        
        private SwellState swellField;
        
        private SwellSiteState siteField;
        
        private ScanDateTimeState markStartTimeField;
        
        private ScanDateTimeState markEndTimeField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int NameID {
            get {
                return this.nameIDField;
            }
            set {
                this.nameIDField = value;
            }
        }
        
        public PointF Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        public VesselImageMarkGroup Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Score {
            get {
                return this.scoreField;
            }
            set {
                this.scoreField = value;
            }
        }
        
        public UserState User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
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
        
        public ScanDateTimeState MarkStartTime {
            get {
                return this.markStartTimeField;
            }
            set {
                this.markStartTimeField = value;
            }
        }
        
        public ScanDateTimeState MarkEndTime {
            get {
                return this.markEndTimeField;
            }
            set {
                this.markEndTimeField = value;
            }
        }
    }
}
