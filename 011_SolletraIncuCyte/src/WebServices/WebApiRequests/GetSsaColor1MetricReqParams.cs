/*
 * Request parameters of a job ID and a time; the private parameterless constructor exists for
 * Json.NET, which then fills both properties through their private setters.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetSsaColor1MetricReqParams {
        [JsonConstructor]
        private GetSsaColor1MetricReqParams() {
        }

        public GetSsaColor1MetricReqParams(Int32 jobID, DateTime time) {
            JobID = jobID;
            Time = time;
        }

        [JsonProperty]
        public Int32 JobID { get; private set; }

        [JsonProperty]
        public DateTime Time { get; private set; }
    }
}
