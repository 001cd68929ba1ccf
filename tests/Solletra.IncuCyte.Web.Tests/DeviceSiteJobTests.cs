using System;
using System.Web.Http.Results;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Web.Controllers.Api.Automation;
using Solletra.IncuCyte.WebServices.WebApiRequests.Automation;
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

        // S1: the desktop program's login goes through FastInitialConnection to the Users table.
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

        // S2: Standard's hardware configuration is the active row the installer wrote.
        [Fact]
        public void Standard_GetHardwareConfig_reads_the_active_configuration()
        {
            var resp = new Standard().GetHardwareConfig();

            Assert.Equal("Succeeded", resp.Status);
            Assert.Equal(1, resp.Value.BuildTypeID);
        }

        // S6: creating a vessel through the automation route is refused on a build without automation,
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

        // S12: the controller overview reads the device details lines and the device status row.
        [Fact]
        public void ControllerInfo_reads_versions_and_status()
        {
            var info = new ControllerInfo();

            Assert.Equal("0.0.0.0", info.ControllerVersion);
            Assert.Equal("0.0", info.MotionControllerVersion);
            Assert.Equal(IncuCyte.Models.Devices.DeviceActivityTypeCode.Idle, info.CurrentDeviceStatus);
        }
    }
}
