namespace Solletra.IncuCyte.Client.StandardWebServices {
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NtNucleusMetrics : INtNucleusMetricsState {

        private int nucleusCountField;

        private float confluence_PercentField;

        private float meanEccentricityField;

        private float meanIntensityField;

        private float processedArea_umSqField;

        private float totalIntegratedIntensity_auField;

        private NtNucleusMetrics() {
            }

        public NtNucleusMetrics(INtNucleusMetricsState source) {
            this.NucleusCount = source.NucleusCount;
            this.Confluence_Percent = source.Confluence_Percent;
            this.MeanEccentricity = source.MeanEccentricity;
            this.MeanIntensity = source.MeanIntensity;
            this.ProcessedArea_umSq = source.ProcessedArea_umSq;
            this.TotalIntegratedIntensity_au = source.TotalIntegratedIntensity_au;
        }

        public static NtNucleusMetrics Create(INtNucleusMetricsState source) {
            if (source == null) {
                return null;
            }

            return new NtNucleusMetrics(source);
        }

        public int NucleusCount 
        {
            get {
                return this.nucleusCountField;
            }
            set {
                this.nucleusCountField = value;
            }
        }
    
        public float Confluence_Percent 
        {
            get {
                return this.confluence_PercentField;
            }
            set {
                this.confluence_PercentField = value;
            }
        }
    
        public float MeanEccentricity 
        {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
            }
        }
    
        public float MeanIntensity 
        {
            get {
                return this.meanIntensityField;
            }
            set {
                this.meanIntensityField = value;
            }
        }
    
        public float ProcessedArea_umSq 
        {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
    
        public float TotalIntegratedIntensity_au 
        {
            get {
                return this.totalIntegratedIntensity_auField;
            }
            set {
                this.totalIntegratedIntensity_auField = value;
            }
        }
    }
}
