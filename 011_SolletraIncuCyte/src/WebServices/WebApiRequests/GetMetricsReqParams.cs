/*
 * Request parameters for a job ID, a time and an analysis channel type code; Json.NET creates it
 * through the private parameterless constructor and sets each [JsonProperty] property through its
 * private setter, while code uses the three-argument constructor.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetMetricsReqParams {
        [JsonConstructor]
        private GetMetricsReqParams() {
        }

        public GetMetricsReqParams(Int32 jobID, DateTime time, AlysChannelTypeCode alysChannelTypeCode) {
            JobID = jobID;
            Time = time;
            AlysChannelTypeCode = alysChannelTypeCode;
        }

        [JsonProperty]
        public Int32 JobID { get; private set; }

        [JsonProperty]
        public DateTime Time { get; private set; }

        [JsonProperty]
        public AlysChannelTypeCode AlysChannelTypeCode { get; private set; }
    }
}
