namespace Solletra.IncuCyte.Client.StandardWebServices {
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Metrics;
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NtMetrics : INtMetricsState {
    
        private NtNeuriteMetrics phaseNeuriteMetricsField;
    
        private NtNeuriteMetrics colorNeuriteMetricsField;
    
        private NtNucleusMetrics nucleusMetricsField;

        private NtMetrics() {
            }

        public NtMetrics(INtMetricsState source) {
            this.PhaseNeuriteMetrics = NtNeuriteMetrics.Create(source.PhaseNeuriteMetrics);
            this.ColorNeuriteMetrics = NtNeuriteMetrics.Create(source.ColorNeuriteMetrics);
            this.NucleusMetrics = NtNucleusMetrics.Create(source.NucleusMetrics);
        }

        public static NtMetrics Create(INtMetricsState source)
        {
            if (source == null)
            {
                return null;
            }

            return new NtMetrics(source);
        }

        INtNeuriteMetricsState INtMetricsState.PhaseNeuriteMetrics 
        {
            get
            {
                return this.PhaseNeuriteMetrics;
            }
        }

        INtNeuriteMetricsState INtMetricsState.ColorNeuriteMetrics 
        {
            get
            {
                return this.ColorNeuriteMetrics;
            }
        }

        INtNucleusMetricsState INtMetricsState.NucleusMetrics 
        {
            get
            {
                return this.NucleusMetrics;
            }
        }

        public NtNeuriteMetrics PhaseNeuriteMetrics {
            get {
                return this.phaseNeuriteMetricsField;
            }
            set {
                this.phaseNeuriteMetricsField = value;
            }
        }
    
        public NtNeuriteMetrics ColorNeuriteMetrics {
            get {
                return this.colorNeuriteMetricsField;
            }
            set {
                this.colorNeuriteMetricsField = value;
            }
        }
    
        public NtNucleusMetrics NucleusMetrics {
            get {
                return this.nucleusMetricsField;
            }
            set {
                this.nucleusMetricsField = value;
            }
        }
    }
}
