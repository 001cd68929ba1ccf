/*
 * Wraps a single ProcDef ID, exposed as ProcDefId, for a JSON request. The private constructor
 * serves Json.NET.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Newtonsoft.Json;

    [JsonObject]
    public class ProcDefIdReqParams
    {
        [JsonConstructor]
        private ProcDefIdReqParams()
        {
        }

        public ProcDefIdReqParams(int pDefID)
        {
            ProcDefId = pDefID;
        }

        [JsonProperty]
        public int ProcDefId { get; private set; }
    }
}
