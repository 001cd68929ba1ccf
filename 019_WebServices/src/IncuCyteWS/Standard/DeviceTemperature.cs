namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class DeviceTemperature {
        
        private System.DateTime deviceDateTimeField;
        
        private DeviceActivityTypeCode deviceActivityField;
        
        private float gantryBoardDegreesCelciusField;
        
        private System.Nullable<float> opticsBoardDegreesCelciusField;
        
        private System.Nullable<float> cubeBoardDegreesCelciusField;
        
        private System.Nullable<float> humidityBoardDegreesCelciusField;
        
        private System.Nullable<float> humidityBoardRelativeHumidityField;
        
        private System.Nullable<float> cameraDegreesCelciusField;
        
        /// <remarks/>
        public System.DateTime DeviceDateTime {
            get {
                return this.deviceDateTimeField;
            }
            set {
                this.deviceDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public DeviceActivityTypeCode DeviceActivity {
            get {
                return this.deviceActivityField;
            }
            set {
                this.deviceActivityField = value;
            }
        }
        
        /// <remarks/>
        public float GantryBoardDegreesCelcius {
            get {
                return this.gantryBoardDegreesCelciusField;
            }
            set {
                this.gantryBoardDegreesCelciusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> OpticsBoardDegreesCelcius {
            get {
                return this.opticsBoardDegreesCelciusField;
            }
            set {
                this.opticsBoardDegreesCelciusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CubeBoardDegreesCelcius {
            get {
                return this.cubeBoardDegreesCelciusField;
            }
            set {
                this.cubeBoardDegreesCelciusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> HumidityBoardDegreesCelcius {
            get {
                return this.humidityBoardDegreesCelciusField;
            }
            set {
                this.humidityBoardDegreesCelciusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> HumidityBoardRelativeHumidity {
            get {
                return this.humidityBoardRelativeHumidityField;
            }
            set {
                this.humidityBoardRelativeHumidityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<float> CameraDegreesCelcius {
            get {
                return this.cameraDegreesCelciusField;
            }
            set {
                this.cameraDegreesCelciusField = value;
            }
        }
    }
}
