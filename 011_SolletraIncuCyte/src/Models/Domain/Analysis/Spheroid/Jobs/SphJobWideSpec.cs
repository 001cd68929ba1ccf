/*
 * Spheroid job-wide spec that builds the configuration for the task processor.
 * ToTaskProcessorConfig looks up a color segmentation config for each color channel the spheroid
 * process definition analyzes, keyed by the vessel's current objective and that channel's
 * single-plane image type. It then packs these with the version, the vessel image size, the thread
 * counts, and the controller and system identifiers into a SphTaskProcessorConfig.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    public class SphJobWideSpec : StandardAlysJobWideSpec
    {
        public SphJobWideSpec(SphJobWideSpecState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory) { }

        public new SphProcDef ProcDef => (SphProcDef)base.ProcDef;

        public override TaskProcessorConfig ToTaskProcessorConfig(
            JobEngineThreadCounts counts,
            int sleepAfterLoadException_ms)
        {
            // Optional 1st channel color segmentation config based on vessel's current optics
            // matching vessel's current objective and channel if any, or null
            ColorSegmentChannelConfig ch1ColorConfig = null;
            if (ProcDef.AnalyzesColor1)
                ch1ColorConfig = GetColorConfig(
                    Vessel.OpticsConfig.Objective,
                    ScanVesselImageTypeCode.Color1SinglePlane);

            // Do same for optional 2nd channel
            ColorSegmentChannelConfig ch2ColorConfig = null;
            if (ProcDef.AnalyzesColor2)
                ch2ColorConfig = GetColorConfig(
                    Vessel.OpticsConfig.Objective,
                    ScanVesselImageTypeCode.Color2SinglePlane);

            // analyzePreGens is true only for all-well acquisitions and false for every other
            // acquisition type.
            bool analyzePreGens = Vessel.AcquisitionType.AllWell;

            // Arguments go in positional order, so the channel 1 and channel 2 configs must not be
            // swapped.
            return new SphTaskProcessorConfig(
                Version,
                ProcDef,
                analyzePreGens,
                Vessel.ImageSize,
                ch1ColorConfig,
                ch2ColorConfig,
                counts,
                sleepAfterLoadException_ms,
                ControllerSerialNumber,
                SystemIdentifier,
                ProcDefExportXml);
        }
    }
}
