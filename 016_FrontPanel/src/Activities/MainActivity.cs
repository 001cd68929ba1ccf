using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using FrontPanel.Fragments;
using FrontPanel.Fragments.BaseFragments;

namespace FrontPanel.Activities
{
    /// <summary>
    /// Hosts every screen in one container, swapping cached fragment instances.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Landscape, Immersive = true)]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.main);

            WireUpHomeBackAndForwardNaviations();
            SetAndDisplayInitialFragment();
        }

        private void WireUpHomeBackAndForwardNaviations()
        {
            // Each cached fragment is wired once here; fragments not in the cache cannot navigate.
            foreach (var fragment in App.CachedFragments)
            {
                fragment.Value.FragmentChangeRequested += FragmentChangeRequested;
                fragment.Value.BackRequested += BackRequested;
                fragment.Value.HomeRequested += HomeRequested;
            }
        }

        private void SetAndDisplayInitialFragment()
        {
            using (FragmentTransaction transaction = FragmentManager.BeginTransaction())
            {
                // The dashboard is added without a back stack entry, so it stays as the bottom
                // screen.
                transaction.Add(Resource.Id.main_fragment_container, App.CachedFragments[typeof(DashboardFragment)]);
                transaction.Commit();
            }
        }

        private void HomeRequested(object sender, EventArgs eventArgs)
        {
            // With an empty back stack the dashboard is showing, so home and back do nothing.
            if (FragmentManager.BackStackEntryCount == 0)
                return;

            if (!IsNavigationAllowed()) return;

            FragmentManager.IBackStackEntry entry = FragmentManager.GetBackStackEntryAt(0);
            // Popping the first entry inclusively clears the whole stack back to the dashboard.
            FragmentManager.PopBackStack(entry.Id, PopBackStackFlags.Inclusive);
        }

        private void BackRequested(object sender, Type backTargetFragmentType)
        {
            if (FragmentManager.BackStackEntryCount == 0)
                return;

            if (!IsNavigationAllowed()) return;

            if (backTargetFragmentType == null)
            {
                //Go back one
                FragmentManager.PopBackStack();
            }
            else
            {
                //Pop back to the specified class
                FragmentManager.PopBackStack(backTargetFragmentType.ToString(), 0);
            }
        }

        private void FragmentChangeRequested(object sender, Type baseFragmentType)
        {
            if (!IsNavigationAllowed()) return;

            //To work with the fragment manager, you need to create a fragment transaction.  This is like a
            //database transaction wrapper.  Changes will only take effect at the end of an update.
            using (FragmentTransaction transaction = FragmentManager.BeginTransaction())
            {
                // The administer menu slides in from the opposite side from other screens.
                if (baseFragmentType == typeof(AdministerMenuFragment))
                {
                    transaction.SetCustomAnimations(Resource.Animator.slide_in_left, Resource.Animator.slide_out_right,
                       Resource.Animator.slide_pop_in_right, Resource.Animator.slide_pop_out_left);
                }
                else
                {
                    transaction.SetCustomAnimations(Resource.Animator.slide_in_right, Resource.Animator.slide_out_left,
                    Resource.Animator.slide_pop_in_left, Resource.Animator.slide_pop_out_right);
                }

                //Replace the fragment that is in the main_fragment_container frame layout with the selected one.
                transaction.Replace(Resource.Id.main_fragment_container, App.CachedFragments[baseFragmentType]);

                //AddToBackstack caches this transaction so that it can be popped when the user presses the back key.  If
                //execution should not be able to return to the prior state, then don't call .AddToBackStack.  The parameter
                //is an optional name for the transaction state, in case you need to return directly to it.
                transaction.AddToBackStack(baseFragmentType.ToString());

                //Call commit to "execute" the transaction that has been prepared above.
                transaction.Commit();
            }
        }

        private bool IsNavigationAllowed()
        {
            // Throws if the container holds no BaseFragment.
            return FragmentManager.FindFragmentById<BaseFragment>(Resource.Id.main_fragment_container).AllowNavigation;
        }
    }
}
