/*
 * Configuration shared by spheroid task processors. It adds the well-mask flag, the image size and
 * the segmentation settings for two colour channels to the standard analysis processor settings.
 * ProcDef is narrowed to SphBaseProcDef for spheroid code.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
    public abstract class BaseSphTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        public BaseSphTaskProcessorConfig(IJobVersion aVersion, SphBaseProcDef aProcDef,
                                          bool aWellMasked, ImageSize imageSize, 
                                          ColorSegmentChannelConfig aColor1, ColorSegmentChannelConfig aColor2,
                                          JobEngineThreadCounts aJobEngineThreadCounts,
                                          int aSleepAfterLoadException_ms, 
                                          string aControllerSerialNumber, 
                                          string aSystemIdentifier, 
                                          string aProcDefExportXml)
            : base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
        {
            WellMasked = aWellMasked;
            ImageSize = imageSize;
            Color1 = aColor1;
            Color2 = aColor2;
        }

        /// <summary>
        /// The cast holds as long as the base returns the SphBaseProcDef given to the constructor.
        /// Any other type would throw InvalidCastException here.
        /// </summary>
        public new SphBaseProcDef ProcDef
        {
            get { return (SphBaseProcDef) base.ProcDef; }
        }

        public bool WellMasked { get; private set; }
        public ImageSize ImageSize { get; private set; }
        public ColorSegmentChannelConfig Color1 { get; private set; }
        public ColorSegmentChannelConfig Color2 { get; private set; }
    }
}
