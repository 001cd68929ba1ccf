/*
 * Checks the rules behind the jobs through the shared panel and site. Tests change site answers to
 * drive the panel into each case, and several set the usual answer back at the end, because the
 * running app is shared with every other test class. Counting logged requests before and after an
 * action shows whether the action reached the site at all.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.IO.Compression;
using System.Text;
using Autofac;
using FrontPanel.Fragments;
using FrontPanel.Fragments.Raid;
using FrontPanel.Fragments.Tests;
using FrontPanel.Fragments.Tools;
using WebServices.DTO;
using WebServices.Interfaces;
using Xunit;

namespace FrontPanel.Tests
{
    /// <summary>
    /// The rules the front-panel jobs rest on: status colours and texts, the device-activity checks, the
    /// joined enum values on the wire, and the error paths.
    /// </summary>
    [Collection("Front panel")]
    public class RuleTests
    {
        private readonly PanelHost _panel;

        public RuleTests(PanelHost panel)
        {
            _panel = panel;
            // Each test starts from the dashboard, whatever the previous test on the shared panel
            // left shown.
            _panel.GoHome();
        }

        private int Color(int id)
        {
            return _panel.Ui(() => _panel.Activity.Resources.GetColor(id).ToArgb());
        }

        [Fact]
        public void DashboardStatusSetsTheTextColourAndScanLine()
        {
            // With DiskFull and the drawer open, the status takes the first line in the error
            // colour and the drawer warning moves to the second.
            _panel.ServeDashboard(DeviceActivityTypeCode.DiskFull, drawerIsOpen: true);
            _panel.WaitForText(Resource.Id.device_status_text_1, "Disk full");
            Assert.Equal(Color(Resource.Color.ErrorText_Color), _panel.Text(Resource.Id.device_status_text_1).CurrentTextColor);
            Assert.Equal("Scanning disabled", _panel.Text(Resource.Id.scan_status_text).Text);
            Assert.Equal("Drawer open", _panel.Text(Resource.Id.device_status_text_2).Text);
            Assert.Equal(Android.Views.ViewStates.Visible, _panel.Text(Resource.Id.device_status_text_2).Visibility);

            // Idle with the drawer open puts the drawer warning on the first line, in the caution colour.
            _panel.ServeDashboard(DeviceActivityTypeCode.Idle, drawerIsOpen: true);
            _panel.WaitForText(Resource.Id.device_status_text_1, "Drawer open");
            Assert.Equal(Color(Resource.Color.CautionText_Color), _panel.Text(Resource.Id.device_status_text_1).CurrentTextColor);
            Assert.Equal(Android.Views.ViewStates.Gone, _panel.Text(Resource.Id.device_status_text_2).Visibility);
        }

        [Fact]
        public void SiteStatusCodesReadAsTheServersActivities()
        {
            // The site sends codes as numbers; 32 is the lamp house mismatch of the device server.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(PanelHost.DashboardStatus(DeviceActivityTypeCode.LampHouseMismatchError));
            // The wire form is checked first, so a failure here points at serialisation rather
            // than at the screen.
            Assert.Contains("\"PrimaryStatus\":32", json);
            // Raw bytes are served instead of using Json, so the panel reads exactly the text
            // checked above.
            _panel.Site.Answer("Api/FrontPanel/Dashboard", 200, "application/json", Encoding.UTF8.GetBytes(json));
            _panel.WaitForText(Resource.Id.device_status_text_1, "Lamp house mismatch");
        }

        [Fact]
        public async Task OpticsCheckResultFollowsTheDeviceActivity()
        {
            // The service comes from the app's Autofac container, so the call runs the app's own
            // code against the local site.
            var status = App.Container.Resolve<ISystemStatusService>();

            // Asked from the main thread, as the filter-module screen asks while it polls.
            Task<OpticsTestResults> Check(string activity)
            {
                _panel.DeviceActivity(activity);
                // The Task is started on the main thread and awaited on the test thread; each case
                // replaces the SOAP activity answer first.
                return _panel.Ui(() => status.GetStatusResultsOfOpticsTest());
            }

            Assert.Equal(OpticsTestResults.LamphouseMismatch, await Check("LampHouseMismatchError"));
            Assert.Equal(OpticsTestResults.Unknown, await Check("WarmingUp"));
            Assert.Equal(OpticsTestResults.Success, await Check("Idle"));
        }

        [Fact]
        public void BusyDeviceRefusesAnAction()
        {
            const string warmUp = "POST /incucytews/Api/FrontPanel/SystemTools/WarmupController";
            // Counted before the attempt, because earlier tests may already have logged warm-ups
            // on the shared site.
            var warmUps = _panel.Site.Requests.Count(r => r == warmUp);
            _panel.DeviceActivity("Scanning");
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<ToolsMenuFragment>(2);
            _panel.OpenMenuItem<WarmupActionFragment>(0);
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.footer_button_continue).PerformClick());

            // The refusal dialog appears after the continue tap, in place of any warm-up request.
            var refusal = _panel.WaitForDialog("ErrorDialog");
            Assert.Equal("Another activity is running. Try again when it has finished.", _panel.DialogText(refusal, Resource.Id.dialog_message));
            _panel.Tap(refusal, Resource.Id.dialog_positive_button);
            // An unchanged count shows that the refused warm-up never reached the site.
            Assert.Equal(warmUps, _panel.Site.Requests.Count(r => r == warmUp));
        }

        [Fact]
        public void AutomationModeRefusesCalibrations()
        {
            // Automation mode is read from the configuration part of the polled dashboard.
            _panel.ServeDashboard(DeviceActivityTypeCode.Idle, automation: true);
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<TestsMenuFragment>(1);
            // Item 3 is clicked directly rather than through OpenMenuItem, because no new screen
            // opens; a refusal dialog appears instead.
            _panel.Ui(() => _panel.Shown.View.FindViewById<Android.Widget.LinearLayout>(Resource.Id.menu_list_item_group).GetChildAt(3).PerformClick());

            // This refusal uses the ConfirmDialog tag, not ErrorDialog.
            var refusal = _panel.WaitForDialog("ConfirmDialog");
            Assert.Equal("Run All Tests cannot be started while the device is in automation mode.", _panel.DialogText(refusal, Resource.Id.dialog_message));
            _panel.Tap(refusal, Resource.Id.dialog_positive_button);
            // Restores the normal dashboard so automation mode does not carry into later tests on
            // the shared panel.
            _panel.ServeDashboard(DeviceActivityTypeCode.Idle);
        }

        [Fact]
        public void FilterModuleStatusShowsAChangedModule()
        {
            _panel.Site.Json("Api/FrontPanel/SystemTools/getdetectedfiltermodule", new DetectFilterModuleDto { ExpectedCube = "S3 Optical Module", DetectedCube = "SX5 Optical Module" });
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<ToolsMenuFragment>(2);
            _panel.OpenMenuItem<FilterModuleMenuFragment>(2);
            _panel.OpenMenuItem<FilterModuleStatusFragment>(0);

            // The filter-module screen uses the raidStatus and resultsText views for its status
            // and explanation.
            _panel.WaitForText(Resource.Id.raidStatus, "Optical Module Changed");
            Assert.Equal(Color(Resource.Color.statusBad), _panel.Text(Resource.Id.raidStatus).CurrentTextColor);
            Assert.Equal("The expected optical module is S3 Optical Module, but the detected one is SX5 Optical Module.", _panel.Text(Resource.Id.resultsText).Text);
            // Restores matching modules for the tests that follow.
            _panel.Site.Json("Api/FrontPanel/SystemTools/getdetectedfiltermodule", new DetectFilterModuleDto { DetectedCube = "S3 Optical Module", ExpectedCube = "S3 Optical Module" });
        }

        [Fact]
        public void DashboardShowsAFailedModuleDetectionAndPollsOn()
        {
            // The status answers, but detecting the optical module fails: the dashboard shows the error and
            // comes back once the detection answers again.
            _panel.Site.Answer("Api/FrontPanel/SystemTools/getdetectedfiltermodule", 500, "text/plain", new byte[0]);
            // A 500 from detection alone turns the last-scan line to "Check the controller", even
            // though the dashboard reply is still good.
            _panel.WaitForText(Resource.Id.last_scan_text, "Check the controller");

            _panel.Site.Json("Api/FrontPanel/SystemTools/getdetectedfiltermodule", new DetectFilterModuleDto { DetectedCube = "S3 Optical Module", ExpectedCube = "S3 Optical Module" });
            // The panel keeps polling after the failure, so serving the good answer again brings
            // the normal text back without any navigation.
            _panel.WaitForText(Resource.Id.last_scan_text, "No scan errors");
        }

        [Fact]
        public void ResultsScreenResumedTwiceRefreshesOncePerTap()
        {
            const string fetch = "GET /incucytews/Api/FrontPanel/CalibrationResults/Optics";
            _panel.Site.Json("Api/FrontPanel/CalibrationResults/Optics", new TestResultsDto { Results = { new ResultInformationDto { Magnification = 3, Status = TestResultStatus.Pass, ResultDetails = "4x in focus" } } });
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<TestsMenuFragment>(1);
            _panel.OpenMenuItem<OpticsTestMenuFragment>(0);
            var results = _panel.OpenMenuItem<OpticsTestResultsFragment>(1);
            _panel.WaitForText(Resource.Id.result_text, "Pass");

            // Paused and resumed, as when the panel goes to the background and comes back: the results load again.
            var fetches = _panel.Site.Requests.Count(r => r == fetch);
            // Pause and resume are called directly on the fragment, on the main thread, as the
            // framework would call them.
            _panel.Ui(() => { results.OnPause(); results.OnResume(); });
            WaitForLoad(fetch, fetches + 1);

            // The footer information button reloads as well; the exact count afterwards shows that
            // each trigger caused one fetch, not more.
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.FooterInformationFragment).PerformClick());
            WaitForLoad(fetch, fetches + 2);
            Assert.Equal(fetches + 2, _panel.Site.Requests.Count(r => r == fetch));
        }

        private void WaitForLoad(string fetch, int fetches)
        {
            // A load counts as done once the fetch is logged and the status dialog is gone, so the
            // next step never taps while that dialog is still up.
            _panel.WaitFor(() => _panel.Site.Requests.Count(r => r == fetch) >= fetches && _panel.Activity.FragmentManager.FindFragmentByTag("StatusDialog") == null, "the results to load");
            // An empty main-thread call lets work already posted there run before the test goes
            // on.
            _panel.Ui(() => true);
        }

        [Fact]
        public void FailingSiteCallShowsTheCommunicationFailure()
        {
            // With the RAID status endpoint failing, the screen is expected to show a status
            // dialog titled Communication Failure.
            _panel.Site.Answer("Api/FrontPanel/SystemStatus/RaidStatus", 500, "text/plain", new byte[0]);
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<RaidMenuFragment>(3);
            _panel.OpenMenuItem<RaidStatusFragment>(1);

            var failure = _panel.WaitForDialog("StatusDialog");
            // The dialog may be showing before its title is set, so the title is polled rather
            // than read once.
            _panel.WaitFor(() => failure.FindViewById<Android.Widget.TextView>(Resource.Id.dialog_title).Text == "Communication Failure", "the failure dialog");
            _panel.Tap(failure, Resource.Id.dialog_positive_button);
            // Dismissing the failure is expected to return the panel to the dashboard.
            _panel.WaitForScreen<DashboardFragment>();
        }

        [Fact]
        public void UpdateCheckDeletesAnArchiveNotSignedLikeTheApp()
        {
            const string apk = "incucyte.zoomplus.frontpanel-Aligned.apk";
            // The archive holds only a manifest with version code 2, so it carries none of the
            // app's signing.
            _panel.Site.Answer(apk, 200, "application/vnd.android.package-archive", Archive(versionCode: 2));
            _panel.Site.Json("Api/FrontPanel/SystemStatus/DeviceInfo", new DeviceInformationDto { MacAddress = "00-11-22-33-44-55" });
            _panel.Open<AdministerMenuFragment>(view => view.FindViewById(Resource.Id.administer_button));
            _panel.OpenMenuItem<ZoomInformationFragment>(0);
            _panel.WaitForText(Resource.Id.text_view_mac_address, "00-11-22-33-44-55");

            // Leaving the information screen through its back button is what starts the update
            // check here.
            _panel.Ui(() => _panel.Shown.View.FindViewById(Resource.Id.footer_button_back).PerformClick());

            // The panel asks the site to delete the archive, naming the file in the query string.
            _panel.WaitForRequest("DELETE /incucytews/Api/FrontPanel/Apk?filePath=" + apk);
            // The cache directory is read on the main thread; the downloaded copy is expected
            // there under the same file name.
            var cached = Path.Combine(_panel.Ui(() => _panel.Activity.BaseContext.CacheDir.AbsolutePath), apk);
            _panel.WaitFor(() => !File.Exists(cached), "the archive to be deleted");
            // Later tests should find no archive, so the answer becomes a 404.
            _panel.Site.Answer(apk, 404, "text/plain", new byte[0]);
        }

        /// <summary>
        /// Builds a minimal zip whose only entry is a plain-text AndroidManifest.xml with a package
        /// name and version code.
        /// </summary>
        private static byte[] Archive(int versionCode)
        {
            using (var memory = new MemoryStream())
            {
                // The zip must be disposed before ToArray, because its central directory is
                // written on dispose; the using order disposes the entry writer first.
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(zip.CreateEntry("AndroidManifest.xml").Open()))
                {
                    writer.Write("<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"incucyte.zoomplus.frontpanel\" android:versionCode=\""
                        + versionCode + "\" android:versionName=\"2.0\" />");
                }
                return memory.ToArray();
            }
        }
    }
}
