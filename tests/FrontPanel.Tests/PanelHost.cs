/*
 * Starts the panel app once per test collection on its own looper thread, against a local Site,
 * and gives tests blocking helpers to read and click on that thread. Every UI access goes through
 * Ui, which posts to the main thread and waits for the answer. Every wait goes through
 * WaitForValue, which polls every 50 ms for up to Patience and fails early if the looper thread
 * crashed. Navigation helpers click a view, then wait until the target fragment is shown, allows
 * navigation and has a view.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FrontPanel.Activities;
using FrontPanel.Fragments;
using FrontPanel.Fragments.BaseFragments;
using WebServices.DTO;
using Xunit;

namespace FrontPanel.Tests
{
    /// <summary>
    /// Runs the front panel once for all tests, as the example does, against a local site; drives it
    /// from the test thread through the main thread, as a finger on the screen would.
    /// </summary>
    public sealed class PanelHost : IDisposable
    {
        /// <summary>
        /// Upper bound for each main-thread call and each polling wait.
        /// </summary>
        private static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        /// <summary>
        /// Written by the looper thread if Loop throws. Read by the test thread to end waits early
        /// and to append the crash to timeout messages.
        /// </summary>
        private Exception _crash;

        public PanelHost()
        {
            Site = new Site();
            // Set before the main thread starts, so it is in place when the app is created.
            Environment.SetEnvironmentVariable("FRONTPANEL_SERVER", Site.Authority);
            // These answers must exist before the app starts polling; otherwise its first GETs get
            // 404 and its SOAP calls get an empty 200.
            ServeDashboard(DeviceActivityTypeCode.Idle);
            Site.Json("Api/FrontPanel/SystemTools/getdetectedfiltermodule", new DetectFilterModuleDto { DetectedCube = "S3 Optical Module", ExpectedCube = "S3 Optical Module" });
            DeviceActivity("Idle");

            var main = new Thread(() =>
            {
                // The app is created by hand on this new thread, which becomes the main looper, so
                // RunOnUiThread later posts its work here.
                Looper.PrepareMainLooper();
                var app = new App(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                app.OnCreate();
                app.StartActivity(new Intent(app, typeof(SplashActivity)));
                try
                {
                    // Loop blocks until Dispose quits the main looper; an exception ends it and is
                    // kept in _crash.
                    Looper.Loop();
                }
                catch (Exception ex)
                {
                    _crash = ex;
                }
            }) { IsBackground = true, Name = "main" };
            main.Start();
            // Startup first waits for the dashboard fragment to be cached with an activity, then
            // for it to be shown and settled.
            WaitForValue(() => Dashboard.Activity, "the main activity");
            WaitForScreen<DashboardFragment>();
        }

        public Site Site { get; }

        public DashboardFragment Dashboard => (DashboardFragment)WaitForValue(() =>
        {
            try
            {
                // The splash screen fills App.CachedFragments; until the dashboard is in it, this
                // yields null and WaitForValue keeps polling.
                return App.CachedFragments.TryGetValue(typeof(DashboardFragment), out var f) ? f : null;
            }
            catch (InvalidOperationException)
            {
                return null; // the splash screen is still filling the cache
            }
        });

        public Activity Activity => Dashboard.Activity;

        public Fragment Shown => Ui(() => Activity.FragmentManager.FindFragmentById(Resource.Id.main_fragment_container));

        /// <summary>
        /// Builds a fixed dashboard reply in which only the status, drawer, remaining seconds and
        /// automation flag vary; tests' expected device name, disk space and objective rest on the
        /// fixed fields.
        /// </summary>
        public static DashboardDto DashboardStatus(DeviceActivityTypeCode status, bool drawerIsOpen = false, int remainingSeconds = 0, bool automation = false)
        {
            return new DashboardDto
            {
                SystemStatus = new DashboardSystemStatusDto { DeviceName = "Zoom-7", ControllerTime = new DateTimeOffset(2024, 5, 1, 10, 30, 0, TimeSpan.Zero), PrimaryStatus = status, DrawerIsOpen = drawerIsOpen },
                ConfigurationDetails = new DashboardConfigurationDto { FreeDiskSpace = "1.2 TB", TotalDiskSpace = "4.4 TB", BuildType = BuildTypeCode.Standard2Colors, Edition = IcEditionCode.FullFeatures, ActiveObjective = "10x", AutomationModeEnabled = automation },
                ScanStatus = new DashboardScanStatusDto { CurrentActionStatus = new DashboardCurrentActionStatusDto { RemainingSeconds = remainingSeconds } },
                LastScanStatusDto = new DashboardLastScanStatusDto { LastScanStatusCode = LastScanStatusCode.NoScanErrors },
            };
        }

        public void ServeDashboard(DeviceActivityTypeCode status, bool drawerIsOpen = false, int remainingSeconds = 0, bool automation = false)
        {
            Site.Json("Api/FrontPanel/Dashboard", DashboardStatus(status, drawerIsOpen, remainingSeconds, automation));
        }

        public void DeviceActivity(string activity)
        {
            Site.Soap("GetDeviceActivity", "<Status>Succeeded</Status><Value>" + activity + "</Value>");
        }

        /// <summary>
        /// Runs read on the main thread and blocks the caller until it finishes. An exception
        /// inside is rethrown wrapped, and no answer within Patience becomes a timeout with any
        /// crash appended.
        /// </summary>
        public T Ui<T>(Func<T> read)
        {
            var done = new ManualResetEventSlim();
            var value = default(T);
            Exception error = null;
            // Dashboard polls until the dashboard fragment exists, so Ui also waits out startup.
            Dashboard.Activity.RunOnUiThread(() =>
            {
                try
                {
                    value = read();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            });
            if (!done.Wait(Patience))
            {
                throw new TimeoutException("The main thread did not answer" + Crash());
            }
            if (error != null)
            {
                throw new InvalidOperationException("On the main thread", error);
            }
            return value;
        }

        public void Ui(Action act)
        {
            Ui(() =>
            {
                act();
                return true;
            });
        }

        public void WaitFor(Func<bool> condition, string what)
        {
            // Each check is one main-thread call; a false result becomes null, so WaitForValue
            // polls again.
            WaitForValue(() => Ui(condition) ? (object)true : null, what);
        }

        public TextView Text(int id)
        {
            return Ui(() => Shown.View.FindViewById<TextView>(id));
        }

        public void WaitForText(int id, string text)
        {
            // Null-conditional because, while polling, the screen may be between fragments or its
            // view not yet created.
            WaitFor(() => Shown?.View?.FindViewById<TextView>(id)?.Text == text, "\"" + text + "\"");
        }

        /// <summary>
        /// Taps a view of the shown screen and waits until the screen T is shown and settled.
        /// </summary>
        public T Open<T>(Func<View, View> target) where T : BaseFragment
        {
            // The click runs on the main thread and the wait on the test thread afterwards, so the
            // main thread is free to carry out the navigation.
            Ui(() => target(Shown.View).PerformClick());
            return WaitForScreen<T>();
        }

        public T OpenMenuItem<T>(int index) where T : BaseFragment
        {
            // Menu items are the children of menu_list_item_group, so index is the item's position
            // in that list, counted from 0.
            return Open<T>(view => view.FindViewById<LinearLayout>(Resource.Id.menu_list_item_group).GetChildAt(index));
        }

        public T WaitForScreen<T>() where T : BaseFragment
        {
            // Checking AllowNavigation and the view as well as the type keeps the next click from
            // landing on a screen still in transition.
            WaitFor(() => Shown is T shown && shown.AllowNavigation && shown.View != null, typeof(T).Name);
            return (T)Ui(() => Shown);
        }

        public Dialog WaitForDialog(string tag)
        {
            // A dialog counts only once its fragment is found by tag and its Dialog is showing.
            return (Dialog)WaitForValue(() => Ui(() => (Activity.FragmentManager.FindFragmentByTag(tag) as DialogFragment)?.Dialog is Dialog d && d.IsShowing ? d : null), "dialog " + tag);
        }

        public string DialogText(Dialog dialog, int id)
        {
            return Ui(() => dialog.FindViewById<TextView>(id).Text);
        }

        public void Tap(Dialog dialog, int buttonId)
        {
            Ui(() => dialog.FindViewById(buttonId).PerformClick());
        }

        public void WaitForRequest(string request)
        {
            // Matches exactly against the log's "METHOD path" or "METHOD soap:operation" entries.
            WaitForValue(() => Site.Requests.Contains(request) ? (object)true : null, request);
        }

        public void GoHome()
        {
            // Skipping the tap when the dashboard is already shown avoids waiting for a navigation
            // that would never happen.
            if (!(Shown is DashboardFragment))
            {
                Open<DashboardFragment>(view => view.FindViewById(Resource.Id.header_home_button));
            }
        }

        public void Dispose()
        {
            // Quitting the main looper makes Loop return on the background main thread.
            Looper.MainLooper?.Quit();
            Site.Dispose();
        }

        private object WaitForValue(Func<object> read, string what = "the panel")
        {
            var until = DateTime.UtcNow + Patience;
            while (true)
            {
                var value = read();
                if (value != null)
                {
                    return value;
                }
                // A crash ends the wait at once instead of after the full Patience.
                if (_crash != null || DateTime.UtcNow > until)
                {
                    throw new TimeoutException("Waited in vain for " + what + Crash());
                }
                Thread.Sleep(50);
            }
        }

        private string Crash()
        {
            return _crash == null ? string.Empty : "; the app crashed: " + _crash;
        }
    }

    /// <summary>
    /// Binds PanelHost to the "Front panel" collection, so xUnit creates one host for every test
    /// class in it and does not run those classes in parallel.
    /// </summary>
    [CollectionDefinition("Front panel")]
    public class FrontPanelCollection : ICollectionFixture<PanelHost>
    {
    }
}
