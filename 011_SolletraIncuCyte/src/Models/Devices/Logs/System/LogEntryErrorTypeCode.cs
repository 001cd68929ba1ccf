/*
 * Kinds of log entry error: None is 1, plus generic, camera and drawer faults.
 */
namespace Solletra.IncuCyte.Models.Devices.Logs.System
{
    public enum LogEntryErrorTypeCode
    {
        None = 1,
        Generic = 2,
        CameraError = 3,
        DrawerOpenError = 4,
        DrawerCloseError = 5
    }
}
