namespace Solletra.IncuCyte.Server.ComInterop
{
    /// <summary>
    /// The kind of history entry the acquisition program adds (AddHistoryEntry); the numbers are
    /// those of the log entry error types the entries are stored under.
    /// </summary>
    public enum HistoryType
    {
        DeviceStatus = 1,
        GenericError = 2,
        CameraCommunicationError = 3,
        DeviceErrorDrawerOpenFailed = 4,
        DeviceErrorDrawerCloseFailed = 5
    }
}
