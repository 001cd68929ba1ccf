/*
 * Carries a SubPopProcDefState to import, with the importing user's ID and the name of the file it
 * came from, as a JSON request body.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    [JsonObject]
    public class ImportSubPopProcDefReqParams
    {
        /// <summary>
        /// Json.NET calls this public empty constructor, then sets each private setter marked
        /// JsonProperty.
        /// </summary>
        [JsonConstructor]
        public ImportSubPopProcDefReqParams()
        {
        }

        public ImportSubPopProcDefReqParams(SubPopProcDefState val, int aImportingUserID, string aImportFromFile)
        {
            ProcDef = val;
            ImportingUserID = aImportingUserID;
            ImportFromFile = aImportFromFile;
        }

        [JsonProperty]
        public SubPopProcDefState ProcDef { get; private set; }

        [JsonProperty]
        public int ImportingUserID { get; private set; }

        [JsonProperty]
        public string ImportFromFile { get; private set; }
    }
}
