/*
 * Writes diagnostic text for the analysis job processor into log files split by category and by
 * day. Each logging method builds a message and passes it, with a path from GetLogPath, to
 * LogSafe. LogSafe creates the directory if needed, writes a timestamped entry, and catches any
 * failure. Crash entries go through LogCrashSafeImpl into the crash log. Task timeouts and task-ID
 * file problems share the Other file. The nested HistogramAggregation class routes its messages
 * through its own Log method. No state is kept between calls.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;

    using Solletra.IncuCyte.IO;
    using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IO.Deleting;


    /// <summary>
    /// AlysJobProcessorLogger encapsulates file-based logging for the IncuCyte Analysis Job Process. Nested
    /// class HistogramAggregation encapsulates the histogram aggregation aspect.
    /// </summary>
    public static class AlysJobProcessorLogger
    {
        /// <summary>
        /// The exception report follows a line break, so it starts on its own line under the header
        /// with the time, job, identifier and processor.
        /// </summary>
        public static void LogTaskProcessingExceptionSafe(int jobID, JobTaskExceptionArgs args, string processorID)
        {
            string path = GetLogPath("ProcessingExceptionLog.txt");
            string identStr = ScanVesselImageStackIdentifier.ToString(args.Identifier);
            string exFormat = args.Exception.GetFullReport();
            string message = string.Format("{0}: JobID={1} {2} jobProcessorID={3}{4}{5}",
                DateTime.Now, jobID, identStr, processorID, Environment.NewLine, exFormat);

            LogSafe(path, message);
        }


        /// <summary>
        /// Same layout as the task exception entry, but it goes to the LoadImageExceptionLog file
        /// and also records the image type.
        /// </summary>
        public static void LogLoadImageExceptionSafe(int jobID, IncuCyteImageLoadExceptionEventArgs args, string processorID)
        {
            string path = GetLogPath("LoadImageExceptionLog.txt");
            string identStr = ScanVesselImageStackIdentifier.ToString(args.Identifier);
            string exFormat = args.LoadException.GetFullReport();
            string message = string.Format("{0}: JobID={1} {2} ImageType={3} jobProcessorID={4}{5}{6}",
                DateTime.Now, jobID, identStr, args.ImageType, processorID, Environment.NewLine, exFormat);

            LogSafe(path, message);
        }


        public static void LogCrashSafe(Exception ex, int? jobID, string processorID)
        {
            LogCrashSafeImpl(ex, jobID, null, processorID);
        }


        /// <summary>
        /// Labels the entry with the stack identifier plus the task ID, using fixed text when
        /// identifier is null. Example: taskID 12 appends ' taskID=12', and a null taskID leaves
        /// that slot empty.
        /// </summary>
        public static void LogCrashSafeImageAnalysis(Exception ex, int? jobID, ScanVesselImageStackIdentifier identifier, int? taskID, string processorID, TimeSpan ellapsed)
        {
            string lbl = (identifier != null) ? identifier.ToString() : "null ScanVesselImageStackIdentifier";
            lbl = string.Format("{0} taskID={1}", lbl, taskID);
            LogCrashSafeImpl(ex, jobID, lbl, processorID, ellapsed);
        }


        public static void LogCrashSafeHistogramAggregation(Exception ex, int? jobID, ScanDateTime sdt, int? taskID, string processorID, TimeSpan ellapsed)
        {
            string lbl = (sdt != null) ? sdt.ToString() : "null ScanDateTime";
            lbl = string.Format("{0} taskID={1}", lbl, taskID);
            LogCrashSafeImpl(ex, jobID, lbl, processorID, ellapsed);
        }


        /// <summary>
        /// Shared formatter for all crash entry points. Its result goes through the format overload
        /// of LogCrashSafe into the crash log.
        /// </summary>
        private static void LogCrashSafeImpl(Exception ex, int? jobID, string identifier, string processorID, TimeSpan? ellapsed = null)
        {
            string elapsedTimeLabel = null;
            // LogCrashSafe passes no elapsed time, so no label appears. 90 seconds gives '
            // ellapsed=90sec', and fractional seconds print as decimals, such as 1.5.
            if (ellapsed != null)
            {
                elapsedTimeLabel = string.Format(" ellapsed={0}sec", ellapsed.Value.TotalSeconds);
            }
            // A null jobID prints as 0 through GetValueOrDefault. A null identifier or exception
            // leaves its slot empty.
            LogCrashSafe(string.Format("JobID={0} JobProcessorID={1} {2}{3}{4}{5}", jobID.GetValueOrDefault(), processorID, identifier, elapsedTimeLabel, Environment.NewLine, (ex != null) ? ex.GetFullReport() : null));
        }


        /// <summary>
        /// Recomputed on each read, so the file name follows the current date rather than the date
        /// of the first call.
        /// </summary>
        public static string CrashLogFullFilename
        {
            get
            {
                string logPath = GetLogPath("CrashLog.txt");

                return logPath;
            }
        }


        public static void LogCrashSafe(string format, params object[] args)
        {
            string path = CrashLogFullFilename;
            string message = format.FormatSafe(args);
            LogSafe(path, message);
        }


        /// <summary>
        /// Writes a transient-error skip entry to the SkipLog file and returns the same text,
        /// possibly shortened, to the caller.
        /// </summary>
        public static string LogSkipSafe(int jobID, ScanVesselImageStackIdentifier ident, Exception ex, string processorID)
        {
            string path = GetLogPath("SkipLog.txt");
            string exFormat = ex.GetFullReport();
            string Message = string.Format("{0}: Skipped task for transient error on JobID={1} jobProcessorID={2} task=[{3}]{4}{5}", DateTime.Now, jobID, processorID, ident, Environment.NewLine, exFormat);
            // Example: a 5000-character message becomes its first 1200 characters plus '...', 1203
            // in all. Shorter messages pass unchanged.
            if (Message.Length > 1200)
            {
                Message = Message.Substring(0, 1200) + "...";
            }

            LogSafe(path, Message);
            return Message;
        }


        /// <summary>
        /// Timeouts have no file of their own. They are written to the shared Other file, with the
        /// timeout in milliseconds.
        /// </summary>
        public static void LogTaskTimeoutSafe(int jobID, ScanVesselImageStackIdentifier identifier, int timeout_ms, int? optionalTaskID, string processorID)
        {
            string taskIDLabel = null;
            // The label is added only when a task ID is given, so 7 yields ' (TaskID=7)'.
            if (optionalTaskID.HasValue)
            {
                taskIDLabel = " (TaskID={0})".FormatSafe(optionalTaskID.Value);
            }

            var msg = string.Format("Process task for JobID={0} jobProcessorID={1} identifier '{2}'{3} timed out after {4} msec.", jobID, processorID, identifier, taskIDLabel, timeout_ms);
            LogOtherSafe(msg);
        }


        public static void LogTaskIdsFileIssue(int jobID, string message)
        {
            LogOtherSafe("JobID {0}: TaskIDs File Error: {1}.", jobID, message);
        }


        public static void LogTraceSafe(string format, params object[] args)
        {
            string path = GetLogPath("Trace.txt");
            string message = format.FormatSafe(args);
            LogSafe(path, message);
        }


        public static void LogOtherSafe(string format, params object[] args)
        {
            string path = GetLogPath("Other.txt");
            string message = format.FormatSafe(args);
            LogSafe(path, message);
        }


        /// <summary>
        /// Records one attempt at saving a task result. A null ex leaves the err part empty.
        /// </summary>
        public static void LogSaveTaskResultDurationSafe(Exception ex, int jobID, int taskID, string processorID, int attemptCount)
        {
            string path = GetLogPath("SaveTaskResultDuration.txt");
            string message = string.Format("JobID={0} TaskID={1} processor={2} attempt={3} err: {4}", jobID, taskID, processorID, attemptCount, (ex != null) ? ex.GetFullReport() : null);
            LogSafe(path, message);
        }


        /// <summary>
        /// Joins LogDirDefault, the platform directory separator, a year-month-day label from the
        /// local clock, '-IncuCyteAnalysisJobProcessor-' and the category file name. The date is
        /// read on each call, so entries written after midnight land in a new day's file.
        /// </summary>
        public static string GetLogPath(string filename)
        {
            string dateLabel = DateTime.Now.ToUnambiguousYearMonthDayString();
            return @"{0}{1}{2}-IncuCyteAnalysisJobProcessor-{3}".FormatSafe(IncuCyteConstants.Jobs.LogDirDefault, Path.DirectorySeparatorChar, dateLabel, filename);
        }


        /// <summary>
        /// Final step of every logging path. The directory of logFile is created when it is
        /// missing, then the entry is passed to IncuCyteFile.Write with true as its last argument.
        /// </summary>
        public static void LogSafe(string logFile, string message)
        {
            try
            {
                var fi = new FileInfo(logFile);
                var di = fi.Directory;
                if (!di.Exists)
                {
                    di.Create();
                }

                // Each entry begins with a blank line, then the local time on its own line, then
                // the message.
                string line = "{0}{0}{1}{0}{2}".FormatSafe(Environment.NewLine, DateTime.Now, message);
                IncuCyteFile.Write(logFile, line, true);
            }
            catch (Exception ex)
            {
                // A failure while creating the directory or writing is caught here and handed to
                // SnTrace instead of leaving this try block.
                SnTrace.WriteLine(ex);
            }
        }


        /// <summary>
        /// HistogramAggregation encapsulates this aspect of logging IncuCyte Analysis Job Processing.
        /// </summary>
        public static class HistogramAggregation
        {
            /// <summary>
            /// Each helper in this class formats a fixed message with the file path, identifiers or
            /// exception report and passes it to Log.
            /// </summary>
            public static void Get_FileNameImageTypeComponent_ImageSite_FailedTryParse(FileInfo file)
            {
                Log("Get_FileNameImageTypeComponent_ImageSite: failed TryParse on '{0}'.".FormatSafe(file.FullName));
            }


            public static void Get_FileNameImageTypeComponent_ImageSite_Ex(FileInfo file, Exception ex)
            {
                Log("Get_FileNameImageTypeComponent_ImageSite: '{0}': ERROR: {1}.".FormatSafe(file.FullName, ex.GetFullReport()));
            }


            public static void LoadHistogramEx(FileInfo file, Exception ex)
            {
                Log("LoadHistogram: '{0}': ERROR: {1}".FormatSafe(file.FullName, ex.GetFullReport()));
            }


            public static void AddImageToHistogram(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, Exception ex)
            {
                Log("HistogramAggregator.AggregateLocal: AddImageToHistogram: jid {0} sdt '{1}' sw{2} sws{3} ERR: {4}".FormatSafe(jobID, sdt, sw, sws, ex.GetFullReport()));
            }


            public static void AddImageToHistogram_CloseCurrentWellInCatch(int jobID, ScanDateTime sdt, Swell sw, SwellSite sws, Exception ex)
            {
                Log("HistogramAggregator.AggregateLocal: AddImageToHistogram: CloseCurrentWell in catch block: jid {0} sdt '{1}' sw{2} sws{3} ERR: {4}".FormatSafe(jobID, sdt, sw, sws, ex.GetFullReport()));
            }


            public static void HandleCurrentSwellEx(int jobID, ScanDateTime sdt, Swell sw, Exception ex)
            {
                Log("Handle current swell: jid {0} sdt '{1}' sw{2} ERROR: {3}".FormatSafe(jobID, sdt, sw, ex.GetFullReport()));
            }


            public static void DeleteImageHistograms(FailedDelete err)
            {
                Log("Delete image histogram ERROR: {0}", err.LongDescription);
            }


            /// <summary>
            /// A null task is reported as '[Null task]'. Otherwise the job, scan date and task ID
            /// are read from the task.
            /// </summary>
            public static void ProcessHistogramTaskEx(HistogramTask task, Exception ex)
            {
                string lbl = "[Null task]";
                if (task != null)
                {
                    lbl = string.Format("JobID={0} sdt={1} taskID={2}", task.JobID, task.ScanDateTime, task.JobTaskID);
                }

                Log("Failed Processing Histogram Task: " + lbl + " ERROR: " + ex.GetFullReport());
            }


            public static void FailedWritingSwellHistogram(string path, Exception ex)
            {
                Log("Failed writing Swell Histogram: " + path + ": ERROR: " + ex.GetFullReport());
            }


            public static void FailedWritingVesselHistogram(string path, Exception ex)
            {
                Log("Failed writing Vessel Histogram: " + path + ": ERROR: " + ex.GetFullReport());
            }


            /// <summary>
            /// Common sink for the nested class. Every message goes to the current day's
            /// HistogramAggregation file.
            /// </summary>
            public static void Log(string format, params object[] args)
            {
                string path = GetLogPath("HistogramAggregation.txt");
                string message = format.FormatSafe(args);
                LogSafe(path, message);
            }
        }
    }
}
