using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SnSizeFState
    {
        float widthField;
        float heightField;

        public float Width
        {
            get { return widthField; }
            set { widthField = value; }
        }

        public float Height
        {
            get { return heightField; }
            set { heightField = value; }
        }
    }
}
