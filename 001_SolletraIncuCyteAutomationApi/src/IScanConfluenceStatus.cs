/*
 * Counts of finished and unfinished tasks for a scan's confluence analysis.
 */
namespace Solletra.IncuCyte.AutomationApi
{
    public interface IScanConfluenceStatus
    {
        int IncompleteTaskCount { get; }
        int CompleteTaskCount { get; }
    }
}
