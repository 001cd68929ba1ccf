/*
 * Processor configuration for ATP tasks. It adds the image size and one color segmentation config
 * per color to the standard settings, and it exposes the proc def and its engine definition
 * through ATP types. AtpFactory builds it with the configs it derives from the proc def.
 */
using System;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        public AtpTaskProcessorConfig(
            IJobVersion aVersion,
            AtpProcDef aProcDef,
            ImageSize imageSize,
            ColorSegmentChannelConfig aColor1,
            ColorSegmentChannelConfig aColor2,
            JobEngineThreadCounts aJobEngineThreadCounts,
            int aSleepAfterLoadException_ms,
            String aControllerSerialNumber,
            String aSystemIdentifier,
            string aProcDefExportXml)
            :
            base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            this.ImageSize = imageSize;
            Color1 = aColor1;
            Color2 = aColor2;
        }

        /// <summary>
        /// This hides the base ProcDef and casts it to AtpProcDef. The cast succeeds because the
        /// constructor accepts only an AtpProcDef.
        /// </summary>
        public new AtpProcDef ProcDef { get { return (AtpProcDef)base.ProcDef; } }
        /// <summary>
        /// Read through the typed proc def on every access, so it always reflects that proc def's
        /// current EngineDef.
        /// </summary>
        public AtpEngDef EngineDef { get { return this.ProcDef.EngineDef; } }

        public ImageSize ImageSize { get; private set; }
        public ColorSegmentChannelConfig Color1 { get; private set; }
        public ColorSegmentChannelConfig Color2 { get; private set; }
    }
}
