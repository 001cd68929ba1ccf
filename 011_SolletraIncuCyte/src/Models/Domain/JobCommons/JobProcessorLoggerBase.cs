/*
 * Appends crash and skip messages to text files in a log directory. Each file is named by date, by
 * the ProcessorDescription a subclass supplies, and by the log kind. Crash entries come from an
 * exception, a job ID and an optional task text. Skip messages are cut to a fixed length.
 * Exceptions thrown while writing are sent to SnTrace instead of propagating.
 */
using System;
using System.IO;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.JobCommons
{
    public abstract class JobProcessorLoggerBase
    {
        #region Private Fields      
        private string LogDir {get;}
        #endregion Private Fields

        #region Protected Properties
        protected abstract string ProcessorDescription {get;}
        #endregion

        #region Protected Constructors
        protected JobProcessorLoggerBase(string aLogDir)
        {
            SnAssert.NotNull(aLogDir);

            LogDir = aLogDir;
        }
        #endregion Protected Constructors

        #region Public Methods   
        /// <summary>
        /// Same as the three-argument overload with no task description.
        /// </summary>
        public void LogCrashSafe(Exception ex, int jobBaseID)
        {
            LogCrashSafe(ex, jobBaseID, null);
        }
        public void LogCrashSafe(Exception ex, int jobBaseID, string optionalTaskDescription)
        {
            // Placeholder {0} is a newline, so each crash entry starts with blank lines and puts
            // the exception report on its own line after the time, job ID and task text.
            LogCrashSafe("{0}{0}{1}: JobID={2} {3}{0}{4}", Environment.NewLine, DateTime.Now, jobBaseID, optionalTaskDescription, ex.GetFullReport());
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The full path of today's crash log, for example
        /// "&lt;LogDir&gt;/&lt;date&gt;-Seg-CrashLog.txt" when ProcessorDescription is "Seg".
        /// </summary>
        public string CrashLogFullFileName
        {
            get
            {
                var file = ProcessorDescription + "-CrashLog.txt";
                return GetLogPath(file);
            }
        }
        #endregion

        #region Public Methods
        public void LogCrashSafe(string format, params object[] args)
        {
            var logFile = CrashLogFullFileName;
            var msg = format.FormatSafe(args);

            LogSafe(logFile, msg);
        }
        public void LogSkipSafe(string message)
        {
            var file = ProcessorDescription + "-SkipLog.txt";
            var logFile = GetLogPath(file);
            // Messages longer than 400 characters keep their first 400 characters plus "...", so
            // at most 403 characters are written.
            if (message.Length > 400)
            {
                message = message.Substring(0, 400) + "...";
            }
            LogSafe(logFile, message);
        }
        #endregion Public Methods

        #region Private Methods
        private string GetLogPath(string filename)
        {
            // The date comes from DateTime.Now each time a path is built, so a new file is used
            // each day.
            var yearMonthDay = DateTime.Now.ToUnambiguousYearMonthDayString();

            return "{0}{1}{2}-{3}".FormatSafe(this.LogDir, Path.DirectorySeparatorChar, yearMonthDay, filename);
        }
        private void LogSafe(string logFile, string message)
        {
            try
            {
                // Two newlines are written before each message to separate entries.
                IncuCyteFile.Write(logFile, Environment.NewLine + Environment.NewLine + message, true);
            }
            catch (Exception ex)
            {
                // Any exception from the write is caught here, so a failure to log does not end
                // the job that called it.
                SnTrace.WriteLine(ex);
            }
        }
        #endregion Private Methods
    }
}
