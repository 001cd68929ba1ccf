/*
 * Common base for screens that can navigate. It exposes navigation requests as events that the
 * hosting activity subscribes to, and wires up the header title and the back and home buttons. It
 * also provides the checking-status and network-failure dialogs. While a fragment transition
 * animator plays, it blocks navigation by clearing AllowNavigation when the animator starts and
 * setting it again when it ends.
 */
using System;
using Android.App;
using Android.Views;
using Android.Animation;
using Android.Widget;
using FrontPanel.Dialogs;

namespace FrontPanel.Fragments.BaseFragments
{
    public abstract class BaseFragment : Fragment
    {
        /// <summary>
        /// MainActivity reads this from the fragment in the container and ignores navigation
        /// requests while it is false.
        /// </summary>
        public bool AllowNavigation { get; private set; } = true;

        //This handler should be wired up when initializing or manipulating the fragment instances
        //from within MainActivity. This way, a fragment can request to navigate without having a
        //direct reference to the MainActivity.
        public EventHandler<Type> FragmentChangeRequested;
        /// <summary>
        /// The header back button raises this with a null type, which makes MainActivity pop one
        /// back-stack entry; a non-null type pops back to the entry named after that type.
        /// </summary>
        public EventHandler<Type> BackRequested;
        public EventHandler HomeRequested;

        protected abstract int GetHeaderTextResource();

        private NormalDialogFragment _checkingStatusDialog;
        /// <summary>
        /// Its OK button requests the home screen instead of returning to this one.
        /// </summary>
        protected void ShowNetworkFailureDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                new ErrorDialogFragment(this)
                    .SetTitle(Resource.String.warn_communication_failure)
                    .SetMessage(Resource.String.err_communication_failure)
                    .SetPositiveButton(Resource.String.ok, (sender, args) => HomeRequested?.Invoke(sender, args))
                    .SetCancelable(false)
                    .Show(Activity.FragmentManager, "StatusDialog");
            });
        }

        protected void HideCheckingStatusDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                _checkingStatusDialog?.Dismiss();
                _checkingStatusDialog?.Dispose();
                _checkingStatusDialog = null;
            });
        }

        /// <summary>
        /// It shares its tag with the network-failure dialog; HideCheckingStatusDialog hides only
        /// the reference held here.
        /// </summary>
        protected void ShowCheckingStatusDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                _checkingStatusDialog = new NormalDialogFragment(this).SetMessage(Resource.String.checking_status).SetCancelable(false);
                _checkingStatusDialog.Show(Activity.FragmentManager, "StatusDialog");
            });
        }

        protected virtual void SetUpHeader(View view)
        {
            view.FindViewById<TextView>(Resource.Id.header_title_text).SetText(GetHeaderTextResource());

            view.FindViewById(Resource.Id.header_back_button).Click +=
                (sender, args) => BackRequested?.Invoke(sender, null);

            view.FindViewById(Resource.Id.header_home_button).Click +=
                (sender, args) => HomeRequested?.Invoke(sender, args);
        }

        public override Animator OnCreateAnimator(FragmentTransit transit, bool enter, int nextAnim)
        {
            // Zero means the transaction set no animation for this fragment, so no animator is
            // made and AllowNavigation keeps its current value.
            if (nextAnim == 0)
                return null;

            var animation = AnimatorInflater.LoadAnimator(Activity, nextAnim);
            if (animation != null)
            {
                animation.AnimationStart += AnimatorOnAnimationStart;
                animation.AnimationEnd += AnimatorOnAnimationEnd;
            }

            return animation;
        }

        private void AnimatorOnAnimationEnd(object sender, EventArgs eventArgs)
        {
            AllowNavigation = true;
        }

        private void AnimatorOnAnimationStart(object sender, EventArgs eventArgs)
        {
            AllowNavigation = false;
        }
    }
}
