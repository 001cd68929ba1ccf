using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class BlenderImageInfoState : ImageInfoState
    {
        private ImageFileTypeCode fileTypeField;

        public ImageFileTypeCode FileType
        {
            get { return fileTypeField; }
            set { fileTypeField = value; }
        }
    }
}
