using System;
using System.Collections.Concurrent;
using Solletra.IncuCyte.Models.Data.Notifications;
using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Server.ComInterop.Tests
{
    /// <summary>
    /// A device activity that the acquisition program writes through the COM server reaches the
    /// site's device status notification (which DeviceStatusHubManager pushes to the hub's clients) through the
    /// database's query notifications, started by SqlDependencyManager as the site starts it.
    /// </summary>
    public class DeviceStatusPushTests
    {
        static DeviceStatusPushTests()
        {
            var host = SqlServerStandInHost.Shared;
            IncuCyte.Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
        }

        private static string Status()
        {
            using (var dev = new IncuCyteDeviceServer())
            {
                var s = dev.DeviceStatuses.CurrentStatusEntity();
                return s.DeviceActivityTypeID + " " + s.PercentageComplete + " " + s.TimeToComplete;
            }
        }

        [Fact]
        public void An_activity_written_through_the_com_server_raises_the_device_status_change()
        {
            // Idle, the acquisition program's activity to overwrite (a system cancel at 0 would stay).
            using (var c = new System.Data.SqlClient.SqlConnection(SqlServerStandInHost.Shared.ConnectionString("IncuCyteDB")))
            {
                c.Open();
                new System.Data.SqlClient.SqlCommand("UPDATE DeviceStatuses SET DeviceActivityTypeID = 1, PercentageComplete = NULL, TimeToComplete = NULL", c).ExecuteNonQuery();
            }
            ISrInterop22 sr = new SrInterop22();
            var seen = new BlockingCollection<string>();
            EventHandler changed = (s, e) => seen.Add(Status());
            SqlDependencyManager.Instance.Start();
            try
            {
                DeviceStatusNotification.Instance.DeviceStatusChanged += changed;
                sr.UpdateDeviceActivity(2, 40, 120);    // Scanning
                string status;
                do Assert.True(seen.TryTake(out status, TimeSpan.FromSeconds(30)), "no device status change");
                while (status != "2 40 120");
            }
            finally
            {
                DeviceStatusNotification.Instance.DeviceStatusChanged -= changed;
                SqlDependencyManager.Instance.Stop();
            }
        }
    }
}
