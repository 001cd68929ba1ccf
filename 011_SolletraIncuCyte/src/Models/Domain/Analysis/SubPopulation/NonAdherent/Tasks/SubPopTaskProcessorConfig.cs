/*
 * Holds what a sub-population task processor needs beyond the standard analysis configuration: the
 * image size and the channel configs for color 1 and color 2. It also exposes the proc def typed
 * as SubPopProcDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks {
    public class SubPopTaskProcessorConfig : StandardAlysTaskProcessorConfig {

        /// <summary>
        /// The cast throws when the base proc def is of another type, and EngineDef below depends
        /// on this cast.
        /// </summary>
        public new SubPopProcDef ProcDef => (SubPopProcDef)base.ProcDef;
        public SubPopEngDef EngineDef => ProcDef.EngineDef;
        public ImageSize ImageSize { get; private set; }
        public ColorSegmentChannelConfig Color1 { get; private set; }
        public ColorSegmentChannelConfig Color2 { get; private set; }

        public SubPopTaskProcessorConfig(IJobVersion aVersion, SubPopProcDef aProcDef, ImageSize imageSize,
            ColorSegmentChannelConfig aColor1, ColorSegmentChannelConfig aColor2, JobEngineThreadCounts aJobEngineThreadCounts, int aSleepAfterLoadException_ms,
            string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml)
            : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml) {
            // The values are stored as given, without any checks.
            ImageSize = imageSize;
            Color1 = aColor1;
            Color2 = aColor2;
        }
    }
}
