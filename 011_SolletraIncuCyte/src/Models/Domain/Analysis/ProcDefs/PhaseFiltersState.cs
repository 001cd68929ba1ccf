/*
 * A flat snapshot of phase-filter bounds for storage: area in µm² and eccentricity, each a
 * nullable min and max copied from a PhaseFilters; the parameterless constructor leaves all four
 * null.
 */
using Solletra.BuiltInTypes;
using Solletra.BuiltInTypes.Floats.Asserts;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public class PhaseFiltersState
    {
        public PhaseFiltersState() { }

        public PhaseFiltersState(PhaseFilters f)
        {
            MinArea_um2 = f.MinArea;
            MaxArea_um2 = f.MaxArea;
            MinEccentricity = f.MinEccentricity;
            MaxEccentricity = f.MaxEccentricity;
        }
        public float? MinArea_um2;
        public float? MaxArea_um2;
        public float? MinEccentricity;
        public float? MaxEccentricity;

    }
}
