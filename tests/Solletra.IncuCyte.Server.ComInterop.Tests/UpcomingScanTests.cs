/*
 * Schedules an on-demand scan through the device server and reads it back as JSON through the COM
 * interop entry point. The static constructor points the connection-string setting at the shared
 * SQL Server host before any test runs, so the device server and the interop read the same
 * database.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Tests;
using Xunit;

namespace Solletra.IncuCyte.Server.ComInterop.Tests
{
    /// <summary>
    /// The acquisition program reads the next scan's schedule with its layout.
    /// </summary>
    public class UpcomingScanTests
    {
        static UpcomingScanTests()
        {
            var host = SqlServerStandInHost.Shared;
            // The format's {1} slot receives the database name as Initial Catalog. The port comes
            // from the shared host.
            IncuCyte.Properties.Settings.Default["SqlServer_ConnectionStringFormat"] =
                "Data Source=127.0.0.1," + host.Port + ";Initial Catalog={1};User ID=sa;Password=standin;Enlist=false";
        }

        [Fact]
        public void ReadUpcomingScan_gives_the_next_scan_with_its_layout()
        {
            // Thirty minutes ahead, so the scan is still upcoming when ReadUpcomingScan runs.
            var scanTime = DateTime.Now.AddMinutes(30);
            using (var dev = new IncuCyteDeviceServer())
            {
                // Three empty trays make up the layout. Their IDs are expected back as 0 each.
                dev.Schedules.Apply(new OnDemandScheduleApplyState
                {
                    ApplyingUserID = 2,
                    OpticsConfigID = 1,
                    ScheduleGroup = new OnDemandScheduleGroupApplyState
                    {
                        Layout = new ApplyScheduleLayoutState { Trays = Enumerable.Range(0, 3).Select(i => Drawer.EmptyScheduleTray.ToApplyState()).ToList() },
                        ScanTime = scanTime
                    }
                }, true);
                // Commit stores the schedule before the device server is disposed, so the interop
                // can read it.
                dev.Commit();
            }

            var upcoming = JObject.Parse(new SrInterop22().ReadUpcomingScan());

            // The times are compared only to the minute, so seconds and any precision lost in
            // storage or JSON do not affect the result.
            Assert.Equal(scanTime.ToString("yyyy-MM-ddTHH:mm"), ((DateTime)upcoming["ScheduleGroup"]["ScanTime"]).ToString("yyyy-MM-ddTHH:mm"));
            Assert.Equal(new[] { 0, 0, 0 }, upcoming["ScheduleGroup"]["Layout"]["Trays"].Select(t => (int)t["ID"]).ToArray());
        }
    }
}
