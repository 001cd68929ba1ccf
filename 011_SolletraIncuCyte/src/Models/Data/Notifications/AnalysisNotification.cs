/*
 * Keeps two SQL Server query notifications alive over dbo.AlysJobs rows that are Incomplete or
 * Continuing and not deleted: one for ordinary jobs and one for open-ended jobs. Each data change
 * becomes an event. RegisterNotifications subscribes both queries and then raises both events once
 * by hand, so subscribers must attach before calling it. Each OnChange handler detaches itself and
 * re-subscribes unless SqlDependencyManager.IsDatabaseDown reports true. It then raises its event
 * only for data-sourced notifications and traces anything else.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.Notifications
{
    public class AnalysisNotification
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the private constructor once, even if several
        /// threads read Instance first at the same time, so every caller shares one set of event
        /// subscribers.
        /// </summary>
        private static readonly Lazy<AnalysisNotification> _instance = new Lazy<AnalysisNotification>(() => new AnalysisNotification());
        public static AnalysisNotification Instance
        {
            get { return _instance.Value; }
        }

        private AnalysisNotification()
        {

        }

        internal void RegisterNotifications()
        {
            // Subscribing before the manual raise below means a row change made while subscribers
            // process the current pending jobs still triggers a notification.
            RegisterProcessPendingAnalysesNotification();
            RegisterProcessPendingOpenEndedAnalysesNotification();

            // Firt time raise the event manually, so that disjoint pending analyses are processed
            if (ProcessPendingAnalysesChanged != null)
                ProcessPendingAnalysesChanged(this, EventArgs.Empty);

            if (ProcessPendingOpenEndedAnalysesChanged != null)
                ProcessPendingOpenEndedAnalysesChanged(this, EventArgs.Empty);
        }

        public event EventHandler ProcessPendingAnalysesChanged;
        private void RegisterProcessPendingAnalysesNotification()
        {
            var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
            // The two-part table name and explicit column list keep the query within the form SQL
            // Server query notifications accept; the {0},{1} placeholders are filled with status
            // codes below.
            const string commandText = 
                "SELECT A.AlysJobID FROM dbo.AlysJobs A "
              + "WHERE A.AlysJobStatusID IN ({0},{1}) "
              + "AND A.IsOpenEnded = 0 AND A.DeletedAt IS NULL";

            var cmdText = String.Format(commandText,
                (int) JobStatusTypeCode.Incomplete, (int) JobStatusTypeCode.Continuing);

            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (var command = new SqlCommand(cmdText, conn))
                {
                    command.Notification = null;
                    // A SqlDependency fires only once. The timeout argument is one day,
                    // TimeSpan.FromDays(1).TotalSeconds = 86400; after that a notification with a
                    // non-Data source arrives and goes to the trace branch of the handler.
                    var dependency = new SqlDependency(command, null, (int) TimeSpan.FromDays(1).TotalSeconds);
                    dependency.OnChange += ProcessPendingAnalysesDependency_OnChange;

                    // The subscription takes effect only once the command runs on the server; the
                    // scalar result itself is discarded.
                    command.ExecuteScalar();
                }
            }
        }

        private void ProcessPendingAnalysesDependency_OnChange(object sender, SqlNotificationEventArgs e)
        {
            // Note that this event always fires at least twice: 
            // A - when the Dependency works normally
            // B - when something is wrong with the command or when the database is down

            ((SqlDependency) sender).OnChange -= ProcessPendingAnalysesDependency_OnChange;

            // B --------
            if (SqlDependencyManager.IsDatabaseDown(e))
            {
                // Returning here skips re-registration, so no further notifications arrive for
                // this query until RegisterNotifications runs again.
                return;
            }

            // A --------
            // Always re-register for further notification
            RegisterProcessPendingAnalysesNotification();

            if (e.Source == SqlNotificationSource.Data)
            {
                if (ProcessPendingAnalysesChanged != null)
                {
                    // The event is raised with the SqlDependency as sender and
                    // SqlNotificationEventArgs, unlike the manual raise, which passes this and
                    // EventArgs.Empty.
                    ProcessPendingAnalysesChanged(sender, e);
                }
            }
            else
            {
                SnTrace.WriteLine(string.Format(
                    "ProcessPendingAnalysesDependency Error :: Type = {0}, Source = {1}, Info = {2}",
                    e.Type, e.Source, e.Info));
            }
        }

        #region - Pending Open Ended Analysis -

        public event EventHandler ProcessPendingOpenEndedAnalysesChanged;
        /// <summary>
        /// Same subscription as the ordinary pending-analysis query, differing only in IsOpenEnded
        /// = 1 and the handler it attaches.
        /// </summary>
        private void RegisterProcessPendingOpenEndedAnalysesNotification()
        {
            var connectionString = IcConnectionString.SqlServer.IncuCyteDB;
            const string commandText = 
                "SELECT A.AlysJobID FROM dbo.AlysJobs A "
              + "WHERE A.AlysJobStatusID IN ({0},{1}) "
              + "AND A.IsOpenEnded = 1 AND A.DeletedAt IS NULL";

            var cmdText = String.Format(commandText,
                (int) JobStatusTypeCode.Incomplete, (int) JobStatusTypeCode.Continuing);

            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (var command = new SqlCommand(cmdText, conn))
                {
                    command.Notification = null;
                    var dependency = new SqlDependency(command, null, (int) TimeSpan.FromDays(1).TotalSeconds);
                    dependency.OnChange += ProcessPendingOpenEndedAnalysesDependency_OnChange;

                    command.ExecuteScalar();
                }
            }
        }

        private void ProcessPendingOpenEndedAnalysesDependency_OnChange(object sender, SqlNotificationEventArgs e)
        {
            // Note that this event always fires at least twice: 
            // A - when the Dependency works normally
            // B - when something is wrong with the command or when the database is down

            ((SqlDependency) sender).OnChange -= ProcessPendingOpenEndedAnalysesDependency_OnChange;

            // B --------
            if (SqlDependencyManager.IsDatabaseDown(e))
            {
                return;
            }

            // A --------
            // Always re-register for further notification
            RegisterProcessPendingOpenEndedAnalysesNotification();

            if (e.Source == SqlNotificationSource.Data)
            {
                if (ProcessPendingOpenEndedAnalysesChanged != null)
                {
                    ProcessPendingOpenEndedAnalysesChanged(sender, e);
                }
            }
            else
            {
                SnTrace.WriteLine(string.Format(
                    "ProcessPendingOpenEndedAnalysesDependency Error :: Type = {0}, Source = {1}, Info = {2}",
                    e.Type, e.Source, e.Info));
            }
        }

        #endregion - Pending Open Ended Analysis -
    }
}
