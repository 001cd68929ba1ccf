namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class NewJob {

        private float color1Unmix_ratioField;

        private float color2Unmix_ratioField;

        private JobTypeCode jobTypeField;

        private JobVersion jobVersionField;

        private string nameField;

        private string notesField;

        private int procDefIDField;

        private JobScopeState scopeField;

        private int userIdField;

        private int vesselIDField;

        /// <remarks/>
        public float Color1Unmix_ratio {
            get {
                return this.color1Unmix_ratioField;
            }
            set {
                this.color1Unmix_ratioField = value;
            }
        }

        /// <remarks/>
        public float Color2Unmix_ratio {
            get {
                return this.color2Unmix_ratioField;
            }
            set {
                this.color2Unmix_ratioField = value;
            }
        }

        /// <remarks/>
        public JobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }

        /// <remarks/>
        public JobVersion JobVersion {
            get {
                return this.jobVersionField;
            }
            set {
                this.jobVersionField = value;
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
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }

        /// <remarks/>
        public int ProcDefID {
            get {
                return this.procDefIDField;
            }
            set {
                this.procDefIDField = value;
            }
        }

        /// <remarks/>
        public JobScopeState Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
    }
}
