namespace Solletra.IncuCyte.Client.StandardWebServices
{
    using Solletra.IncuCyte.Models.Devices;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HardwareConfigState : IHardwareConfigState
    {
        private int hardwareConfigIDField;

        private int objectiveMountTypeIDField;

        public int HardwareConfigID {
            get {
                return this.hardwareConfigIDField;
            }
            set {
                this.hardwareConfigIDField = value;
            }
        }

        public int ObjectiveMountTypeID {
            get {
                return this.objectiveMountTypeIDField;
            }
            set {
                this.objectiveMountTypeIDField = value;
            }
        }

        public int BuildTypeID { get; set; }
    }
}
