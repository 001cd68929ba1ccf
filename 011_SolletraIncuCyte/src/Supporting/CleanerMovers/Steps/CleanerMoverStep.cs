/*
 * Base for one step of a cleaning run. DoIt stamps the start time, runs the subclass's DoItImpl,
 * keeps any exception in Error instead of throwing it, and always stamps the stop time.
 * GetStatusDescription reads those three values to report completion, failure or not having run,
 * with an optional step-specific suffix from GetTaskSpecificSuccessStatus.
 */
using Solletra.IncuCyte.IO;
using System;
using System.IO;
using System.Text;

namespace Solletra.IncuCyte.Supporting.CleanerMovers.Steps
{
    public abstract class CleanerMoverStep
    {
        protected abstract void DoItImpl();

        public abstract string FriendlyName { get; }

        /// <summary>
        /// Both times are null until DoIt runs; afterwards both are set, even when the step failed.
        /// </summary>
        public DateTime? StartAt { get; private set; }
        public DateTime? StopAt { get; private set; }
        public Exception Error { get; private set; }

        public string GetStatusDescription()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(FriendlyName + ": ");
            if (Error == null)
            {
                if (StartAt.HasValue && StopAt.HasValue)
                {
                    // Example: a step run from 10:00:00 to 10:00:05 reports the two times followed
                    // by =00:00:05, then any task-specific text.
                    sb.Append(String.Format(" completed. {0}->{1}={2}", StartAt, StopAt, StopAt - StartAt));
                    string x = GetTaskSpecificSuccessStatus();
                    if (!String.IsNullOrWhiteSpace(x))
                    {
                        sb.Append(" | " + x);
                    }
                    sb.Append(".");
                }
                else if (!StartAt.HasValue && !StopAt.HasValue)
                {
                    sb.Append(" has not run.");
                }
                else if (StartAt.HasValue && !StopAt.HasValue)
                {
                    sb.Append(" has started but not stopped.");
                }
                else if (!StartAt.HasValue && StopAt.HasValue)
                {
                    sb.Append(" has not started but stopped (really?).");
                }
                else
                {
                    throw new UnexpectedCaseException("There is no other combination of StartAt.HasValue && StopAt.HasValue");
                }
            }
            else
            {
                // Error takes priority over the times, so a failed step reports its exception
                // type, message and full report.
                sb.Append(" failed: type=" + Error.GetType().FullName + " msg=" + Error.Message + ".");
                sb.Append("FullReport=" + Error.GetFullReport());
            }
            return sb.ToString();
        }

        protected virtual string GetTaskSpecificSuccessStatus()
        {
            return null;
        }

        public void DoIt()
        {
            try
            {
                StartAt = DateTime.Now;
                // Exceptions are caught so that the caller can inspect Error; CleanerMover stops
                // its run at the first step that has one.
                DoItImpl();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Error = ex;
            }
            finally
            {
                StopAt = DateTime.Now;
            }
        }

        protected int UserID { get { return 6; } }

        /// <summary>
        /// StoreSolletraFilesDirStep uses this to locate the Cal folder inside the moved directory.
        /// </summary>
        protected SpecialFolders CreateSolletraFilesStorageSpecialFolders(DirectoryInfo dir)
        {
            return new SpecialFolders(IncuCyteConstants.DirPathes.ProgSolletraDirDefault, dir.FullName);
        }
    }
}
