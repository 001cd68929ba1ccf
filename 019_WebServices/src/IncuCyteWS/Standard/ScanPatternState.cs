namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ScanPatternState {
        
        private int idField;
        
        private int imagesPerSwellField;
        
        private ObjectiveMagnificationCode magnificationField;
        
        private string nameField;
        
        private bool samplePatternField;
        
        private SwellState[] swellsField;
        
        private int vesselTypeIDField;
        
        private bool isWholeWellSamplePatternField;
        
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
        public int ImagesPerSwell {
            get {
                return this.imagesPerSwellField;
            }
            set {
                this.imagesPerSwellField = value;
            }
        }
        
        /// <remarks/>
        public ObjectiveMagnificationCode Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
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
        public bool SamplePattern {
            get {
                return this.samplePatternField;
            }
            set {
                this.samplePatternField = value;
            }
        }
        
        /// <remarks/>
        public SwellState[] Swells {
            get {
                return this.swellsField;
            }
            set {
                this.swellsField = value;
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
        public bool IsWholeWellSamplePattern {
            get {
                return this.isWholeWellSamplePatternField;
            }
            set {
                this.isWholeWellSamplePatternField = value;
            }
        }
    }
}
