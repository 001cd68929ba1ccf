/*
 * Carries a ProcDefState and a flag telling whether it is saved as a new copy, as a JSON request
 * body.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.WebServices.WebApiRequests
{
    [JsonObject]
    public class SaveProcDefReqParms
    {
        [JsonProperty]
        public ProcDefState ProcDef { get; private set; }

        [JsonProperty]
        public bool IsSaveAs { get; private set; }

        /// <summary>
        /// Json.NET builds through this private constructor, then sets both private setters.
        /// </summary>
        [JsonConstructor]
        private SaveProcDefReqParms()
        { }

        public SaveProcDefReqParms(ProcDefState pdef, bool isSaveAs)
        {
            ProcDef = pdef;
            IsSaveAs = isSaveAs;
        }
    }
}
