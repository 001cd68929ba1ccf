namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColorActivityImageChannelState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ColorImageChannelState : ImageChannelState {
        
        private string colorNameField;
        
        private int acquisitionTimeField;
        
        private int stareTimeField;
        
        private int frameCountField;
        
        /// <remarks/>
        public string ColorName {
            get {
                return this.colorNameField;
            }
            set {
                this.colorNameField = value;
            }
        }
        
        /// <remarks/>
        public int AcquisitionTime {
            get {
                return this.acquisitionTimeField;
            }
            set {
                this.acquisitionTimeField = value;
            }
        }
        
        /// <remarks/>
        public int StareTime {
            get {
                return this.stareTimeField;
            }
            set {
                this.stareTimeField = value;
            }
        }
        
        /// <remarks/>
        public int FrameCount {
            get {
                return this.frameCountField;
            }
            set {
                this.frameCountField = value;
            }
        }
    }
}
