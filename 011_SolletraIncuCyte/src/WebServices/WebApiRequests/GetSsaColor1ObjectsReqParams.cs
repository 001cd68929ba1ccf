/*
 * Request parameters naming an image stack and whether object intensities should be included;
 * Json.NET calls the annotated constructor, whose parameter names match the properties apart from
 * case.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests {
    [JsonObject]
    public class GetSsaColor1ObjectsReqParams {

        [JsonConstructor]
        public GetSsaColor1ObjectsReqParams(ImageStackIdentifierState identifier, Boolean includeObjectIntensities) {
            Identifier = identifier;
            IncludeObjectIntensities = includeObjectIntensities;
        }

        [JsonProperty]
        public ImageStackIdentifierState Identifier {get;private set;}

        [JsonProperty]
        public Boolean IncludeObjectIntensities {get;private set;}
    }
}
