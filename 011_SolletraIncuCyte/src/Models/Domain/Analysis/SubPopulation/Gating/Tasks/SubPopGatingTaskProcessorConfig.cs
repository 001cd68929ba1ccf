/*
 * Bundles the gating procedure definition and the image size with the base processor settings,
 * passing null as the base's last argument. EngineDef and SubPopGate are read through
 * GatingAlysDef on every access, so they follow a replaced definition, and each read of SubPopGate
 * yields a new gate with class -1.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks
{
    public class SubPopGatingTaskProcessorConfig : TaskProcessorConfig
    {
        public SubPopGatingTaskProcessorConfig(IJobVersion aVersion, SubPopGatingProcDef aGatingAlysDef, JobEngineThreadCounts aEngineThreadCounts
                                            ,int aSleepAfterLoadException_ms
                                            ,string aControllerSerialNumber
                                            ,string aSystemIdentifier
                                            ,ImageSize imgSize) 
                                             : base(aVersion, aGatingAlysDef, aEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, null)
        {
            GatingAlysDef = aGatingAlysDef;
            ImageSize = imgSize;
        }

        public SubPopGatingProcDef GatingAlysDef { get; set; }

        public SubPopGatingEngDef EngineDef => GatingAlysDef.EngineDef;
        public SubPopGate SubPopGate => EngineDef.SubPopGate;

        public ImageSize ImageSize { get; set; }
    }
}
