using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ImpliedTypeScheduleVesselState: VesselState
    {
        int? idField;
        OpticsConfigState opticsConfigField;

        public int? ID
        {
            get { return idField; }
            set { idField = value; }
        }

        public OpticsConfigState OpticsConfig
        {
            get { return opticsConfigField; }
            set { opticsConfigField = value; }
        }
    }
}
