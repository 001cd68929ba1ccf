namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class MetricTypeState {
        
        private int idField;
        
        private bool diagnosticField;
        
        private string nameField;
        
        private string unitsField;
        
        private bool fixedRangeField;
        
        private float minRangeValueField;
        
        private float maxRangeValueField;
        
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
        public bool Diagnostic {
            get {
                return this.diagnosticField;
            }
            set {
                this.diagnosticField = value;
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
        
        /// <remarks/>
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }
        
        /// <remarks/>
        public bool FixedRange {
            get {
                return this.fixedRangeField;
            }
            set {
                this.fixedRangeField = value;
            }
        }
        
        /// <remarks/>
        public float MinRangeValue {
            get {
                return this.minRangeValueField;
            }
            set {
                this.minRangeValueField = value;
            }
        }
        
        /// <remarks/>
        public float MaxRangeValue {
            get {
                return this.maxRangeValueField;
            }
            set {
                this.maxRangeValueField = value;
            }
        }
    }
}
