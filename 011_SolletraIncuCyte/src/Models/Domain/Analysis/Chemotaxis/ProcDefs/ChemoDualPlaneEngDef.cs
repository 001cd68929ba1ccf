/*
 * Engine definition for the dual-plane chemotaxis job. Both constructors pair a phase engine
 * definition with hysteresis-threshold segmentation. One builds it fresh from an image-stack set
 * and job type, and the other rebuilds it from a saved state.
 */
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
    public class ChemoDualPlaneEngDef : ChemoEngDef
    {
        private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.HysteresisThreshold;

        public ChemoDualPlaneEngDef(ProcDefImageStackSet aSet, ChemoJobType jt)
            : base(aSet, new PhaseEngDef(jt), jt, DefaultSegType, null)
        {
        }

        public ChemoDualPlaneEngDef(ChemoProcDefState aState)
            : base(aState, PhaseEngDef.Create(aState.Phase, aState.JobType.ToJobType(), aState.ReadOnly), DefaultSegType, null)
        {
        }
    }
}
