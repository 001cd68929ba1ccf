namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchVessel {
        
        private int vesselIDField;
        
        private int vesselTypeIDField;
        
        private string vesselTypeNameField;
        
        private bool wideModeField;
        
        private ImageSize imageSizeField;
        
        private PhaseChannelCoreSpecState phaseField;
        
        private Color1ChannelCoreSpecState color1Field;
        
        private float color1UnmixField;
        
        private Color1ActivityChannelCoreSpecState color1ActivityField;
        
        private Color2ChannelCoreSpecState color2Field;
        
        private float color2UnmixField;
        
        private System.Nullable<System.DateTime> firstScanDateTimeField;
        
        private System.Nullable<System.DateTime> lastScanDateTimeField;
        
        private VesselDocumentationState vesselDocumentationField;
        
        private AcquisitionTypeCode acquisitionTypeField;
        
        private string color1NameField;
        
        private string color2NameField;
        
        private string magnificationField;
        
        private string cubeField;
        
        /// <remarks/>
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
        
        /// <remarks/>
        public int VesselTypeID {
            get {
                return this.vesselTypeIDField;
            }
            set {
                this.vesselTypeIDField = value;
            }
        }
        
        /// <remarks/>
        public string VesselTypeName {
            get {
                return this.vesselTypeNameField;
            }
            set {
                this.vesselTypeNameField = value;
            }
        }
        
        /// <remarks/>
        public bool WideMode {
            get {
                return this.wideModeField;
            }
            set {
                this.wideModeField = value;
            }
        }
        
        /// <remarks/>
        public ImageSize ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }
        
        /// <remarks/>
        public PhaseChannelCoreSpecState Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
        
        /// <remarks/>
        public Color1ChannelCoreSpecState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        /// <remarks/>
        public float Color1Unmix {
            get {
                return this.color1UnmixField;
            }
            set {
                this.color1UnmixField = value;
            }
        }
        
        /// <remarks/>
        public Color1ActivityChannelCoreSpecState Color1Activity {
            get {
                return this.color1ActivityField;
            }
            set {
                this.color1ActivityField = value;
            }
        }
        
        /// <remarks/>
        public Color2ChannelCoreSpecState Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }
        
        /// <remarks/>
        public float Color2Unmix {
            get {
                return this.color2UnmixField;
            }
            set {
                this.color2UnmixField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FirstScanDateTime {
            get {
                return this.firstScanDateTimeField;
            }
            set {
                this.firstScanDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastScanDateTime {
            get {
                return this.lastScanDateTimeField;
            }
            set {
                this.lastScanDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public VesselDocumentationState VesselDocumentation {
            get {
                return this.vesselDocumentationField;
            }
            set {
                this.vesselDocumentationField = value;
            }
        }
        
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
        public string Color1Name {
            get {
                return this.color1NameField;
            }
            set {
                this.color1NameField = value;
            }
        }
        
        /// <remarks/>
        public string Color2Name {
            get {
                return this.color2NameField;
            }
            set {
                this.color2NameField = value;
            }
        }
        
        /// <remarks/>
        public string Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        
        /// <remarks/>
        public string Cube {
            get {
                return this.cubeField;
            }
            set {
                this.cubeField = value;
            }
        }
    }
}
