/*
 * Carries a ProcDefState to import, with the importing user's ID and the source file name, as a
 * JSON request body.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    [JsonObject]
    public class ImportProcDefReqParams
    {
        /// <summary>
        /// Json.NET builds through this empty constructor. It then sets each private setter that
        /// has JsonProperty.
        /// </summary>
        [JsonConstructor]
        public ImportProcDefReqParams()
        {
        }

        public ImportProcDefReqParams(ProcDefState val, int aImportingUserID, string aImportFromFile)
        {
            ProcDef = val;
            ImportingUserID = aImportingUserID;
            ImportFromFile = aImportFromFile;
        }

        [JsonProperty]
        public ProcDefState ProcDef { get; private set; }

        [JsonProperty]
        public int ImportingUserID { get; private set; }

        [JsonProperty]
        public string ImportFromFile { get; private set; }
    }
}
