/*
 * Joins the core color codes (1 to 3 and 321 to 323) with the overlap codes (201 to 204). Values
 * equal those of the same-named members in the core and overlap enums, so casting through int maps
 * between them.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public enum ColorAlysChannelTypeCode
    {
        Uninitialized = 0,
        C1 = 1,
        C2 = 2,
        C3 = 3,
        C1B = 321,
        C2B = 322,
        C3B = 323,
        Overlap12 = 201,
        Overlap13 = 202,
        Overlap23 = 203,
        Overlap123 = 204
    }
}
