namespace Solletra.Logging
{
    /// <summary>
    /// A named logger; message is a format string for args.
    /// </summary>
    public interface ILogger
    {
        string Name { get; }
        void Trace(string message, params object[] args);
        void Debug(string message, params object[] args);
        void Info(string message, params object[] args);
        void Warn(string message, params object[] args);
        void Error(string message, params object[] args);
        void Fatal(string message, params object[] args);
    }

    public interface ILoggerFactory
    {
        ILogger Create(string loggerName);
    }

    /// <summary>
    /// A log file of the NLog configuration.
    /// </summary>
    public interface ILogFile
    {
        string FullFilePath { get; set; }
    }

    public interface ILogFileManager
    {
        ILogFile Find(string id);
    }
}
