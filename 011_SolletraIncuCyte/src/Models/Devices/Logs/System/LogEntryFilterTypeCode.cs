/*
 * Log filter choices: all entries, history entries, or error entries.
 */
namespace Solletra.IncuCyte.Models.Devices.Logs.System
{
    public enum LogEntryFilterTypeCode
    {
        All = 1,
        History = 2,
        Errors = 3
    }
}
