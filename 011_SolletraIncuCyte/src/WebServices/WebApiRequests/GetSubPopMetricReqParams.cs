/*
 * Carries a job ID and a DateTime as a JSON request body. Json.NET uses the private constructor,
 * and callers use the public one.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Newtonsoft.Json;
    using System;

    [JsonObject]
    public class GetSubPopMetricReqParams
    {
        [JsonConstructor]
        private GetSubPopMetricReqParams()
        {
        }

        public GetSubPopMetricReqParams(int jobID, DateTime time)
        {
            JobID = jobID;
            Time = time;
        }

        [JsonProperty]
        public int JobID { get; private set; }

        [JsonProperty]
        public DateTime Time { get; private set; }
    }
}
