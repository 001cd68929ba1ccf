/*
 * Wraps one ImageStackIdentifierState as the body of a JSON request.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Images;
    using Newtonsoft.Json;

    [JsonObject]
    public class GetAtpPhaseObjectsReqParams
    {
        /// <summary>
        /// On deserialization Json.NET passes the Identifier value in through this constructor,
        /// matched by name.
        /// </summary>
        [JsonConstructor]
        public GetAtpPhaseObjectsReqParams(ImageStackIdentifierState identifier)
        {
            Identifier = identifier;
        }

        [JsonProperty]
        public ImageStackIdentifierState Identifier { get; private set; }
    }
}
