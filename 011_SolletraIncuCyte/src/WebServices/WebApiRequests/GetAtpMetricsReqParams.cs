/*
 * Carries a job ID and a DateTime for a JSON request. By default Json.NET writes the DateTime as
 * ISO 8601 text.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Newtonsoft.Json;
    using System;

    [JsonObject]
    public class GetAtpMetricsReqParams
    {
        [JsonConstructor]
        private GetAtpMetricsReqParams()
        {
        }

        public GetAtpMetricsReqParams(int jobID, DateTime time)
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
