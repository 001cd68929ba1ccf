/*
 * Serializable snapshot of a chemotaxis procedure definition, written through Json.NET attributes.
 * The constructor copies the engine settings out of a definition, and ToProcDef rebuilds either a
 * dual-plane or a top-only definition depending on the job type.
 */
using Newtonsoft.Json;

using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
	public class ChemoProcDefState : ProcDefState
	{
		[JsonProperty]
		public PhaseEngDefState Phase;
		[JsonProperty]
		public ColorEngDefStateSet ColorEngDefs;

		[JsonProperty]
		public int? PoreSizeAdjustment_pixels;
		[JsonProperty]
		public int ProcessingKeepoutBiased_pixels;
		[JsonProperty]
		public int? PhaseThreshold1;
		[JsonProperty]
		public int? PhaseHysteresisFactor;

		public ChemoProcDefState() { }

		public ChemoProcDefState(ChemoProcDef aProcDef) : base(aProcDef)
		{
			SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);

			// Phase settings and the phase tuning values are stored only when the definition
			// analyzes phase. Otherwise they stay null, and loading the state falls back to the
			// job-type defaults in ChemoEngDef.
			if (aProcDef.AnalyzesPhase)
			{
				Phase = new PhaseEngDefState(aProcDef.EngineDef.Phase, aProcDef.PhaseModelStackSet);
			}

			if (Phase != null)
			{
				PoreSizeAdjustment_pixels = aProcDef.EngineDef.PoreSizeAdjustment;
				PhaseThreshold1 = aProcDef.EngineDef.PhaseThreshold1;
				PhaseHysteresisFactor = aProcDef.EngineDef.HysteresisFactor;
			}

			ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
			// Saved with the engine bias added; ChemoEngDef subtracts the bias again on load.
			ProcessingKeepoutBiased_pixels = aProcDef.EngineDef.ProcessingKeepoutEngineBiased;
		}

		public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
		{
			// When no factory is given, a ThrowingScanVesselImageFactory is used instead.
			factory = factory ?? new Solletra.IncuCyte.Models.Domain.Images.Factories.ThrowingScanVesselImageFactory();
			if (JobType.ToJobType().IsDualPlaneAnalysis)
				return new ChemoDualPlaneProcDef(this, factory);
			else
				return new ChemoTopProcDef(this, factory);
		}
		public override PhaseModelState GetPhaseModel()
		{
			return Phase?.PhaseModel;
		}
		public override ColorEngDefStateSet GetColorEngDefs()
		{
			return ColorEngDefs;
		}
	}
}
