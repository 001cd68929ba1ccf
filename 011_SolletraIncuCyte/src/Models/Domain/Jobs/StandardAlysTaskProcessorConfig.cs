/*
 * Provides an abstract layer between TaskProcessorConfig and concrete configs. Its constructor
 * forwards all seven arguments unchanged to the base, so the base's SnAssert.NotNull check on
 * version, ProcDef and thread counts applies here as well.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public abstract class StandardAlysTaskProcessorConfig : TaskProcessorConfig {
        public StandardAlysTaskProcessorConfig(IJobVersion aVersion,
            ProcDef aProcDef,
            JobEngineThreadCounts aEngineThreadCounts, 
            int aSleepAfterLoadException_ms,
            string aControllerSerialNumber,
            string aSystemIdentifier,
            string aProcDefExportXml)
            : base(aVersion,
            aProcDef,
            aEngineThreadCounts, 
            aSleepAfterLoadException_ms, 
            aControllerSerialNumber, 
            aSystemIdentifier,
            aProcDefExportXml
            )
        {
        }
    }
}
