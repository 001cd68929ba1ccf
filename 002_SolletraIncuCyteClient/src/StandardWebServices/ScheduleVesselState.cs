using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ScheduleVesselState : ImpliedTypeScheduleVesselState
    {
        bool immutablesOnField;
        bool scannedField;

        public bool ImmutablesOn
        {
            get { return immutablesOnField; }
            set { immutablesOnField = value; }
        }

        public bool Scanned
        {
            get { return scannedField; }
            set { scannedField = value; }
        }
    }
}
