using System;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The rows IncuCyteDB.sql holds for the installer, read through the device's repositories:
    /// the empty tray of a cleared schedule, the vessel-ware version, the objectives the cal-test
    /// reads walk and the controller's machine name.
    /// </summary>
    [Collection(SqlServerStandInCollection.Name)]
    public class InstallerRowsTests : IDisposable
    {
        private static readonly SqlServerStandInHost Host = SqlServerStandInHost.Shared;
        private readonly object _shippedFormat = Properties.Settings.Default["SqlServer_ConnectionStringFormat"];

        public InstallerRowsTests()
        {
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + Host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
        }

        public void Dispose()
        {
            Properties.Settings.Default["SqlServer_ConnectionStringFormat"] = _shippedFormat;
        }

        [Fact]
        public void A_fresh_device_database_reads_its_installer_rows()
        {
            using (var set = new DeviceRepositorySet())
            {
                // A cleared schedule's layout names the empty tray in each of its three positions.
                set.Schedules.ClearSchedule(2);
                set.Commit();
            }
            using (var set = new DeviceRepositorySet())
            {
                var trays = set.Schedules.GetRepeatingSchedule().ScheduleGroups.Single().Layout.Trays;
                Assert.Equal(new[] { 0, 0, 0 }, trays.Select(t => t.ID).ToArray());
                Assert.True(new Version(set.Database.GetLatestVWVesion()).Major > 0);
                Assert.False(set.ReferenceData.GetObjective(ObjectiveMagnificationCode.x20).IsInstalled);
                // The cal-test reads look up one objective of each magnification.
                Assert.NotNull(set.Diagnostics.GetOpticsCalTests());
                Assert.Equal(Environment.MachineName, set.AppSettings.ControllerMachineName);
            }
        }
    }
}
