/*
 * Carries an SsaProcDefState to import, with the importing user's ID and the source file name, as
 * a JSON request body.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    [JsonObject]
    public class ImportSsaProcDefReqParams
    {
        /// <summary>
        /// Json.NET calls this empty constructor, then sets the private setters marked with
        /// JsonProperty.
        /// </summary>
        [JsonConstructor]
        public ImportSsaProcDefReqParams()
        {
        }

        public ImportSsaProcDefReqParams(SsaProcDefState val, int aImportingUserID, string aImportFromFile)
        {
            ProcDef = val;
            ImportingUserID = aImportingUserID;
            ImportFromFile = aImportFromFile;
        }

        [JsonProperty]
        public SsaProcDefState ProcDef { get; private set; }

        [JsonProperty]
        public int ImportingUserID { get; private set; }

        [JsonProperty]
        public string ImportFromFile { get; private set; }
    }
}
