/*
 * Holds the Basic Analyzer processing settings layered on the standard analysis config. These are
 * well masking, image size and the segment configs for colors 1 and 2. The config also exposes
 * typed access to the Ba proc def and its engine definition.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    public class BaTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        
        public BaTaskProcessorConfig(
            IJobVersion aVersion, BaProcDef aProcDef, bool aWellMasked, ImageSize imageSize,
            ColorSegmentChannelConfig aColor1, ColorSegmentChannelConfig aColor2
, JobEngineThreadCounts aJobEngineThreadCounts, int aSleepAfterLoadException_ms, string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml)
            : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            WellMasked = aWellMasked;
            ImageSize = imageSize;
            Color1 = aColor1;
            Color2 = aColor2;
        }

        /// <summary>
        /// The constructor accepts only a BaProcDef, so this cast matches what was passed to the
        /// base.
        /// </summary>
        public BaProcDef ProcDef { get { return (BaProcDef)base.ProcDef; } }
        public BaEngDef EngineDef { get { return ProcDef.EngineDef; } }

        public bool WellMasked { get; private set; }
        public ImageSize ImageSize { get; private set; }
        public ColorSegmentChannelConfig Color1 { get; private set; }
        public ColorSegmentChannelConfig Color2 { get; private set; }
    }
}
