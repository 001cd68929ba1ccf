/*
 * Carries SSA job-wide settings and turns them into the SSA task processor configuration. The
 * state object creates the spec, and the spec reads its frame count from that state.
 * ToTaskProcessorConfig then combines the frame count with the base spec's version, image size,
 * identifiers and export XML.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SSA.Jobs
{
    public class SsaJobWideSpec : StandardAlysJobWideSpec
    {
        public SsaJobWideSpec(SsaJobWideSpecState aState, IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            // A null state gives a frame count of 0.
            FrameCount = aState != null ? aState.FrameCount : 0;
        }

        /// <summary>
        /// Narrows the base procedure definition; the cast throws if it is not an SsaProcDef.
        /// </summary>
        public new SsaProcDef ProcDef => (SsaProcDef)base.ProcDef;

        public int FrameCount { get; private set; }

        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts, int sleepAfterLoadException_ms)
        {
            ColorSegmentChannelConfig color1Chan = null;
            // Without color 1 analysis the color channel config stays null and is passed on as
            // null.
            if (ProcDef.AnalyzesColor1)
                color1Chan = GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color1SinglePlane);

            return new SsaTaskProcessorConfig(Version, ProcDef, Vessel.ImageSize, color1Chan, FrameCount,
                counts, sleepAfterLoadException_ms, ControllerSerialNumber, SystemIdentifier, ProcDefExportXml
            );
        }
    }

    public class SsaJobWideSpecState : StandardAlysJobWideSpecState
    {
        public override JobWideSpec ToJobWideSpec(IScanVesselImageFactory factory)
        {
            return new SsaJobWideSpec(this, factory);
        }
    }
}
