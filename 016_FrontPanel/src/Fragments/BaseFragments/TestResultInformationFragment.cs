/*
 * Shows one test result: a coloured pass, fail or skipped label, the last run date and time, and
 * the detail text, inside a scroll view moved by page buttons. The result comes through the
 * constructor when the fragment is first created and is stored as JSON in the saved state. A
 * fragment recreated by the system through the parameterless constructor can therefore rebuild the
 * same screen. Page-button handling matches the information base class: a press scrolls a step and
 * then repeats every 300 ms until release.
 */
using System;
using System.Timers;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FrontPanel.Listeners;
using Newtonsoft.Json;
using WebServices.DTO;

namespace FrontPanel.Fragments.BaseFragments
{
    public class TestResultInformationFragment : Fragment, View.IOnTouchListener
    {
        private ResultInformationDto _result;
        private ScrollView _scrollView;
        private View _pageUp;
        private View _pageDown;
        private Timer _scrollTimer;

        /// <summary>
        /// Used when the system recreates the fragment; _result is then filled from the saved state
        /// in OnCreateView.
        /// </summary>
        public TestResultInformationFragment() { }

        public TestResultInformationFragment(ResultInformationDto result)
        {
            _result = result;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Saved state, when present, takes precedence over any result passed to the
            // constructor.
            if (savedInstanceState != null)
            {
                // We are restoring the existing state
                _result = JsonConvert.DeserializeObject<ResultInformationDto>(savedInstanceState.GetString("TestResult"));
            }

            // Passing the container with false applies its layout parameters without attaching the
            // view; the framework attaches the returned view.
            var view = inflater.Inflate(Resource.Layout.test_result_fragment, container, false);

            _scrollView = view.FindViewById<ScrollView>(Resource.Id.scroll_view);
            _scrollView.SetOnTouchListener(new TouchConsumingListener());

            _pageUp = view.FindViewById(Resource.Id.pageUp);
            _pageDown = view.FindViewById(Resource.Id.pageDown);
            _pageUp.SetOnTouchListener(this);
            _pageDown.SetOnTouchListener(this);

            var resultText = view.FindViewById<TextView>(Resource.Id.result_text);
            var runTime = view.FindViewById<TextView>(Resource.Id.run_time);
            var resultDescription = view.FindViewById<TextView>(Resource.Id.result_description);

            // Any status outside Pass, Fail and NotAvailable throws here and the screen is never
            // built.
            switch (_result.Status)
            {
                case TestResultStatus.Pass:
                    resultText.SetText(Resource.String.diag_result_pass);
                    resultText.SetTextColor(Resources.GetColor(Resource.Color.foreground_green));
                    break;
                case TestResultStatus.Fail:
                    resultText.SetText(Resource.String.diag_result_fail);
                    resultText.SetTextColor(Resources.GetColor(Resource.Color.foreground_red));
                    break;
                case TestResultStatus.NotAvailable:
                    resultText.SetText(Resource.String.diag_result_skip);
                    resultText.SetTextColor(Resources.GetColor(Resource.Color.foreground_black));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // A null date gives an empty line; otherwise the DateTime part is formatted as a short
            // date and a short time into the run-date string.
            runTime.Text = _result.LastRunDate == null ? string.Empty : string.Format(Resources.GetString(Resource.String.diag_run_date), _result.LastRunDate.Value.DateTime.ToShortDateString(), _result.LastRunDate.Value.DateTime.ToShortTimeString());
            resultDescription.Text = _result.ResultDetails;

            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Stored under the same key that OnCreateView reads back.
            outState.PutString("TestResult", JsonConvert.SerializeObject(_result));
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // A Down event starts the repeat timer only when none is running, and Up stops and
            // clears it. Every event is consumed.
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

        private void StartPageChangeTimer(FocusSearchDirection scrollDirection)
        {
            ChangePage(scrollDirection);
            _scrollTimer?.Stop();
            _scrollTimer?.Dispose();
            _scrollTimer = null;

            _scrollTimer = new Timer(300);
            // Elapsed fires off the UI thread. Once the fragment is detached, Activity is null and
            // the tick does nothing.
            _scrollTimer.Elapsed += (sender, args) => Activity?.RunOnUiThread(() => ChangePage(scrollDirection));
            _scrollTimer.Start();
        }
    }
}
