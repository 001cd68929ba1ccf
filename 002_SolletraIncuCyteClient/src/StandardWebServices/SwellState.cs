namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SwellState
    {
        private byte rowZeroBasedField;

        private byte columnZeroBasedField;

        public byte RowZeroBased {
            get {
                return this.rowZeroBasedField;
            }
            set {
                this.rowZeroBasedField = value;
            }
        }

        public byte ColumnZeroBased {
            get {
                return this.columnZeroBasedField;
            }
            set {
                this.columnZeroBasedField = value;
            }
        }
    }
}
