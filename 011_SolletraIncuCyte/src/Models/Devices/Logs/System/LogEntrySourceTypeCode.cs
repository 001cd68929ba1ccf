/*
 * Where a log entry came from: client, device, diagnostics, maintenance, archiving or an update.
 */
namespace Solletra.IncuCyte.Models.Devices.Logs.System
{
    public enum LogEntrySourceTypeCode
    {
        Client = 1,
        Device = 2,
        Diagnostic = 3,
        Maintenance = 4,
        Archive = 5,
        Update = 6
    }
}
