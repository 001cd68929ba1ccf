namespace Solletra.IisManagement
{
    /// <summary>
    /// State of the IIS service; the names are those of ServiceControllerStatus, which
    /// <see cref="IisManager.Status"/> parses into this.
    /// </summary>
    public enum IisManagerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }
}
