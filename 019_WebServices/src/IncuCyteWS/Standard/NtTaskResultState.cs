namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class NtTaskResultState {

        private JobTaskStatusTypeCode statusField;

        private NtPhaseNeuriteTaskResultState phaseNeuriteResultField;

        private NtColorNeuriteTaskResultState colorNeuriteResultField;

        private ImageBytesAndFileTypeState colorNeuriteBackgroundField;

        private uint[] colorNeuriteBackgroundSubHistogramField;

        private NtNucleusMaskTaskResultState nucleusResultField;

        private ImageBytesAndFileTypeState nucleusBackgroundField;

        private uint[] nucleusBackgroundSubHistogramField;

        private NtMetrics metricsField;

        /// <remarks/>
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        public NtPhaseNeuriteTaskResultState PhaseNeuriteResult {
            get {
                return this.phaseNeuriteResultField;
            }
            set {
                this.phaseNeuriteResultField = value;
            }
        }

        /// <remarks/>
        public NtColorNeuriteTaskResultState ColorNeuriteResult {
            get {
                return this.colorNeuriteResultField;
            }
            set {
                this.colorNeuriteResultField = value;
            }
        }

        /// <remarks/>
        public ImageBytesAndFileTypeState ColorNeuriteBackground {
            get {
                return this.colorNeuriteBackgroundField;
            }
            set {
                this.colorNeuriteBackgroundField = value;
            }
        }

        /// <remarks/>
        public uint[] ColorNeuriteBackgroundSubHistogram {
            get {
                return this.colorNeuriteBackgroundSubHistogramField;
            }
            set {
                this.colorNeuriteBackgroundSubHistogramField = value;
            }
        }

        /// <remarks/>
        public NtNucleusMaskTaskResultState NucleusResult {
            get {
                return this.nucleusResultField;
            }
            set {
                this.nucleusResultField = value;
            }
        }

        /// <remarks/>
        public ImageBytesAndFileTypeState NucleusBackground {
            get {
                return this.nucleusBackgroundField;
            }
            set {
                this.nucleusBackgroundField = value;
            }
        }

        /// <remarks/>
        public uint[] NucleusBackgroundSubHistogram {
            get {
                return this.nucleusBackgroundSubHistogramField;
            }
            set {
                this.nucleusBackgroundSubHistogramField = value;
            }
        }

        /// <remarks/>
        public NtMetrics Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
    }
}
