/*
 * Serves as the app's launch and home-screen entry point. It builds one instance of each listed
 * fragment type on a background thread and stores them in App.CachedFragments, keyed by type. Only
 * then does it start MainActivity without a transition animation. Because the start waits for the
 * caching task, MainActivity opens with all these fragments already in the cache.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using FrontPanel.Fragments;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Raid;
using FrontPanel.Fragments.Tests;
using FrontPanel.Fragments.Tools;

namespace FrontPanel.Activities
{
    /// <summary>
    /// NoHistory keeps this activity off the back stack, so pressing Back from MainActivity does
    /// not return here; the HOME category lets the system offer it as a home screen.
    /// </summary>
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape, Immersive = true)]
    [IntentFilter(new[] { "android.intent.action.MAIN" }, Categories = new[] { "android.intent.category.HOME", "android.intent.category.DEFAULT" })]
    public class SplashActivity : Activity
    {
        // Being async void, any exception from the caching task surfaces here and has no caller to
        // catch it.
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The await makes StartActivity wait until every fragment below has been created and
            // cached.
            await InitializeFragments();            
            var startIntent = new Intent(Application.Context, typeof(MainActivity));
            startIntent.AddFlags(ActivityFlags.NoAnimation);
            StartActivity(startIntent);
        }

        private Task InitializeFragments()
        {
            // Fragment construction runs on a thread-pool thread, keeping the UI thread free while
            // the splash theme is shown; the calls inside run one after another in the order
            // listed.
            return Task.Run(() =>
            {
                AddBaseFragmentToCacheIfNeeded<DashboardFragment>();
                AddBaseFragmentToCacheIfNeeded<AdministerMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<ZoomInformationFragment>();

                AddBaseFragmentToCacheIfNeeded<TestsMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<OpticsTestMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<OpticsTestResultsFragment>();
                AddBaseFragmentToCacheIfNeeded<OpticsTestActionFragment>();

                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationResultsMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationResultsFrontFragment>();
                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationResultsMiddleFragment>();
                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationResultsRearFragment>();
                AddBaseFragmentToCacheIfNeeded<SpatialCalibrationActionFragment>();

                AddBaseFragmentToCacheIfNeeded<FluorescenceCalibrationMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<FluorescenceCalibrationResultsFragment>();
                AddBaseFragmentToCacheIfNeeded<FluorescenceCalibrationActionFragment>();

                AddBaseFragmentToCacheIfNeeded<AllTestsActionFragment>();

                AddBaseFragmentToCacheIfNeeded<ToolsMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<GantryLockActionFragment>();
                AddBaseFragmentToCacheIfNeeded<WarmupActionFragment>();
                AddBaseFragmentToCacheIfNeeded<FilterModuleMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<ResetFilterModuleActionFragment>();
                AddBaseFragmentToCacheIfNeeded<FilterModuleStatusFragment>();
                AddBaseFragmentToCacheIfNeeded<PowerMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<ShutDownActionFragment>();
                AddBaseFragmentToCacheIfNeeded<RestartActionFragment>();

                AddBaseFragmentToCacheIfNeeded<RaidMenuFragment>();
                AddBaseFragmentToCacheIfNeeded<SilenceRaidActionFragment>();
                AddBaseFragmentToCacheIfNeeded<RaidStatusFragment>();
            });
        }

        // A type already in the cache keeps its existing instance, so relaunching this activity
        // adds only missing entries. CreateInstance<T> needs a parameterless constructor on T and
        // throws if there is none.
        private void AddBaseFragmentToCacheIfNeeded<T> () where T : BaseFragment
        {
            var fragmentType = typeof(T);
            if (!App.CachedFragments.ContainsKey(fragmentType))
            {
                App.CachedFragments.Add(fragmentType, Activator.CreateInstance<T>());
            }
        }
    }
}
