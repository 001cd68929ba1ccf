namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SwellSiteState
    {
        private int valueZeroBasedField;

        public int ValueZeroBased {
            get {
                return this.valueZeroBasedField;
            }
            set {
                this.valueZeroBasedField = value;
            }
        }
    }
}
