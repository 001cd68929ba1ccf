using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class JobImageInfoState : ImageInfoState
    {
        private ScanVesselImageInfoState sourceInfoField;

        public ScanVesselImageInfoState SourceInfo
        {
            get { return sourceInfoField; }
            set { sourceInfoField = value; }
        }
    }
}
