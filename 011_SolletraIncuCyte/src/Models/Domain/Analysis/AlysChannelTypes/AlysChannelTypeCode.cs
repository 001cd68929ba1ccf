/*
 * Numeric codes for analysis channel types, grouped by range: 1–3 colors, 101–104 phase and
 * brightfield variants, 201–204 overlaps, 320–323 bottom planes, 401–403 neurite and Nt, 501–503
 * Ang. The extension methods move between enums by these shared integer values.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public enum AlysChannelTypeCode
    {
        Uninitialized = 0,
        C1 = 1,
        C2 = 2,
        C3 = 3,
        Phase = 101,
        Brightfield = 102,
        WholeObjectBrightfield = 103,
        InvadingCellsBrightfield = 104,
        Overlap12 = 201,
        Overlap13 = 202,
        Overlap23 = 203,
        Overlap123 = 204,
        PhaseBottom = 320,
        C1Bottom = 321,
        C2Bottom = 322,
        C3Bottom = 323,
        PhaseNeurite = 401,
        ColorNeurite = 402,
        NtNucleus = 403,
        AngTube = 501,
        AngSkeleton = 502,
        AngNucleus = 503
    }
}
