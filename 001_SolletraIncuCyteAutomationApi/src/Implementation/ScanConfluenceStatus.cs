/*
 * Settable implementation of IScanConfluenceStatus holding completed and incomplete task counts.
 */
namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public class ScanConfluenceStatus : IScanConfluenceStatus
    {
        public int IncompleteTaskCount { get; set; }

        public int CompleteTaskCount { get; set; }
    }
}
