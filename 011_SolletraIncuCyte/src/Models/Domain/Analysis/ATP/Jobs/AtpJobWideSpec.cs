/*
 * Builds the task-processor configuration for an ATP analysis job, adding a color configuration
 * only for the colors its procedure definition analyzes.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class AtpJobWideSpec : StandardAlysJobWideSpec
    {
        public AtpJobWideSpec(AtpJobWideSpecState state, IScanVesselImageFactory factory)
            : base(state, factory) {}

        /// <summary>
        /// Because this is hidden rather than overridden, code holding the base type still gets the
        /// untyped definition.
        /// </summary>
        public new AtpProcDef ProcDef => (AtpProcDef)base.ProcDef;

        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts, int sleepAfterLoadException_ms)
        {
            // Each color config is found from the vessel's objective and that color's single-plane
            // image type, and a color that is not analyzed gets null.
            var color1Config = ProcDef.AnalyzesColor1 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color1SinglePlane) : null;
            var color2Config = ProcDef.AnalyzesColor2 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color2SinglePlane) : null;
            return new AtpTaskProcessorConfig(Version, ProcDef, Vessel.ImageSize, color1Config, color2Config, counts,
                                              sleepAfterLoadException_ms, ControllerSerialNumber, SystemIdentifier, ProcDefExportXml);
        }
    }
}
