/*
 * Lists the metric channels, with None as zero. Values are implicit and follow declaration order,
 * so Color3 and its overlaps and brightfield variants come after the earlier entries, and
 * inserting a member shifts every later value.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricChannel
    {
        None,
        Phase,
        Color1,
        Color2,
        C1C2Overlap,
        Atp,
        WholeObjectBrightfield,
        InvadingCellBrightfield,
        WholeObjectBrightfieldC1,
        WholeObjectBrightfieldC2,
        InvadingCellBrightfieldC1,
        InvadingCellBrightfieldC2,
        Color3,
        C1C3Overlap,
        C2C3Overlap,
        C1C2C3Overlap,
        WholeObjectBrightfieldC3,
        InvadingCellBrightfieldC3,
        Brightfield,
    }
}
