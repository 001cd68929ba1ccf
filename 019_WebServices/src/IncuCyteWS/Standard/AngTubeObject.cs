namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class AngTubeObject {

        private int indexField;

        private bool passedField;

        private bool isClusterField;

        private float areaField;

        private float lengthField;

        private float meanIntensityField;

        private int branchPointCountField;

        private float widthUniformityField;

        private System.Nullable<int> nucleusCountField;

        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }

        /// <remarks/>
        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }

        /// <remarks/>
        public bool IsCluster {
            get {
                return this.isClusterField;
            }
            set {
                this.isClusterField = value;
            }
        }

        /// <remarks/>
        public float Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }

        /// <remarks/>
        public float Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }

        /// <remarks/>
        public float MeanIntensity {
            get {
                return this.meanIntensityField;
            }
            set {
                this.meanIntensityField = value;
            }
        }

        /// <remarks/>
        public int BranchPointCount {
            get {
                return this.branchPointCountField;
            }
            set {
                this.branchPointCountField = value;
            }
        }

        /// <remarks/>
        public float WidthUniformity {
            get {
                return this.widthUniformityField;
            }
            set {
                this.widthUniformityField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> NucleusCount {
            get {
                return this.nucleusCountField;
            }
            set {
                this.nucleusCountField = value;
            }
        }
    }
}
