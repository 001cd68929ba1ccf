/*
 * Carries an NtProcDef's settings as plain fields: the NtProcDef-based constructor fills it, and
 * ToProcDef rebuilds an NtProcDef from it. A section object (PhaseNeurites, ColorNeurites,
 * Nucleus) is written only for a channel the engine has on. Each On property is just that section
 * being non-null, so a state made with the parameterless constructor reports every channel off.
 */
using System.Xml.Serialization;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs
{
    public class NtProcDefState : ProcDefState
    {
        public NtProcDefState()
        {
        }

        /// <summary>
        /// Cube colors are copied only when they are non-null, so a channel that is on can still be
        /// saved with a null color.
        /// </summary>
        public NtProcDefState(NtProcDef aProcDef)
            : base(aProcDef)
        {
            var e = aProcDef.EngineDef;
            SnAssert.NotNull(aProcDef, e);
            if (e.PhaseNeuritesOn)
                PhaseNeurites = new PhaseEngDefState(e.PhaseNeurites, aProcDef.PhaseModelStackSet);

            if (e.ColorNeuritesOn)
            {
                SnAssert.NotBothNull(aProcDef.NeuritesCubeColor, aProcDef.EngineDef.ColorNeurites);
                if (aProcDef.NeuritesCubeColor != null)
                    NeuritesCubeColor = aProcDef.NeuritesCubeColor.ToCubeColorState();
                ColorNeurites = new ColorEngDefState(e.ColorNeurites);
            }

            if (e.NucleusOn)
            {
                SnAssert.NotBothNull(aProcDef.NucleusCubeColor, aProcDef.EngineDef.Nucleus);
                if(aProcDef.NucleusCubeColor != null)
                NucleusCubeColor = aProcDef.NucleusCubeColor.ToCubeColorState();
                Nucleus = new ColorEngDefState(e.Nucleus);
            }

            // This reads the state's own PhaseNeuritesOn, which is true only because PhaseNeurites
            // was written above. Moving this block earlier would leave the phase tuning fields
            // null.
            if (PhaseNeuritesOn)
            {
                PreFilterPhase = e.PreFilterPhase;
                NeuritesFilterPhase = e.NeuritesFilterPhase;
                NeuritesWidthPhase_um = e.NeuritesWidthPhase;
                NeuritesSensitivityPhase = e.NeuritesSensitivityPhase;
                MinCellsWidthPhase_um = e.MinCellsWidthPhase;
            }

            // This depends on ColorNeurites having been written above, in the same way as the
            // phase block.
            if (ColorNeuritesOn)
            {
                NeuritesWidthColor_um = e.NeuritesWidthColor;
                NeuritesFineSensitivityColor = e.NeuritesFineSensitivityColor;
                NeuritesCoarseSensitivityColor = e.NeuritesCoarseSensitivityColor;
                MinCellsWidthColor_um = e.MinCellsWidthColor;
            }
        }

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // A null factory falls back to a new ThrowingScanVesselImageFactory, so ToProcDef()
            // can be called without an argument.
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new NtProcDef(this, factory);
        }

        public PhaseEngDefState PhaseNeurites;
        public ColorEngDefState ColorNeurites;
        public ColorEngDefState Nucleus;

        public bool PhaseNeuritesOn { get { return PhaseNeurites != null; } }

        public bool ColorNeuritesOn { get { return ColorNeurites != null; } }

        public bool NucleusOn { get { return Nucleus != null; } }

        /// <summary>
        /// Each nullable tuning value stays null when its channel was off in the saved definition.
        /// For example, a definition with only color neurites on leaves all five phase fields null.
        /// </summary>
        public bool? PreFilterPhase;

        public bool? NeuritesFilterPhase;

        public float? NeuritesWidthPhase_um;
        
        public float? NeuritesSensitivityPhase;
    
        public float? MinCellsWidthPhase_um;
        
        public float? NeuritesFineSensitivityColor;
        
        public float? NeuritesCoarseSensitivityColor;
       
        public CubeColorState NucleusCubeColor;

        public CubeColorState NeuritesCubeColor;

        public float? NeuritesWidthColor_um;
        
        public float? MinCellsWidthColor_um;

        /// <summary>
        /// Null when phase neurites are off, because PhaseNeurites is then null.
        /// </summary>
        public override PhaseModelState GetPhaseModel()
        {
            return PhaseNeurites!=null?PhaseNeurites.PhaseModel:null;
        }

        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return new ColorEngDefStateSet();
        }
    }
}
