/*
 * Analysis job types numbered 1 to 14 with no gaps; chemotaxis has separate top-only and
 * top-and-bottom types.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public enum JobTypeCode
    {
        // ReSharper disable InconsistentNaming
        Angiogenesis = 1,
        BasicAnalyzer = 2,
        ChemotaxisTop = 3,
        ChemotaxisTopBot = 4,
        NeuroTrack = 5,
        ScratchWound = 6,
        Spheroid = 7,
        Ssa = 8,
        SubPopulation = 9,
        SubPopGating = 10,
        Atp = 11,
        AdherentSubPopulation = 12,
        SpheroidInvasion = 13,
        OrganoidQC = 14

        // ReSharper restore InconsistentNaming
    }
}
