/*
 * Color metrics in which only JobTaskID is settable. The counts, wound confluence and areas are
 * read-only through this interface.
 */
namespace Solletra.IncuCyte.Models.Data.JobEntityFramework
{
    public interface ISwColorMetricsEditable
    {
        int JobTaskID { get; set; }
        int WoundCount { get; }
        int TotalCount { get; }
        float WoundConfluence { get; }
        float WoundCellsArea_umSq { get; }
        float TotalCellsArea_umSq { get; }
    }
}
