/*
 * The non-overlap subset of ColorAlysChannelTypeCode, with identical values, so casting through
 * int keeps the same member.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public enum CoreColorAlysChannelTypeCode
    {
        Uninitialized = 0,
        C1 = 1,
        C2 = 2,
        C3 = 3,
        C1B = 321,
        C2B = 322,
        C3B = 323
    }
}
