/*
 * Extends the job ID and time pair with a SwellList; code builds it through the three-argument
 * constructor, while Json.NET uses the private parameterless one and the private setters.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetSsaColor1MetricWithMeanIntensitiesReqParams {
        [JsonConstructor]
        private GetSsaColor1MetricWithMeanIntensitiesReqParams() {
        }

        public GetSsaColor1MetricWithMeanIntensitiesReqParams(Int32 jobID, DateTime time, SwellList swells) {
            JobID = jobID;
            Time = time;
            Swells = swells;
        }

        [JsonProperty]
        public Int32 JobID { get; private set; }

        [JsonProperty]
        public DateTime Time { get; private set; }

        [JsonProperty]
        public SwellList Swells { get; private set; }
    }
}
