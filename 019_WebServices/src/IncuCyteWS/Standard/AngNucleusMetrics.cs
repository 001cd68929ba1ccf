namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class AngNucleusMetrics {

        private float tubeArea_umSqField;

        private int nucleusCountField;

        private int tubeNucleusCountField;

        private int networkCountField;

        private float tubeLength_umField;

        private float processedArea_umSqField;

        /// <remarks/>
        public float TubeArea_umSq {
            get {
                return this.tubeArea_umSqField;
            }
            set {
                this.tubeArea_umSqField = value;
            }
        }

        /// <remarks/>
        public int NucleusCount {
            get {
                return this.nucleusCountField;
            }
            set {
                this.nucleusCountField = value;
            }
        }

        /// <remarks/>
        public int TubeNucleusCount {
            get {
                return this.tubeNucleusCountField;
            }
            set {
                this.tubeNucleusCountField = value;
            }
        }

        /// <remarks/>
        public int NetworkCount {
            get {
                return this.networkCountField;
            }
            set {
                this.networkCountField = value;
            }
        }

        /// <remarks/>
        public float TubeLength_um {
            get {
                return this.tubeLength_umField;
            }
            set {
                this.tubeLength_umField = value;
            }
        }

        /// <remarks/>
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
    }
}
