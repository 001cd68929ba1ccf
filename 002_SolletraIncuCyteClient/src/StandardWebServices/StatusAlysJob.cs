using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class StatusAlysJob
    {
        private SearchJob searchJobField;
        private int? remainingTasksField;

        public SearchJob SearchJob
        {
            get { return searchJobField; }
            set { searchJobField = value; }
        }

        public int? RemainingTasks
        {
            get { return remainingTasksField; }
            set { remainingTasksField = value; }
        }
    }
}
