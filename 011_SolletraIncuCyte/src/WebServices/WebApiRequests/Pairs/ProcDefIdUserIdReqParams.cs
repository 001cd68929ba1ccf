/*
 * Pairs a ProcDef ID with a user ID for a JSON request; Json.NET uses the private constructor, and
 * callers use the public one.
 */
namespace Solletra.IncuCyte.WebServices.WebApiRequests.Pairs
{
    using Newtonsoft.Json;

    [JsonObject]
    public class ProcDefIdUserIdReqParams
    {
        [JsonConstructor]
        private ProcDefIdUserIdReqParams()
        {
        }

        public ProcDefIdUserIdReqParams(int procDefID, int userID)
        {
            ProcDefID = procDefID;
            UserID = userID;
        }

        [JsonProperty]
        public int ProcDefID { get; private set; }
       
        [JsonProperty]
        public int UserID { get; private set; }
    }
}
