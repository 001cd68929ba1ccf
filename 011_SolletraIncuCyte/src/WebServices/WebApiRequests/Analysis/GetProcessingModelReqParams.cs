/*
 * Carries a job ID and an analysis task type code as a JSON request body; the public constructor
 * sets both, and the private one lets Json.NET rebuild them from JSON.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests.Analysis
{
    [JsonObject]
    public class GetProcessingModelReqParams
    {
        [JsonConstructor]
        private GetProcessingModelReqParams()
        {
        }

        public GetProcessingModelReqParams(int jobID, AlysJobTaskTypeCode taskType)
        {
            JobID = jobID;
            TaskType = taskType;
        }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public AlysJobTaskTypeCode TaskType { get; private set; }
    }
}
