using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ImageSizePixelsState
    {
        private int widthField;
        private int heightField;

        public int Width
        {
            get { return widthField; }
            set { widthField = value; }
        }

        public int Height
        {
            get { return heightField; }
            set { heightField = value; }
        }
    }
}
