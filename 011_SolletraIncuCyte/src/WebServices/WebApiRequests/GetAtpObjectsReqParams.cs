/*
 * Wraps one ImageStackIdentifierState for a JSON request.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Images;
    using IncuCyte.Models.Domain.Vessels;
    using Newtonsoft.Json;

    [JsonObject]
    public class GetAtpObjectsReqParams
    {
        /// <summary>
        /// Json.NET uses this constructor on deserialization, matching the identifier parameter to
        /// the Identifier property by name.
        /// </summary>
        [JsonConstructor]
        public GetAtpObjectsReqParams(ImageStackIdentifierState identifier)
        {
            Identifier = identifier;
        }

        [JsonProperty]
        public ImageStackIdentifierState Identifier { get; private set; }
    }
}
