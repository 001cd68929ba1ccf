namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class NtNeuriteMetrics {

        private float fitScoreField;

        private float cellArea_umSqField;

        private float processedArea_umSqField;

        private float neuriteLength_umField;

        private int branchPointCountField;

        private int cellCountField;

        /// <remarks/>
        public float FitScore {
            get {
                return this.fitScoreField;
            }
            set {
                this.fitScoreField = value;
            }
        }

        /// <remarks/>
        public float CellArea_umSq {
            get {
                return this.cellArea_umSqField;
            }
            set {
                this.cellArea_umSqField = value;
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
        public float NeuriteLength_um {
            get {
                return this.neuriteLength_umField;
            }
            set {
                this.neuriteLength_umField = value;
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
        public int CellCount {
            get {
                return this.cellCountField;
            }
            set {
                this.cellCountField = value;
            }
        }
    }
}
