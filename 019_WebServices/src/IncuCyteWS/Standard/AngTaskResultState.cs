namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class AngTaskResultState {

        private JobTaskStatusTypeCode statusField;

        private AngTubeTaskResultState tubeResultField;

        private AngSkeletonTaskResultState skeletonResultField;

        private ImageBytesAndFileTypeState tubeBackgroundField;

        private uint[] tubeBackgroundSubHistogramField;

        private AngNucleusTaskResultState nucleusResultField;

        private ImageBytesAndFileTypeState nucleusBackgroundField;

        private uint[] nucleusBackgroundSubHistogramField;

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
        public AngTubeTaskResultState TubeResult {
            get {
                return this.tubeResultField;
            }
            set {
                this.tubeResultField = value;
            }
        }

        /// <remarks/>
        public AngSkeletonTaskResultState SkeletonResult {
            get {
                return this.skeletonResultField;
            }
            set {
                this.skeletonResultField = value;
            }
        }

        /// <remarks/>
        public ImageBytesAndFileTypeState TubeBackground {
            get {
                return this.tubeBackgroundField;
            }
            set {
                this.tubeBackgroundField = value;
            }
        }

        /// <remarks/>
        public uint[] TubeBackgroundSubHistogram {
            get {
                return this.tubeBackgroundSubHistogramField;
            }
            set {
                this.tubeBackgroundSubHistogramField = value;
            }
        }

        /// <remarks/>
        public AngNucleusTaskResultState NucleusResult {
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
    }
}
