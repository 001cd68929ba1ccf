/*
 * Stores a sub-population proc def's settings as plain fields. The copy constructor reads the
 * object filters, size settings, smoothing, threshold, edge sensitivity and color definitions from
 * the engine definition. ToProcDef rebuilds a SubPopProcDef from those fields.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs {
    public class SubPopProcDefState : ProcDefState {
        public SubPopObjectFiltersState ObjectFilters;
        public int AdjustSize;
        public float ObjectSize_um;
        public float SmoothingStrength;   
        public float ObjectThreshold; 
        public float EdgeSensitivity;

        /// <summary>
        /// Leaves every field at its default and ColorEngDefs null, so each ColorNOn property reads
        /// false until a value is set.
        /// </summary>
        public SubPopProcDefState()
        {
        }

        public SubPopProcDefState(SubPopProcDef aProcDef) : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);

            ObjectFilters = new SubPopObjectFiltersState(aProcDef.EngineDef.ObjectFilters);
            ObjectSize_um = aProcDef.EngineDef.ObjectSize_um;
            SmoothingStrength = aProcDef.EngineDef.SmoothingStrength;
            ObjectThreshold = aProcDef.EngineDef.ObjectThreshold;
            EdgeSensitivity = aProcDef.EngineDef.EdgeSensitivity;
            AdjustSize = aProcDef.EngineDef.AdjustSize;
            ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
        }

        public override ProcDef ToProcDef(IScanVesselImageFactory factory = null)
        {
            // A missing factory is replaced, so the proc def is never built with a null factory.
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new SubPopProcDef(this, factory);
        }

        /// <summary>
        /// A channel counts as on when the state holds a color definition for it, and a null set
        /// turns all three channels off.
        /// </summary>
        public bool Color1On => ColorEngDefs?.Color1 != null;
        public bool Color2On => ColorEngDefs?.Color2 != null;
        public bool Color3On => ColorEngDefs?.Color3 != null;


        public override PhaseModelState GetPhaseModel()
        {
            // This analysis keeps no phase model state.
            return null;
        }

        public override ColorEngDefStateSet GetColorEngDefs() {
            return ColorEngDefs;
        }

        public ColorEngDefStateSet ColorEngDefs { get; set; }
    }
}
