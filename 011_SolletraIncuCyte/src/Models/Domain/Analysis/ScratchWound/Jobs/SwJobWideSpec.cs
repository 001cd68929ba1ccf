using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs
{
    /// <summary>
    ///     Job wide spec for ScratchWound (SW) module.
    /// </summary>
    public class SwJobWideSpec : StandardAlysJobWideSpec
    {
        public SwJobWideSpec(SwJobWideSpecState aState, IScanVesselImageFactory aFactory) : base(aState, aFactory)
        {
        }

        /// <summary>
        /// Hides the base ProcDef. The cast throws InvalidCastException if the underlying ProcDef
        /// is not an SwProcDef.
        /// </summary>
        public SwProcDef ProcDef => (SwProcDef) base.ProcDef;

        /// <summary>
        ///     Factory method for the <see cref="TaskProcessorConfig" /> that can
        ///     be used to schedule scanVessel tasks.
        /// </summary>
        /// <param name="counts">
        ///     Thread counts for the job engine managing the job.
        /// </param>
        /// <param name="sleepAfterLoadException_ms">
        ///     Time in milliseconds.
        /// </param>
        /// <returns>
        ///     Returns an instance of <see cref="SwTaskProcessorConfig" />
        /// </returns>
        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts,
            int sleepAfterLoadException_ms)
        {
            // Stays null when the procedure does not analyze Color1, so settings are built only
            // for channels in use.
            ColorSegmentChannelConfig lColor1Cfg = null;
            if (ProcDef.AnalyzesColor1)
                lColor1Cfg = GetColorConfig(Vessel.OpticsConfig.Objective,
                    ScanVesselImageTypeCode.Color1SinglePlane);

            // Color2 is checked separately, so either config, both or neither may be null.
            ColorSegmentChannelConfig lColor2Cfg = null;
            if (ProcDef.AnalyzesColor2)
                lColor2Cfg = GetColorConfig(Vessel.OpticsConfig.Objective,
                    ScanVesselImageTypeCode.Color2SinglePlane);

            // The colour configs are passed by position and may be null. Keep Color1 before
            // Color2.
            return new SwTaskProcessorConfig(
                Version,
                ProcDef,
                Vessel.ImageSize,
                lColor1Cfg,
                lColor2Cfg,
                ProcDef.AnalyzesColor3 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color3SinglePlane) : null,
                counts,
                sleepAfterLoadException_ms,
                ControllerSerialNumber,
                SystemIdentifier,
                ProcDefExportXml);
        }
    }
}
