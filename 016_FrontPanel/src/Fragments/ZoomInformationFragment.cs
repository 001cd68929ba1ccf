/*
 * Shows device network details and a version and registration summary, fetched from the system
 * status service each time the fragment resumes. OnCreateView builds the base layout, relabels the
 * footer and keeps three text views, which must exist before OnResume starts the fetch.
 * GetAndPopulateData shows a loading dialog, awaits the service call, and then either reports a
 * network failure or passes the result to ApplyData. ApplyData writes the views on the UI thread
 * and re-enables the footer. The footer button runs an update check through UpdateManager and,
 * when that returns false, fetches and shows the data again.
 */
using System;
using System.Threading.Tasks;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Autofac;
using FrontPanel.Fragments.BaseFragments;
using WebServices.Interfaces;

namespace FrontPanel.Fragments
{
    public class ZoomInformationFragment : BaseInformationFragment
    {
        /// <summary>
        /// Created once in the constructor with this fragment and used only by the footer button's
        /// update check.
        /// </summary>
        private readonly UpdateManager _updateManager;
        private TextView _macAddressView;
        private TextView _ipAddressView;
        private TextView _resultsTextView;
        /// <summary>
        /// Resolved from the application container when the fragment is constructed, and shared by
        /// the data fetch and the update check.
        /// </summary>
        private readonly ISystemStatusService _systemStatusService = App.Container.Resolve<ISystemStatusService>();

        public ZoomInformationFragment()
        {
            _updateManager = new UpdateManager(this);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            SetUpFooter(view);

            _macAddressView = view.FindViewById<TextView>(Resource.Id.text_view_mac_address);
            _ipAddressView = view.FindViewById<TextView>(Resource.Id.text_view_ip_address);
            _resultsTextView = view.FindViewById<TextView>(Resource.Id.text_view_results);
            return view;
        }

        /// <summary>
        /// Runs on every resume, so returning to the screen always refetches the data.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            await GetAndPopulateData();
        }

        protected override int GetHeaderTextResource()
        {
            return Resource.String.zoom_information_screen_title;
        }

        protected override int GetLoadingTextResourceId()
        {
            return Resource.String.loading_zoom_information_text;
        }

        protected override int GetLayoutResourceId()
        {
            return Resource.Layout.information_screen_layout;
        }

        /// <summary>
        /// Returns the service method as a delegate, which GetAndPopulateData invokes to start the
        /// request.
        /// </summary>
        private Func<Task<WebServices.DTO.DeviceInformationDto>> DataFetchAction()
        {
            return _systemStatusService.GetZoomInformation;
        }

        private void ApplyData(WebServices.DTO.DeviceInformationDto results)
        {
            Activity.RunOnUiThread(() =>
            {
                _macAddressView.Text = results.MacAddress;
                _ipAddressView.Text = results.IpAddress;
                var versionNumber = Activity.PackageManager.GetPackageInfo(Activity.PackageName, 0).VersionName;
                var result = String.Format(Resources.GetString(Resource.String.version_information_text), versionNumber);
                // The text is the formatted version line followed by ResultDetails, or by the
                // none-present string when ResultDetails is null, empty or only whitespace.
                _resultsTextView.Text = result + (string.IsNullOrWhiteSpace(results.ResultDetails) ? Resources.GetString(Resource.String.registration_status_when_none_present) : results.ResultDetails);
                ScrollToTop();
            });
            HideLoadingDialog();
            // The footer button, which is disabled while an update check runs, is re-enabled only
            // here, after data has been applied.
            EnableFooterButton();
        }

        private async Task GetAndPopulateData()
        {
            ShowLoadingDialog();
            await DataFetchAction()().ContinueWith(data =>
            {
                // A faulted or canceled fetch never reaches ApplyData, so the views keep their
                // previous text and the footer button is not re-enabled.
                if (data.IsFaulted || data.IsCanceled)
                {
                    HideLoadingDialog();
                    ShowNetworkFailureDialog();
                }
                else
                {
                    ApplyData(data.Result);
                }
            });
        }

        protected override void SetUpFooter(View view)
        {
            base.SetUpFooter(view);
            view.FindViewById<TextView>(Resource.Id.information_screen_footer_text_left).SetText(Resource.String.check_for_software_updates_button_text);
        }

        protected override async void FooterButtonOnClick(object sender, EventArgs eventArgs)
        {
            DisableFooterButton();
            var updateSuccess = await _updateManager.CheckForAndUpdateApplication(_systemStatusService);
            // A false result means no update took place, so the screen reloads its data, and the
            // reload's success path enables the footer again.
            if (!updateSuccess)
            {
                ShowLoadingDialog();
                await GetAndPopulateData();
            }
        }
    }
}
