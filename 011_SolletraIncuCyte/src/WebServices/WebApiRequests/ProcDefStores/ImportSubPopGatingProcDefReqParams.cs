/*
 * Carries a SubPopGatingProcDefState to import, with the importing user's ID and the name of its
 * source file, as a JSON request body.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests.ProcDefStores
{
    [JsonObject]
    public class ImportSubPopGatingProcDefReqParams
    {
        /// <summary>
        /// Json.NET calls this public empty constructor, then fills each JsonProperty through its
        /// private setter.
        /// </summary>
        [JsonConstructor]
        public ImportSubPopGatingProcDefReqParams()
        {
        }

        public ImportSubPopGatingProcDefReqParams(SubPopGatingProcDefState val, int aImportingUserID, string aImportFromFile)
        {
            ProcDef = val;
            ImportingUserID = aImportingUserID;
            ImportFromFile = aImportFromFile;
        }

        [JsonProperty]
        public SubPopGatingProcDefState ProcDef { get; private set; }

        [JsonProperty]
        public int ImportingUserID { get; private set; }

        [JsonProperty]
        public string ImportFromFile { get; private set; }
    }
}
