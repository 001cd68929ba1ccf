/*
 * Carries the processing settings for angiogenesis tasks. Shared job settings go to the standard
 * base config. This type adds the image size, the tube and nucleus segmentation channel configs,
 * and typed access to the angiogenesis processing and engine definitions.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
    public class AngTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        public AngTaskProcessorConfig(IJobVersion aVersion, AngProcDef aProcDef, ImageSize aImageSize, ColorSegmentChannelConfig aTubeChannelConfig,
											 ColorSegmentChannelConfig aNucleusChannelConfig, JobEngineThreadCounts aJobEngineThreadCounts,
											 int aSleepAfterLoadException_ms, string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml) :
			base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            // Only the tube channel config is asserted non-null; the nucleus channel config may be
            // null.
            SnAssert.NotNull(aTubeChannelConfig);

            ImageSize = aImageSize;
			TubeChannelConfig = aTubeChannelConfig;
			NucleusChannelConfig = aNucleusChannelConfig;
		}
        /// <summary>
        /// Casts the base ProcDef back to AngProcDef. The constructor passes an AngProcDef to the
        /// base, so the cast matches what was supplied there.
        /// </summary>
        public new AngProcDef ProcDef
        {
            get
            {
                return (AngProcDef)base.ProcDef;
            }
        }
		public ColorSegmentChannelConfig TubeChannelConfig { get; private set; }
		public ColorSegmentChannelConfig NucleusChannelConfig { get; private set; }
        /// <summary>
        /// Read through ProcDef on each access rather than captured at construction.
        /// </summary>
        public AngEngDef AngEngDef { get { return ProcDef.EngineDef; } }
        public ImageSize ImageSize { get; private set; }
    }
}
