/*
 * Sort order for analysis channel types, which differs from declaration order. Phase sorts first
 * (1), then C1 to C3 (2 to 4), then Overlap12, Overlap23, Overlap13 and Overlap123 (5 to 8).
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public enum AlysChannelTypeSortOrderCode
    {
        Uninitialized = 0,
        C1 = 2,
        C2 = 3,
        C3 = 4,
        Phase = 1,
        Overlap12 = 5,
        Overlap13 = 7,
        Overlap23 = 6,
        Overlap123 = 8
    }
}
