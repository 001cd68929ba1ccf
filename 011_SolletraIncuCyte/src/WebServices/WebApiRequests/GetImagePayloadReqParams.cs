/*
 * Request parameters pairing a job task identifier with an image type code; Json.NET deserializes
 * through the annotated two-argument constructor, matching its parameters to JSON members by name.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetImagePayloadReqParams {
        [JsonConstructor]
        public GetImagePayloadReqParams(JobTaskIdentifierState id, JobImageTypeCode imageTypeCode) {
            Identifier = id;
            ImageTypeCode = imageTypeCode;
        }

        [JsonProperty]
        public JobTaskIdentifierState Identifier {get;private set;}

        [JsonProperty]
        public JobImageTypeCode ImageTypeCode { get; private set;}
    }
}
