using System;
using System.Data.Sql;
using System.Data.SqlClient;

namespace Solletra.IncuCyte.Models.Data.Notifications
{
    /// <summary>
    /// Singleton that raises DeviceStatusChanged when rows in dbo.DeviceStatuses change.
    /// SqlDependency.Start must already have run for this connection string.
    /// </summary>
    public class DeviceStatusNotification
    {
        private static readonly Lazy<DeviceStatusNotification> _instance = new Lazy<DeviceStatusNotification>(() => new DeviceStatusNotification());
        public static DeviceStatusNotification Instance
        {
            get { return _instance.Value; }
        }

        private DeviceStatusNotification()
        {

        }

        /// <summary>
        /// Registering before the manual raise means a change during that first handling still
        /// sends a notification.
        /// </summary>
        internal void RegisterNotifications()
        {
            /*************************************************************************\
                When registering and removing dependencies, you must keep in mind 
                that you only have a limited set of time in which to act within the 
                handler.
                
                You must re-register for notifications when a notification occurs. 
                The SqlDependency class does not listen for additional events after the 
                first notification. This is true because you may miss notifications if
                you wait until you have received a change event to register again. You
                must register for the next notification within the handler.
             \*************************************************************************/

            RegisterDeviceStatusNotification();

            // First time raise the event manually, so that the current device status is processed
            if (DeviceStatusChanged != null)
                DeviceStatusChanged(this, EventArgs.Empty);
        }

        public event EventHandler DeviceStatusChanged;
        private void RegisterDeviceStatusNotification()
        {
            var connectionString = IcConnectionString.SqlServer.IncuCyteDB;

            // An explicit column list and a two-part table name keep this query eligible for
            // notification.
            const string commandText =
                @"SELECT DeviceStatusID, DeviceActivityTypeID, PercentageComplete FROM dbo.DeviceStatuses";

            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (var command = new SqlCommand(commandText, conn))
                {
                    command.Notification = null;
                    // The one-day timeout (86400 seconds) arrives as a non-Data notification,
                    // which is traced after re-registering.
                    var dependency = new SqlDependency(command, null, (int) TimeSpan.FromDays(1).TotalSeconds);
                    dependency.OnChange += DeviceStatusDependency_OnChange;

                    // ExecuteScalar reads a single value, but the subscription covers the whole
                    // query.
                    command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Runs on a background thread. When the database is reported down, nothing re-registers
        /// here, and no further notifications arrive until RegisterNotifications runs again.
        /// </summary>
        private void DeviceStatusDependency_OnChange(object sender, SqlNotificationEventArgs e)
        {
            // Note that this event always fires at least twice: 
            // A - when the Dependency works normally
            // B - when something is wrong with the command or when the database is down

            ((SqlDependency) sender).OnChange -= DeviceStatusDependency_OnChange;

            // B --------
            if (SqlDependencyManager.IsDatabaseDown(e))
            {
                return;
            }

            // A --------
            // Always re-register for further notification
            RegisterDeviceStatusNotification();

            // Data changes raise the event with the dependency as sender; other sources are only
            // traced.
            if (e.Source == SqlNotificationSource.Data)
            {
                if (DeviceStatusChanged != null)
                {
                    DeviceStatusChanged(sender, e);
                }
            }
            else
            {
                SnTrace.WriteLine(string.Format(
                    "DeviceStatusDependency Error :: Type = {0}, Source = {1}, Info = {2}",
                    e.Type, e.Source, e.Info));
            }
        }
    }
}
