using System;
using System.Linq;
using System.Web.Http.Results;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Web.Controllers.Api.Automation;
using Solletra.IncuCyte.Web.Controllers.Api.Device;
using Solletra.IncuCyte.Web.Controllers.Api.FrontPanel;
using Solletra.IncuCyte.WebServices.WebApiRequests.Automation;
using Solletra.IncuCyte.WebServices.WebApiRequests.SecuritySettings;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// The site's handlers as the host calls them, answering from the device database on the SQL
    /// Server stand-in.
    /// </summary>
    public class DeviceSiteJobTests
    {
        public DeviceSiteJobTests()
        {
            DeviceSite.Start();
        }

        // The desktop program's login goes through FastInitialConnection to the Users table.
        [Fact]
        public void DoUserLogin_answers_the_user_only_for_the_right_password()
        {
            DeviceSite.Execute("INSERT INTO Users (UserName, Password, UserPermissionLevelTypeID, Available, Cloaked) VALUES (@n, @p, 1, 1, 0)",
                "@n", "operator1", "@p", "secret");
            var site = new FastInitialConnection();

            var ok = site.DoUserLogin("operator1", "secret");
            var wrong = site.DoUserLogin("operator1", "guess");

            Assert.Equal("Succeeded", ok.Status);
            Assert.Equal("operator1", ok.Value.User.UserName);
            Assert.Equal("Succeeded", wrong.Status);
            Assert.Null(wrong.Value);
        }

        // Standard's hardware configuration is the active row the installer wrote.
        [Fact]
        public void Standard_GetHardwareConfig_reads_the_active_configuration()
        {
            var resp = new Standard().GetHardwareConfig();

            Assert.Equal("Succeeded", resp.Status);
            Assert.Equal(1, resp.Value.BuildTypeID);
        }

        // Creating a vessel through the automation route is refused on a build without automation,
        // and the refusal comes back in the response rather than as a server error.
        [Fact]
        public void CreateVessel_is_refused_on_a_build_without_automation()
        {
            var result = new AutomationController().CreateVessel(new CreateVesselReqParams("Plate A", 0, 0, 1));

            var resp = ((OkNegotiatedContentResult<WebResponse<int>>)result).Content;
            Assert.Equal("Exception", resp.Status);
            Assert.Contains("automation", resp.ShortMessage);
            Assert.Equal(0, resp.Data);
        }

        // On an automation build, CreateVessel copies a scanned vessel and its analysis onto a new
        // on-demand schedule: a new automation vessel with the given label and a schedule job.
        [Fact]
        public void CreateVessel_copies_a_scanned_vessel_onto_the_on_demand_schedule()
        {
            int source = DeviceSite.ScannedVessel();
            DeviceSite.Execute("UPDATE HardwareConfigs SET BuildTypeID = 2 WHERE Active = 1");
            try
            {
                var result = new AutomationController().CreateVessel(new CreateVesselReqParams("Copy of A", source, 1, 2));

                var resp = ((OkNegotiatedContentResult<WebResponse<int>>)result).Content;
                Assert.Equal("Succeeded", resp.Status);
                var vessel = DeviceSite.Rows("SELECT v.IsAutomation, d.Name, v.FirstScanDateTime FROM Vessels v JOIN VesselDocumentations d ON d.VesselDocumentationID = v.VesselDocumentationID WHERE v.VesselID = @id", "@id", resp.Data).Single();
                Assert.Equal(new object[] { true, "Copy of A", DBNull.Value }, vessel);
                Assert.Equal(1, DeviceSite.Rows("SELECT ProcDefID FROM ScheduleAlysJobs WHERE VesselID = @id", "@id", resp.Data).Single()[0]);
                var onDemand = DeviceSite.Rows("SELECT MAX(ScheduleID) FROM Schedules WHERE ScheduleTypeID = 2").Single()[0];
                Assert.Single(DeviceSite.Rows("SELECT lv.VesselID FROM ScheduleGroups g JOIN LayoutVessels lv ON lv.LayoutID = g.LayoutID WHERE g.ScheduleID = @s AND lv.VesselID = @id", "@s", onDemand, "@id", resp.Data));
            }
            finally
            {
                DeviceSite.Execute("UPDATE HardwareConfigs SET BuildTypeID = 1 WHERE Active = 1");
            }
        }

        // BeginScan answers the new scan's index as the scan time lookups take it: zero-based, so 0
        // for a vessel with no scans yet.
        [Fact]
        public void BeginScan_answers_the_zero_based_index_of_the_new_scan()
        {
            int source = DeviceSite.ScannedVessel();
            DeviceSite.Execute("UPDATE HardwareConfigs SET BuildTypeID = 2 WHERE Active = 1");
            DeviceSite.Execute("UPDATE DeviceStatuses SET IsAutomationMode = 1");
            try
            {
                var site = new AutomationController();
                int vessel = ((OkNegotiatedContentResult<WebResponse<int>>)site.CreateVessel(new CreateVesselReqParams("Scan of A", source, 1, 2))).Content.Data;

                var resp = ((OkNegotiatedContentResult<WebResponse<int>>)site.BeginScan(new BeginScanReqParams(vessel, 2))).Content;

                Assert.Equal("Succeeded", resp.Status);
                Assert.Equal(0, resp.Data);
            }
            finally
            {
                DeviceSite.Execute("UPDATE DeviceStatuses SET IsAutomationMode = 0");
                DeviceSite.Execute("UPDATE HardwareConfigs SET BuildTypeID = 1 WHERE Active = 1");
            }
        }

        // Standard's vessel and scan calls read the scanned vessel's rows.
        [Fact]
        public void Standard_vessel_and_scan_calls_read_the_scanned_vessel()
        {
            int id = DeviceSite.ScannedVessel();
            var site = new Standard();
            var scanTime = new DateTime(2026, 12, 1, 10, 0, 0);

            var times = site.GetVesselScanTimes(id);
            var scan = site.GetScan(scanTime);
            var search = site.GetSearchVessel(id);

            Assert.Equal(new[] { "Succeeded", "Succeeded", "Succeeded" }, new[] { times.Status, scan.Status, search.Status });
            Assert.Equal(new[] { scanTime }, times.Value);
            Assert.Equal(3, scan.Value.ScanLayout.ID);
            Assert.Equal(id, scan.Value.ScanLayout.Trays.Single().Cutouts.Single().Vessel.ID);
            Assert.Equal("Plate A", search.Value.VesselDocumentation.Label);
            Assert.Equal("Plate 6", search.Value.VesselTypeName);
        }

        // The front panel's dashboard reads the device status, the repeating schedule (none
        // to scan) and the optics of the schedule the installer wrote.
        [Fact]
        public void Dashboard_shows_the_status_row_and_the_default_schedule_optics()
        {
            var dto = new DashboardController().GetDashboardData();

            Assert.False(dto.ScanStatus.NextActionScheduled);
            Assert.Null(dto.ScanStatus.NextActionStatus);
            Assert.Equal("10x", dto.ConfigurationDetails.ActiveObjective);
            Assert.False(dto.SystemStatus.DrawerIsOpen);
            Assert.Equal(global::WebServices.DTO.DeviceActivityTypeCode.Idle, dto.SystemStatus.PrimaryStatus);
        }

        // The controller overview reads the device details lines and the device status row.
        [Fact]
        public void ControllerInfo_reads_versions_and_status()
        {
            var info = new ControllerInfo();

            Assert.Equal("0.0.0.0", info.ControllerVersion);
            Assert.Equal("0.0", info.MotionControllerVersion);
            Assert.Equal(IncuCyte.Models.Devices.DeviceActivityTypeCode.Idle, info.CurrentDeviceStatus);
        }

        // The security settings the desktop program saves are the ones the device answers.
        [Fact]
        public void Saved_security_settings_are_read_back()
        {
            var site = new SecuritySettingsController();
            site.SaveSettings(new SaveSettingsReqParams(10, 5, true, false));

            Assert.Equal(10, ((OkNegotiatedContentResult<WebResponse<int>>)site.GetInactivityTimer()).Content.Data);
            Assert.Equal(5, ((OkNegotiatedContentResult<WebResponse<int>>)site.GetAutoLogOffTimer()).Content.Data);
            Assert.True(((OkNegotiatedContentResult<WebResponse<bool>>)site.GetAllowWinAuth()).Content.Data);
            Assert.False(((OkNegotiatedContentResult<WebResponse<bool>>)site.GetRequireWinAuth()).Content.Data);
        }
    }
}
