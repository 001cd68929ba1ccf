/*
 * Takes a snapshot of a SphProcDef in which only analyzed channels get a state object, so a null
 * channel state later means that channel is off. The keepout is saved in its engine-biased form.
 * ToProcDef rebuilds a SphProcDef from the snapshot, and the presence flags drive the restoring
 * constructor of SphEngDef.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
	public class SphProcDefState : ProcDefState
	{
		public SphBrightFieldEngDefState BrightField;

		public ColorEngDefState Color1;

		public ColorEngDefState Color2;

		public int ProcessingKeepoutBiased_pixels;

		public SphProcDefState()
		{
		}

		public SphProcDefState(SphProcDef aProcDef)
			: base(aProcDef)
		{
			SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
			if (aProcDef.AnalyzesPhase)
			{
				BrightField = new SphBrightFieldEngDefState(aProcDef.EngineDef.BrightField);
			}
			if (aProcDef.AnalyzesColor1)
			{
				ColorEngDef color1 = aProcDef.EngineDef.Color1;
				Color1 = new ColorEngDefState(color1);
				// A segmentation type that disables object names clears the name the base state
				// copied.
				if (color1.SegmentationDef.SegmentationType.DisableObjectName)
				{
					Color1ObjectName = null;
				}
			}
			if (aProcDef.AnalyzesColor2)
			{
				ColorEngDef color2 = aProcDef.EngineDef.Color2;
				Color2 = new ColorEngDefState(color2);
				if (color2.SegmentationDef.SegmentationType.DisableObjectName)
				{
					Color2ObjectName = null;
				}
			}
			ProcessingKeepoutBiased_pixels = aProcDef.EngineDef.ProcessingKeepoutEngineBiased;
		}

		public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
		{
			// When no factory is given, a ThrowingScanVesselImageFactory is passed instead of
			// null.
			if (factory == null)
			{
				factory = new ThrowingScanVesselImageFactory();
			}
			return new SphProcDef(this, factory);
		}

		/// <summary>
		/// These flags are derived from which channel states exist, and SphEngDef reads them when
		/// it is rebuilt from state.
		/// </summary>
		public bool BrightFieldOn => BrightField != null;

		public bool Color1On => Color1 != null;

		public bool Color2On => Color2 != null;

		public override PhaseModelState GetPhaseModel()
		{
			return null;
		}
	}
}
