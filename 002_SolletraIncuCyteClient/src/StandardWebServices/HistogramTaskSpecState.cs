using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistogramTaskSpecState : JobTaskSpecState
    {
        private string zoomMachineNameField;
        private int jobIDField;
        private int jobTaskIDField;
        private ScanDateTimeState scanDateTimeField;

        public string ZoomMachineName
        {
            get { return zoomMachineNameField; }
            set { zoomMachineNameField = value; }
        }

        public int JobID
        {
            get { return jobIDField; }
            set { jobIDField = value; }
        }

        public int JobTaskID
        {
            get { return jobTaskIDField; }
            set { jobTaskIDField = value; }
        }

        public ScanDateTimeState ScanDateTime
        {
            get { return scanDateTimeField; }
            set { scanDateTimeField = value; }
        }
    }
}
