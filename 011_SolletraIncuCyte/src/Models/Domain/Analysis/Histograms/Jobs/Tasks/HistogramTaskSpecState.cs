using System;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks
    {
    //used to capture state for this task type for UI/RDP communication scenarios
    public class HistogramTaskSpecState : JobTaskSpecState
        {
        /// <summary>
        /// Must match the processing machine's name or the processor rejects the task.
        /// </summary>
        public String ZoomMachineName;
        public Int32 JobID;
        public Int32 JobTaskID;
        public ScanDateTimeState ScanDateTime;
        }
    }
