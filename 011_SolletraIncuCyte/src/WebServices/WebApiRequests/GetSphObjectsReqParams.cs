/*
 * Request parameters holding only an image stack identifier, which Json.NET passes to the
 * annotated constructor on deserialization.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetSphObjectsReqParams {

        [JsonConstructor]
        public GetSphObjectsReqParams(ImageStackIdentifierState identifier) {
            Identifier = identifier;
        }

        [JsonProperty]
        public ImageStackIdentifierState Identifier {get;private set;}
    }
}
