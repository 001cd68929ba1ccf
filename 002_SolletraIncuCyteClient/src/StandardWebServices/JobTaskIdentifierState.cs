using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class JobTaskIdentifierState
    {
        private int jobIDField;
        private ScanVesselImageStackIdentifierState imageStackIdentifierField;

        public int JobID
        {
            get { return jobIDField; }
            set { jobIDField = value; }
        }

        public ScanVesselImageStackIdentifierState ImageStackIdentifier
        {
            get { return imageStackIdentifierField; }
            set { imageStackIdentifierField = value; }
        }
    }
}
