/*
 * Request parameters carrying an image stack identifier and an analysis channel type code; the
 * annotated constructor is the one Json.NET calls, binding its parameters to JSON members by name.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetObjectsReqParams {

        [JsonConstructor]
        public GetObjectsReqParams(ImageStackIdentifierState id, AlysChannelTypeCode alysChannelTypeCode) {
            Identifier = id;
            AlysChannelTypeCode = alysChannelTypeCode;
        }

        [JsonProperty]
        public ImageStackIdentifierState Identifier {get;private set;}

        [JsonProperty]
        public AlysChannelTypeCode AlysChannelTypeCode {get;private set;}
    }
}
