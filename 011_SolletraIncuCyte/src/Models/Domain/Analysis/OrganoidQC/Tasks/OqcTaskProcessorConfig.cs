/*
 * Extends the standard analysis processor config with well masking and image size, and exposes the
 * proc def and engine definition with organoid types. Both added values are fixed when the config
 * is constructed.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks
{
    public class OqcTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        public OqcTaskProcessorConfig(IJobVersion aVersion, OqcProcDef aProcDef, bool aWellMasked, ImageSize imageSize, JobEngineThreadCounts aJobEngineThreadCounts,
            int aSleepAfterLoadException_ms, string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml) : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, 
            aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            WellMasked = aWellMasked;
            ImageSize = imageSize;
        }
        /// <summary>
        /// Casts on every read, so the base proc def must be an OqcProcDef.
        /// </summary>
        public OqcProcDef ProcDef => (OqcProcDef) base.ProcDef;
        /// <summary>
        /// Hides the base EngineDef; a caller holding the base type still gets the base value.
        /// </summary>
        public new OrganoidBrightfieldEngDef EngineDef => ProcDef.EngineDef;
        public bool WellMasked { get; }
        public ImageSize ImageSize { get; }
    }
}
