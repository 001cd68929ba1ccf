/*
 * Request parameters for saving a task result: a job ID, the task result state, the scan time, and
 * swell and swell site states. Json.NET uses the public parameterless constructor and the private
 * setters.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class SaveTaskResultReqParams {
        
        [JsonConstructor]
        public SaveTaskResultReqParams(){}

        public SaveTaskResultReqParams(Int32 jobID, JobTaskResultState taskState, DateTime scanDateTime, SwellState swellState, SwellSiteState swellSiteState ) {
            JobID = jobID;
            TaskState = taskState;
            ScanDateTime = scanDateTime;
            Swell = swellState;
            SwellSite = swellSiteState;
        }
        [JsonProperty]
        public Int32 JobID { get; private set; }

        [JsonProperty]
        public JobTaskResultState TaskState { get; private set; }

        [JsonProperty]
        public DateTime ScanDateTime  { get; private set; }

        [JsonProperty]
        public SwellState Swell { get; private set; }

        [JsonProperty]
        public SwellSiteState SwellSite { get; private set; }

        /// <summary>
        /// Neither constructor sets JobTaskID, so an instance built in code sends 0; only
        /// deserialized JSON can supply another value.
        /// </summary>
        [JsonProperty]
        public Int32 JobTaskID { get; private set; }
    }
}
