/*
 * Lists single-axis and two-axis classifications by X and Y level, with None as zero; values are
 * implicit, so reordering members changes them.
 */
namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum MetricClassification
    {
        None,

        AllX,
        NoneX,
        LowX,
        HighX,
        LowY, 
        HighY,
        
        AllXAllY,
        NoneXNoneY,
        LowXLowY,
        LowXHighY,
        HighXLowY,
        HighXHighY,
        LowXAllY,
        HighXAllY,
        AllXLowY,
        AllXHighY,
    }
}
