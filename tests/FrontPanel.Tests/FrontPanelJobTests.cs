/*
 * Drives each front-panel job end to end. Every test sets the answers of the local site, navigates
 * from the dashboard by clicking views and menu items by index, and asserts what the screen shows.
 * For actions, it confirms the dialog and waits until the site has logged the expected request.
 * All tests share one running panel through the collection fixture, so an answer set here stays in
 * place for later tests. Menu indexes are child positions in the menu list, so reordering a menu
 * breaks the navigation here.
 */
using System;
using System.Linq;
using Android.App;
using Android.Graphics;
using FrontPanel.Fragments;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Raid;
using FrontPanel.Fragments.Tests;
using FrontPanel.Fragments.Tools;
using WebServices.DTO;
using Xunit;

namespace FrontPanel.Tests
{
    /// <summary>
    /// One test per front-panel job, each started from the dashboard by tapping, as a user would.
    /// </summary>
    [Collection("Front panel")]
    public class FrontPanelJobTests
    {
        private readonly PanelHost _panel;

        public FrontPanelJobTests(PanelHost panel)
        {
            _panel = panel;
            // Starting from the dashboard makes every navigation below begin at its administer
            // button.
            _panel.GoHome();
        }

        /// <summary>
        /// Resolves a colour resource to its ARGB int on the main thread, so it can be compared
        /// directly with a TextView's CurrentTextColor.
        /// </summary>
        private int Color(int id)
        {
            return _panel.Ui(() => _panel.Activity.Resources.GetColor(id).ToArgb());
        }

        [Fact]
        public void DashboardShowsThePolledStatusAndStopsTheActivity()
        {
            // 3690 seconds is 61.5 minutes, which the screen is expected to show as "1 hour 2
            // minutes", so the half minute rounds up.
            _panel.ServeDashboard(DeviceActivityTypeCode.Scanning, remainingSeconds: 3690);
            // The detected module name is long; the expectation below shows it cut after its first
            // word, followed by "..." and the active objective "10x" from the dashboard reply.
            _panel.Site.Json("Api/FrontPanel/SystemTools/getdetectedfiltermodule", new DetectFilterModuleDto { DetectedCube = "Green/Orange/NIR StandS4 Alpha Optical Module" });

            // Waiting for "Active" ensures the polled dashboard has been applied before the other
            // fields are read at once.
            _panel.WaitForText(Resource.Id.device_status_text_1, "Active");
            Assert.Equal("Zoom-7", _panel.Text(Resource.Id.dashboard_header_text).Text);
            Assert.Equal("Scanning", _panel.Text(Resource.Id.scan_status_title_text).Text);
            Assert.Equal("1 hour 2 minutes remaining", _panel.Text(Resource.Id.scan_status_text).Text);
            Assert.Equal("1.2 TB / 4.4 TB", _panel.Text(Resource.Id.free_space_text).Text);
            Assert.Equal("Green/Orange/NIR ... - 10x", _panel.Text(Resource.Id.optical_config_text).Text);
            Assert.Equal("No scan errors", _panel.Text(Resource.Id.last_scan_text).Text);

            // The device activity answer is set to Scanning before the stop button is clicked, so
            // it agrees with the polled dashboard status.
            _panel.DeviceActivity("Scanning");
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.stop_action_button).PerformClick());
            var confirm = _panel.WaitForDialog("ConfirmDialog");
            Assert.Equal("Stop Activity", _panel.DialogText(confirm, Resource.Id.dialog_title));
            _panel.Tap(confirm, Resource.Id.dialog_positive_button);

            // The site logs the request only after the panel has sent it, so the test waits for it
            // instead of asserting at once.
            _panel.WaitForRequest("PUT /incucytews/Api/FrontPanel/SystemTools/StopCurrentActivity");
        }

        [Fact]
        public void AdministerMenuOpensTheDeviceInformation()
        {
            // The screen is expected to show the result details after a front panel version line
            // and a blank line.
            _panel.Site.Json("Api/FrontPanel/SystemStatus/DeviceInfo", new DeviceInformationDto { MacAddress = "00-11-22-33-44-55", IpAddress = "10.0.0.7", ResultDetails = "Controller 2024A" });

            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<ZoomInformationFragment>(0);

            _panel.WaitForText(Resource.Id.text_view_mac_address, "00-11-22-33-44-55");
            Assert.Equal("10.0.0.7", _panel.Text(Resource.Id.text_view_ip_address).Text);
            Assert.Equal("Front Panel Version: 1.0\n\nController 2024A", _panel.Text(Resource.Id.text_view_results).Text);
        }

        [Fact]
        public void OpticsTestRunsOnAnIdleDevice()
        {
            _panel.DeviceActivity("Idle");
            // The optics test runs over SOAP; the site answers RunOpticsCalTests with a succeeded
            // status, after which the panel is expected back on the dashboard.
            _panel.Site.Soap("RunOpticsCalTests", "<Status>Succeeded</Status>");

            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<TestsMenuFragment>(1);
            _panel.OpenMenuItem<OpticsTestMenuFragment>(0);
            _panel.OpenMenuItem<OpticsTestActionFragment>(0);
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.footer_button_continue).PerformClick());
            var confirm = _panel.WaitForDialog("ConfirmDialog");
            Assert.Equal("Optics Test", _panel.DialogText(confirm, Resource.Id.dialog_title));
            _panel.Tap(confirm, Resource.Id.dialog_positive_button);

            // SOAP requests are logged by operation name rather than by path, as "POST soap:" plus
            // the operation.
            _panel.WaitForRequest("POST soap:RunOpticsCalTests");
            _panel.WaitForScreen<DashboardFragment>();
        }

        [Fact]
        public void ResultsScreenShowsEachObjectivesResult()
        {
            // Two results, for magnification codes 3 and 1. The screen first shows the passing 4x
            // one, and only objectives with a result get a visible button, so the 10X button stays
            // hidden.
            _panel.Site.Json("Api/FrontPanel/CalibrationResults/Optics", new TestResultsDto
            {
                Results =
                {
                    new ResultInformationDto { Magnification = 3, Status = TestResultStatus.Pass, ResultDetails = "4x in focus", LastRunDate = DateTimeOffset.Now },
                    new ResultInformationDto { Magnification = 1, Status = TestResultStatus.Fail, ResultDetails = "20x out of focus", LastRunDate = DateTimeOffset.Now },
                },
            });

            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<TestsMenuFragment>(1);
            _panel.OpenMenuItem<OpticsTestMenuFragment>(0);
            _panel.OpenMenuItem<OpticsTestResultsFragment>(1);

            _panel.WaitForText(Resource.Id.result_text, "Pass");
            Assert.Equal("4x in focus", _panel.Text(Resource.Id.result_description).Text);
            Assert.Equal(Color(Resource.Color.foreground_green), _panel.Text(Resource.Id.result_text).CurrentTextColor);
            Assert.Equal(new[] { true, false, true }, _panel.Ui(() => new[] { Resource.Id.QC4XButton, Resource.Id.QC10XButton, Resource.Id.QC20XButton }
                .Select(id => _panel.Shown.View.FindViewById(id).Visibility == Android.Views.ViewStates.Visible).ToArray()));

            // Tapping the 20X button switches the shown result to the failing objective, whose
            // status text turns red.
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.QC20XButton).PerformClick());
            _panel.WaitForText(Resource.Id.result_text, "Fail");
            Assert.Equal("20x out of focus", _panel.Text(Resource.Id.result_description).Text);
            Assert.Equal(Color(Resource.Color.foreground_red), _panel.Text(Resource.Id.result_text).CurrentTextColor);
        }

        [Fact]
        public void ToolsWarmUpRunsOnAnIdleDevice()
        {
            // The warm-up needs an idle device; a busy one gets a refusal dialog instead, as the
            // rule tests check.
            _panel.DeviceActivity("Idle");

            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<ToolsMenuFragment>(2);
            _panel.OpenMenuItem<WarmupActionFragment>(0);
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.footer_button_continue).PerformClick());
            _panel.Tap(_panel.WaitForDialog("ConfirmDialog"), Resource.Id.dialog_positive_button);

            // Unlike the optics test, the warm-up is a plain POST to a JSON endpoint.
            _panel.WaitForRequest("POST /incucytews/Api/FrontPanel/SystemTools/WarmupController");
            _panel.WaitForScreen<DashboardFragment>();
        }

        [Fact]
        public void RaidStatusThenSilence()
        {
            // A SubOptimal RAID with rebuilding details is expected to read "Silenced" in the
            // warning colour.
            _panel.Site.Json("Api/FrontPanel/SystemStatus/RaidStatus", new RaidStatusDto { RaidStatus = RaidStatus.SubOptimal, ResultDetails = "Disk 2 rebuilding" });

            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<RaidMenuFragment>(3);
            _panel.OpenMenuItem<RaidStatusFragment>(1);
            _panel.WaitForText(Resource.Id.resultsText, "Disk 2 rebuilding");
            Assert.Equal("Silenced", _panel.Text(Resource.Id.raidStatus).Text);
            Assert.Equal(Color(Resource.Color.statusWarning), _panel.Text(Resource.Id.raidStatus).CurrentTextColor);

            // The back button on the status screen returns to the RAID menu, whose first item is
            // the silence action.
            _panel.Open<RaidMenuFragment>(view => view.FindViewById(Resource.Id.header_back_button));
            _panel.OpenMenuItem<SilenceRaidActionFragment>(0);
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.footer_button_continue).PerformClick());
            _panel.Tap(_panel.WaitForDialog("ConfirmDialog"), Resource.Id.dialog_positive_button);

            _panel.WaitForRequest("PUT /incucytews/Api/FrontPanel/SystemTools/SilenceRaidAlarm");
            // After silencing, the panel returns to the administer menu rather than to the
            // dashboard.
            _panel.WaitForScreen<AdministerMenuFragment>();
        }
    }
}
