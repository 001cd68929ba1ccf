namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class NtNucleusMetrics {

        private int nucleusCountField;

        private float confluence_PercentField;

        private float meanEccentricityField;

        private float meanIntensityField;

        private float processedArea_umSqField;

        private float totalIntegratedIntensity_auField;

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
        public float Confluence_Percent {
            get {
                return this.confluence_PercentField;
            }
            set {
                this.confluence_PercentField = value;
            }
        }

        /// <remarks/>
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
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
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }

        /// <remarks/>
        public float TotalIntegratedIntensity_au {
            get {
                return this.totalIntegratedIntensity_auField;
            }
            set {
                this.totalIntegratedIntensity_auField = value;
            }
        }
    }
}
