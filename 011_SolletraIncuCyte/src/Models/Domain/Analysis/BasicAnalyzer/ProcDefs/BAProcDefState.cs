/*
 * Holds a Basic Analyzer processing definition in saved form, built from a live BaProcDef and
 * turned back into one through ToProcDef. It stores the biased keepout, a phase section only when
 * phase is analyzed, and the color and overlap state sets. BaEngDef's state constructor reads the
 * keepout and uses the presence of the phase section to rebuild its channel on-set.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs
{
    using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Images.Factories;

    public class BaProcDefState : ProcDefState
    {
        public BaProcDefState()
        {
        }

        public BaProcDefState(BaProcDef aProcDef)
            : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            // Stored biased; BaEngDef subtracts the bias again when reloading.
            this.ProcessingKeepoutBiased_pixels = aProcDef.EngineDef.ProcessingKeepoutEngineBiased;

            // Phase stays null otherwise, and on reload that null is what marks the phase channel
            // as off.
            if (aProcDef.AnalyzesPhase)
            {
                this.Phase = new PhaseEngDefState(aProcDef.EngineDef.Phase, aProcDef.PhaseModelStackSet);
            }

            this.ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
            this.OverlapEngDefs = new OverlapEngDefStateSet(aProcDef.EngineDef.OverlapEngDefs);
        }

        public int ProcessingKeepoutBiased_pixels;
        public PhaseEngDefState Phase;
        public ColorEngDefStateSet ColorEngDefs;
        public OverlapEngDefStateSet OverlapEngDefs;

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // When no factory is passed, a ThrowingScanVesselImageFactory is put in its place.
            factory = factory ?? new ThrowingScanVesselImageFactory();

            return new BaProcDef(this, factory);
        }


        public override PhaseModelState GetPhaseModel()
        {
            // Null when there is no phase section.
            return this.Phase?.PhaseModel;
        }

        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return this.ColorEngDefs;
        }
    }
}
