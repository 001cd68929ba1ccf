/*
 * Carries a job ID and a DateTime for a JSON request. The private constructor is for Json.NET and
 * the public one sets both values.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Newtonsoft.Json;
    using System;

    [JsonObject]
    public class GetSubPopGatingMetricsReqParams
    {
        [JsonConstructor]
        private GetSubPopGatingMetricsReqParams()
        {
        }

        public GetSubPopGatingMetricsReqParams(int jobID, DateTime time)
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
