/*
 * Request parameters identifying a task by job ID and job task ID; the public parameterless
 * constructor serves Json.NET and leaves both IDs 0 until set.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetTaskByTaskIDReqParams {
        
        [JsonConstructor]
        public GetTaskByTaskIDReqParams(){}
        
        public GetTaskByTaskIDReqParams(Int32 jobID, Int32 jobTaskID) {
            JobID = jobID;
            JobTaskID = jobTaskID;
        }
        [JsonProperty]
        public Int32 JobID { get; private set; }
        [JsonProperty]
        public Int32 JobTaskID { get; private set; }
    }
}
