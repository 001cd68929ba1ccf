/*
 * Flat snapshot of an AngProcDef. The constructor copies the engine settings (segmentation, size
 * adjustment, tube width, branch length, tube filters) and the cube colors into public fields, and
 * ToProcDef rebuilds an AngProcDef from them. Nucleus color and engine data are written only when
 * nucleus analysis is on. NucleusOn is then read back as whether Nucleus is non-null, so that
 * field carries the flag through the round trip.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs
{
	public class AngProcDefState : ProcDefState
    {
        public AngProcDefState() { }

        public AngProcDefState(AngProcDef aProcDef)
			: base(aProcDef)
        {
			// Both the definition and its engine definition are dereferenced below, so both are
			// checked.
			SnAssert.NotNull(aProcDef, aProcDef.EngineDef);

			SegmentationEngDef = ColorSegmentationEngDefState.Create(aProcDef.EngineDef.SegmentationDef);
			SizeAdjustment_pixels = aProcDef.EngineDef.SizeAdjustment;
            MaximumTubeWidth_um = aProcDef.EngineDef.MaximumTubeWidth;
            MinimumBranchLength_um = aProcDef.EngineDef.MinimumBranchLength;
            TubeFilters = new AngTubeFiltersState(aProcDef.EngineDef.TubeFilters);

            // Stays null when the definition has no tube color; the restoring constructor accepts
            // null the same way.
            CubeColor = aProcDef.TubeCubeColor?.ToCubeColorState();

            if (aProcDef.EngineDef.NucleusOn)
            {
                SnAssert.NotBothNull(aProcDef.NucleusCubeColor, aProcDef.EngineDef.Nucleus);

                NucleusCubeColor = aProcDef.NucleusCubeColor?.ToCubeColorState();
                Nucleus = new ColorEngDefState(aProcDef.EngineDef.Nucleus);
            }
        }
        
        public ColorSegmentationEngDefState SegmentationEngDef;
        public int SizeAdjustment_pixels;
        public float MaximumTubeWidth_um;
        public float MinimumBranchLength_um;
        public AngTubeFiltersState TubeFilters;
        public ColorEngDefState Nucleus;

        public CubeColorState CubeColor;
        public CubeColorState NucleusCubeColor;

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // When the caller passes no factory, a ThrowingScanVesselImageFactory is used.
            factory = factory ?? new ThrowingScanVesselImageFactory();
			return new AngProcDef(this, factory);
        }

        public bool NucleusOn { get { return Nucleus != null; } }

        public override PhaseModelState GetPhaseModel() {return null;}
        /// <summary>
        /// Returns an empty set; this state lists no color engine definitions through this method.
        /// </summary>
        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return new ColorEngDefStateSet();
        }
    }
}
