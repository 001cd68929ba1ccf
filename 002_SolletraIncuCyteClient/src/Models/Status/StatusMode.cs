/*
 * Status screen sections; Unknown is the default zero value.
 */
namespace Solletra.IncuCyte.Client.Models.Status
{
    public enum StatusMode
    {
        Unknown,
        CurrentStatus,
        Logs,
        ScanHistory
    }
}
