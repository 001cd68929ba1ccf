/*
 * Pairs a parent task's processed area in square micrometres with its list of objects, in a form
 * Json.NET can serialise. The constructor stores the list reference as given, without copying it.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating
{
    [JsonObject]
    public class SubPopGatingParentTaskInfo
    {
        public SubPopGatingParentTaskInfo(float processedArea_umSq, List<SubPopObject> objects) {
            ProcessedArea_umSq = processedArea_umSq;
            Objects = objects;
        }
        [JsonProperty]
        public float ProcessedArea_umSq { get; private set; }
        [JsonProperty]
        public List<SubPopObject> Objects { get; private set; }
    }
}
