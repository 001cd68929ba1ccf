/*
 * Request parameters pairing a job ID with a ProcDefState; Json.NET uses the public parameterless
 * constructor and fills both properties through their private setters.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class UpdateJobProcDefObjectNamesRequestParams {
        
        [JsonConstructor]
        public UpdateJobProcDefObjectNamesRequestParams(){}

        public UpdateJobProcDefObjectNamesRequestParams(Int32 jobId, ProcDefState pdState){
            JobID = jobId;
            ProcDef = pdState;
        }

        [JsonProperty]
        public Int32 JobID {get;private set;}
        
        [JsonProperty]
        public ProcDefState ProcDef {get;private set;}      
    }
}
