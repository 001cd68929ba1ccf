/*
 * Top-only chemotaxis engine definition whose color segmentation defaults to top-hat background
 * subtraction with radius 20. Its phase definition is a PhaseEngDefExt, and keepout changes are
 * passed to that phase model as the engine-biased value.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
	public class ChemoTopEngDef : ChemoEngDef
	{
		private const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.TopHatBackSub;
		private const int DefaultBackgroundSubRadius = 20;

		public ChemoTopEngDef(Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStackSet aSet, ChemoJobType jt) : base(aSet,
			new PhaseEngDefExt(jt), jt, DefaultSegType, DefaultBackgroundSubRadius)
		{ }

		public ChemoTopEngDef(ChemoProcDefState aState) : base(aState,
			PhaseEngDefExt.CreatePhaseEngDefExt(aState.Phase, ChemoJobTypeCode.Top.ToJobType(), aState.ReadOnly), DefaultSegType, DefaultBackgroundSubRadius)
		{ }

		PhaseEngDefExt PhaseExt { get { return (PhaseEngDefExt)Phase; } }

		public override void ProcessingKeepoutEngineBiasedSet()
		{
			// Skipped when there is no phase definition.
			if (Phase != null)
				PhaseExt.PhaseModel.SetProcessingKeepoutBiased(ProcessingKeepoutEngineBiased);
		}
	}
}
