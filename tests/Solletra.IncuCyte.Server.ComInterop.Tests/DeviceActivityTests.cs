using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Server.ComInterop.Tests
{
    /// <summary>
    /// The acquisition program reports the device activity through the COM server, which
    /// writes it to the device database in the SQL Server stand-in.
    /// </summary>
    public class DeviceActivityTests
    {
        static DeviceActivityTests()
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
        public void Activity_updates_are_stored_except_over_a_system_cancel_at_progress_0()
        {
            ISrInterop22 sr = new SrInterop22();

            sr.UpdateDeviceActivity(2, 40, 120);    // Scanning
            Assert.Equal("2 40 120", Status());

            // A cancel in progress gives way when no controller update process runs.
            sr.UpdateDeviceActivity(33, 50, 0);     // SystemCancel
            sr.UpdateDeviceActivity(1, 0, 0);       // Idle, which carries no time components
            Assert.Equal("1  ", Status());

            // A cancel at progress 0 is never overwritten by the acquisition program.
            sr.UpdateDeviceActivity(33, 0, 0);
            sr.UpdateDeviceActivity(2, 10, 60);
            Assert.Equal("33 0 0", Status());
        }
    }
}
