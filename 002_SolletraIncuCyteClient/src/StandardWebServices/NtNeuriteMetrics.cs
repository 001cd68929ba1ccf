namespace Solletra.IncuCyte.Client.StandardWebServices {
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NtNeuriteMetrics : INtNeuriteMetricsState {

        private float fitScoreField;

        private float cellArea_umSqField;

        private float processedArea_umSqField;

        private float neuriteLength_umField;

        private int branchPointCountField;

        private int cellCountField;

        private NtNeuriteMetrics() {
            }

        public NtNeuriteMetrics(INtNeuriteMetricsState source) {
            this.FitScore = source.FitScore;
            this.NeuriteLength_um = source.NeuriteLength_um;
            this.BranchPointCount = source.BranchPointCount;
            this.CellCount = source.CellCount;
            this.CellArea_umSq = source.CellArea_umSq;
            this.ProcessedArea_umSq = source.ProcessedArea_umSq;
        }

        public static NtNeuriteMetrics Create(INtNeuriteMetricsState source) {

            if (source == null) {
                return null;
            }

            return new NtNeuriteMetrics(source);
        }

        public float FitScore {
            get {
                return this.fitScoreField;
            }
            set {
                this.fitScoreField = value;
            }
        }

        public float CellArea_umSq {
            get {
                return this.cellArea_umSqField;
            }
            set {
                this.cellArea_umSqField = value;
            }
        }

        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }

        public float NeuriteLength_um {
            get {
                return this.neuriteLength_umField;
            }
            set {
                this.neuriteLength_umField = value;
            }
        }

        public int BranchPointCount {
            get {
                return this.branchPointCountField;
            }
            set {
                this.branchPointCountField = value;
            }
        }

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
