using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class JobTaskSpecState
    {
        int remainingJobTaskCountField;
        DeviceActivityTypeCode deviceActivityField;


        public int RemainingJobTaskCount
        {
            get { return remainingJobTaskCountField; }
            set { remainingJobTaskCountField = value; }
        }

        public DeviceActivityTypeCode DeviceActivity
        {
            get { return deviceActivityField; }
            set { deviceActivityField = value; }
        }
    }
}
