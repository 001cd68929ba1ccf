/*
 * Base for scrollable information screens that load their data behind a loading dialog. Besides
 * setting up the header, it replaces direct scrolling with page-up and page-down buttons. Pressing
 * one scrolls a step at once and then every 300 ms on a timer until the finger lifts. The footer
 * button's click subscription is guarded so that repeated enable and disable calls keep at most
 * one handler. Subclasses must call SetUpFooter before either of those helpers runs.
 */
using System;
using System.Timers;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FrontPanel.Dialogs;
using FrontPanel.Listeners;

namespace FrontPanel.Fragments.BaseFragments
{
    public abstract class BaseInformationFragment : BaseFragment, View.IOnTouchListener
    {
        private NormalDialogFragment _loadingDialog;
        private ScrollView _scrollView;
        private View _pageUp;
        private View _pageDown;
        private Timer _scrollTimer;

        /// <summary>
        /// Null until SetUpFooter runs; the enable and disable helpers dereference it.
        /// </summary>
        protected View FooterButton;

        /// <summary>
        /// Reset on every OnCreateView so that the first EnableFooterButton on the new view
        /// subscribes, even though the button is already enabled.
        /// </summary>
        private bool _isFirstTimeFooterSetup;

        protected abstract int GetLoadingTextResourceId();

        protected abstract int GetLayoutResourceId();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _isFirstTimeFooterSetup = true;
            var view = inflater.Inflate(GetLayoutResourceId(), null);

            SetUpHeader(view);

            _scrollView = view.FindViewById<ScrollView>(Resource.Id.scroll_view);
            _scrollView.SetOnTouchListener(new TouchConsumingListener());

            _pageUp = view.FindViewById(Resource.Id.pageUp);
            _pageDown = view.FindViewById(Resource.Id.pageDown);
            // Both page buttons route to OnTouch below, which tells them apart by view id.
            _pageUp.SetOnTouchListener(this);
            _pageDown.SetOnTouchListener(this);

            return view;
        }

        protected void HideLoadingDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                _loadingDialog?.Dismiss();
                _loadingDialog = null;
            });
        }

        protected void ShowLoadingDialog()
        {
            Activity.RunOnUiThread(() =>
            {
                // A second show request while a loading dialog already exists is ignored, so a
                // single hide closes it.
                if (_loadingDialog != null) return;
                _loadingDialog = new NormalDialogFragment(this).SetTitle(Resource.String.loading)
                    .SetMessage(GetLoadingTextResourceId()).SetCancelable(false);
                _loadingDialog.Show(Activity.FragmentManager, "StatusDialog");
            });
        }

        protected abstract void FooterButtonOnClick(object sender, EventArgs eventArgs);

        public bool OnTouch(View v, MotionEvent e)
        {
            // A Down event starts scrolling only if no timer is running, and Up stops and clears
            // the timer. Returning true consumes every event, so the page buttons get no ordinary
            // click handling.
            if (e.Action == MotionEventActions.Down && _scrollTimer == null)
            {
                //The user has pressed down, so we need to start the timer in order to
                //add fast page scrolling support.  This applies to the view that was pressed.

                if (v.Id == _pageUp.Id)
                {
                    StartPageChangeTimer(FocusSearchDirection.Up);
                }
                else if (v.Id == _pageDown.Id)
                {
                    StartPageChangeTimer(FocusSearchDirection.Down);
                }
            }
            if (e.Action == MotionEventActions.Up && _scrollTimer != null)
            {
                //The person has no longer got a finger on the button, so we need to kill the
                //timer, which will stop the auto-scolling of the page.
                _scrollTimer.Stop();
                _scrollTimer.Dispose();
                _scrollTimer = null;
            }

            return true;
        }

        private void ChangePage(FocusSearchDirection scrollDirection)
        {
            _scrollView.ArrowScroll(scrollDirection);
        }

        /// <summary>
        /// For example, holding page down for one second scrolls once at the press and then at
        /// about 300, 600 and 900 ms. Elapsed fires on a thread-pool thread, so each step is posted
        /// to the scroll view's thread.
        /// </summary>
        private void StartPageChangeTimer(FocusSearchDirection scrollDirection)
        {
            ChangePage(scrollDirection);
            _scrollTimer?.Stop();
            _scrollTimer?.Dispose();
            _scrollTimer = null;

            _scrollTimer = new Timer(300);
            _scrollTimer.Elapsed += (sender, args) => _scrollView.Post(() => ChangePage(scrollDirection));
            _scrollTimer.Start();
        }

        protected void ScrollToTop()
        {
            _scrollView.ScrollTo(0, 0);
        }

        protected virtual void SetUpFooter(View view)
        {
            FooterButton = view.FindViewById(Resource.Id.footer_button_back);
            EnableFooterButton();
        }

        protected void DisableFooterButton()
        {
            Activity.RunOnUiThread(() =>
            {
                // Only an enabled button is unsubscribed, so a repeated disable does not remove
                // anything twice.
                if (!FooterButton.Enabled)
                    return;

                FooterButton.Enabled = false;
                FooterButton.Click -= FooterButtonOnClick;
            });
        }

        protected void EnableFooterButton()
        {
            Activity.RunOnUiThread(() =>
            {
                // Subscribing only when the button is disabled, or on first setup, keeps a single
                // handler. For example, enable, enable, disable, enable adds, skips, removes and
                // then adds again.
                if (!FooterButton.Enabled || _isFirstTimeFooterSetup)
                {
                    _isFirstTimeFooterSetup = false;
                    FooterButton.Enabled = true;
                    FooterButton.Click += FooterButtonOnClick;
                }
            });
        }
    }
}
