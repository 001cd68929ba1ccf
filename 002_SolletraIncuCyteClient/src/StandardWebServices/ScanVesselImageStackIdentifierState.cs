namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScanVesselImageStackIdentifierState
    {
        private int vesselIDField;

        private System.DateTime scanDateTimeField;

        private SwellState swellField;

        private SwellSiteState swellSiteField;

        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }

        public System.DateTime ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }

        public SwellState Swell {
            get {
                return this.swellField;
            }
            set {
                this.swellField = value;
            }
        }

        public SwellSiteState SwellSite {
            get {
                return this.swellSiteField;
            }
            set {
                this.swellSiteField = value;
            }
        }
    }
}
