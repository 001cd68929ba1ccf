/*
 * Holds the scratch wound processor settings: the base proc-def and engine settings, plus image
 * size and three color segmentation configs. ProcDef and EngineDef expose the stored proc-def as
 * SwProcDef.
 */
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        public SwTaskProcessorConfig(IJobVersion aVersion,
            SwProcDef aProcDef,
            ImageSize aImageSize,
            ColorSegmentChannelConfig aColor1,
            ColorSegmentChannelConfig aColor2,
            ColorSegmentChannelConfig aColor3,
            JobEngineThreadCounts aJobEngineThreadCounts,
            int aSleepAfterLoadException_ms,
            string aControllerSerialNumber,
            string aSystemIdentifier,
            string aProcDefExportXml)
            : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            // The image size is asserted; the three color configs may be null.
            SnAssert.NotNull(aImageSize);
            ImageSize = aImageSize;
            Color1 = aColor1;
            Color2 = aColor2;
            Color3 = aColor3;
        }

        /// <summary>
        /// Casts the base ProcDef back to the SwProcDef given to the constructor.
        /// </summary>
        new public SwProcDef ProcDef
        {
            get { return (SwProcDef)base.ProcDef; }
        }

        public SwEngDef EngineDef
        {
            get { return ProcDef.EngineDef; }
        }

        public ImageSize ImageSize { get; private set; }

        public ColorSegmentChannelConfig Color1 { get; private set; }
        public ColorSegmentChannelConfig Color2 { get; private set; }
        public ColorSegmentChannelConfig Color3 { get; private set; }

        /// <summary>
        /// The channel on-flags come from the proc-def, not from whether the matching color config
        /// was passed; the two are not checked against each other here.
        /// </summary>
        public bool Color1On => ProcDef.AnalyzesColor1;

        public bool Color2On => ProcDef.AnalyzesColor2;

        public bool Color3On => ProcDef.AnalyzesColor3;
    }
}
