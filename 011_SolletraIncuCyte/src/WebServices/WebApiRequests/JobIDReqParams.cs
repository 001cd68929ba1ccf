/*
 * Wraps a single job ID; the private parameterless constructor is reserved for Json.NET
 * deserialization.
 */
using System;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class JobIDReqParams {
        [JsonConstructor]
        private JobIDReqParams(){}
        
        public JobIDReqParams(Int32 jobID) {
            JobID = jobID;
        }
        
        [JsonProperty]
        public Int32 JobID {get;private set;}
    }
}
