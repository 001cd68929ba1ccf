/*
 * The overlap subset of ColorAlysChannelTypeCode, with identical values 201 to 204.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes
{
    public enum OverlapChannelTypeCode
    {
        Uninitialized = 0,
        Overlap12 = 201,
        Overlap13 = 202,
        Overlap23 = 203,
        Overlap123 = 204
    }
}
