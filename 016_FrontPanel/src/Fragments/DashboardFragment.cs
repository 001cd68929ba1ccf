/*
 * Drives a status dashboard that polls a device controller every two seconds and paints device
 * state, scan progress, last-scan result, disk space and optical configuration into cached views.
 * OnResume triggers an immediate fetch. Each successful fetch renders on the UI thread and then
 * arms a fresh timer, whose tick stops it and fetches again, so one cycle runs at a time. A failed
 * fetch hands the timer to an availability probe, which switches back to fetching once the service
 * answers. OnPause tears the timer down, lockObject guards changes to _statusTimer because ticks
 * run on pool threads, and two flags cleared through the IDialogInterface callbacks keep the
 * dialog flows from stacking.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using Android.Graphics;
using Android.Widget;
using Autofac;
using FrontPanel.Dialogs;
using FrontPanel.Fragments.BaseFragments;
using FrontPanel.Fragments.Tools;
using WebServices.DTO;
using WebServices.Interfaces;
using Timer = System.Timers.Timer;
using Android.Content;
using Android.Views;

namespace FrontPanel.Fragments
{
	/// <summary>
	/// Implements IDialogInterface so that dialogs given this fragment can report cancel or dismiss
	/// back through Cancel and Dismiss, which clear both dialog flags and reopen the header and
	/// stop buttons.
	/// </summary>
	public class DashboardFragment : BaseFragment, IDialogInterface
    {
        /// <summary>
        /// Created in OnCreateView from Resources and used only to shorten the detected
        /// filter-module name for the optical configuration line.
        /// </summary>
        private FilterModuleMessageBuilder _cubeMessageBuilder;
        /// <summary>
        /// These services are resolved from the app container when the fragment object is
        /// constructed, before any view exists, so the container must already be built by then.
        /// </summary>
        private readonly IDashboardService _dashboardService = App.Container.Resolve<IDashboardService>();
        private readonly ISystemStatusService _statusService = App.Container.Resolve<ISystemStatusService>();
        private readonly ISystemToolsService _systemToolsService = App.Container.Resolve<ISystemToolsService>();
        /// <summary>
        /// Consulted on the first resume and whenever the service comes back after an outage; a
        /// true result makes the caller stop its own refresh work.
        /// </summary>
        private readonly UpdateManager _updateManager;
        private Color _interactiveTextColor, _errorColor, _cautionColor;
        private bool _firstRun = true;
        /// <summary>
        /// View references filled in OnCreateView; every render method writes to them, so none may
        /// run before the view is created.
        /// </summary>
        private TextView _opticalConfigText, _deviceStatus1Text, _deviceStatus2Text, _scanStatusTitleText,
            _scanStatusText, _lastScanText, _freeSpaceText, _headerText, _controllerTime;
        private ImageView _bottomLeftIcon, _topLeftIcon;
        /// <summary>
        /// Guards every read, replacement and restart of _statusTimer, because timer ticks arrive
        /// on thread-pool threads while OnPause and the fetch continuations run elsewhere.
        /// </summary>
        private object lockObject = new object();
        /// <summary>
        /// Recreated for each polling cycle; null means no cycle is armed. Its Elapsed handler is
        /// GetDataTick in fetch mode or CheckServiceAvailabilityAndUpdateTick in probe mode.
        /// </summary>
        private Timer _statusTimer;
        /// <summary>
        /// Last successful fetch results, kept so OnResume can repaint at once; both this and
        /// _opticalModuleName must be non-null for that shortcut, otherwise the loading dialog is
        /// shown.
        /// </summary>
        private DashboardDto _deviceStatus;
        private string _opticalModuleName;
        /// <summary>
        /// Gap between a successful fetch and the next one, because the timer is re-armed only
        /// after each success.
        /// </summary>
        private const double RecurringDashboardUpdateIntervalInMs = 2000;
        /// <summary>
        /// True while the stop-flow dialogs or the device-name dialog are up; either flag blocks
        /// both click handlers, and Cancel and Dismiss reset both together.
        /// </summary>
        private bool _showingStopActivityDialog;
        private bool _showingDeviceNameAlertDialog;
        private NormalDialogFragment _loadingDialog;
        /// <summary>
        /// Set under the lock in OnPause and cleared in OnResume; BeginServiceRequests and the
        /// availability tick check it so no new cycle starts while the fragment is in the
        /// background.
        /// </summary>
        private bool _isPaused;

        #region Resource Strings

        /// <summary>
        /// Localized texts loaded once per view creation by the three Set...Strings methods; the
        /// format strings among them are filled with string.Format in the duration and next-scan
        /// helpers.
        /// </summary>
        private string _deviceOk, _active, _processing, _deviceError, _calibrating, _activityPaused, _warmingUp, _testing, _restarting,
            _diskNearlyFull, _diskFull, _selfTest, _updating, _databaseNearlyFull, _databaseFull, _opticsMismatch, _lampHouseMismatch,
            _frontPanelOpen, _badFan, _badCpuTemperature, _badPchTemperature, _raidDegraded,
            _raidOffline, _raidRebuilding, _drawerOpen, _deviceScanningTitle, _deviceProcessingTitle, _warmingUpTitle, _selfTestingTitle,
            _nextScanTitle, _timeRemainingDetails, _stitchingImages, _gatheringMetrics, _scanningDisabled, _pausedStatus, _nextScheduledScanTime,
            _noScanScheduled, _hourSingular, _hourPlural, _minuteSingular, _minutePlural, _singleComponentTimeDisplay, _dualComponentTimeDisplay,
            _lessThanOneMinute, _frontSpatialCalibrationTitle, _middleSpatialCalibrationTitle, _rearSpatialCalibrationTitle, _frontSpatialConfirmTestTitle,
            _middleSpatialConfirmTestTitle, _rearSpatialConfirmTestTitle, _opticsTestTitle, _fluorescenceCalibrationTitle, _noStatusAvailable,
            _noScanErrors, _stoppedByUser, _multipleErrors, _missingVessels, _missingTrays, _incorrectTrays, _scanErrors, _notReady, _multipleWarnings, _timeOnlyFormat;

        #endregion

        public DashboardFragment()
        {
            // Built here rather than in a field initializer because it needs this, which an
            // initializer cannot reference.
            _updateManager = new UpdateManager(this);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Everything from Resources is read before inflation; the strings must be in place
            // before any UpdateStatus call, including the repaint OnResume does from cached data.
            _cubeMessageBuilder = new FilterModuleMessageBuilder(Resources);
            _interactiveTextColor = Resources.GetColor(Resource.Color.ComponentText_Color);
            _errorColor = Resources.GetColor(Resource.Color.ErrorText_Color);
            _cautionColor = Resources.GetColor(Resource.Color.CautionText_Color);
            SetDeviceStatusStrings();
            SetScanStatusStrings();
            SetLastScanStatusStrings();
            _timeOnlyFormat = Resources.GetString(Resource.String.time_format_hour_minute);

            // Inflated without a parent, so the layout root's parameters are not resolved against
            // the container.
            View view = inflater.Inflate(Resource.Layout.DashboardFragment, null);

            _opticalConfigText = view.FindViewById<TextView>(Resource.Id.optical_config_text);
            _deviceStatus1Text = view.FindViewById<TextView>(Resource.Id.device_status_text_1);
            _deviceStatus2Text = view.FindViewById<TextView>(Resource.Id.device_status_text_2);
            _scanStatusTitleText = view.FindViewById<TextView>(Resource.Id.scan_status_title_text);
            _scanStatusText = view.FindViewById<TextView>(Resource.Id.scan_status_text);
            _lastScanText = view.FindViewById<TextView>(Resource.Id.last_scan_text);
            _freeSpaceText = view.FindViewById<TextView>(Resource.Id.free_space_text);
            _headerText = view.FindViewById<TextView>(Resource.Id.dashboard_header_text);
            _controllerTime = view.FindViewById<TextView>(Resource.Id.controller_time);
            _bottomLeftIcon = view.FindViewById<ImageView>(Resource.Id.bottom_left_icon);
            _topLeftIcon = view.FindViewById<ImageView>(Resource.Id.top_left_icon);
            // Must follow the lookups above because it attaches the click handler to _headerText.
            SetUpHeaderAndFooter(view);
            return view;
        }

        /// <summary>
        /// Texts for the first device-status line, chosen by HandleStatus from PrimaryStatus;
        /// _drawerOpen is also used by SetDeviceStatus for the second line.
        /// </summary>
        private void SetDeviceStatusStrings()
        {
            _deviceOk = Resources.GetString(Resource.String.device_ok);
            _active = Resources.GetString(Resource.String.device_active);
            _processing = Resources.GetString(Resource.String.device_processing);
            _deviceError = Resources.GetString(Resource.String.device_error);
            _calibrating = Resources.GetString(Resource.String.device_calibrating);
            _activityPaused = Resources.GetString(Resource.String.device_activity_paused);
            _warmingUp = Resources.GetString(Resource.String.device_warming_up);
            _testing = Resources.GetString(Resource.String.device_testing);
            _restarting = Resources.GetString(Resource.String.device_restarting);
            _diskNearlyFull = Resources.GetString(Resource.String.warning_disk_almost_full);
            _diskFull = Resources.GetString(Resource.String.error_disk_full);
            _selfTest = Resources.GetString(Resource.String.device_self_test);
            _updating = Resources.GetString(Resource.String.device_updating);
            _databaseNearlyFull = Resources.GetString(Resource.String.warning_database_almost_full);
            _databaseFull = Resources.GetString(Resource.String.error_database_almost_full);
            _opticsMismatch = Resources.GetString(Resource.String.error_optics_mismatch);
            _lampHouseMismatch = Resources.GetString(Resource.String.error_lamphouse_mismatch);
            _frontPanelOpen = Resources.GetString(Resource.String.error_front_panel_open);
            _badFan = Resources.GetString(Resource.String.warning_bad_fan);
            _badCpuTemperature = Resources.GetString(Resource.String.warning_bad_cpu_temp);
            _badPchTemperature = Resources.GetString(Resource.String.warning_bad_pch_temp);
            _raidDegraded = Resources.GetString(Resource.String.warning_raid_degraded);
            _raidOffline = Resources.GetString(Resource.String.error_raid_offline);
            _raidRebuilding = Resources.GetString(Resource.String.warning_raid_rebuilding);
            _drawerOpen = Resources.GetString(Resource.String.drawer_open);
        }

        /// <summary>
        /// Titles and texts for the scan-status area, plus the unit words and format strings that
        /// GetDurationTextFromMinutes combines.
        /// </summary>
        private void SetScanStatusStrings()
        {
            _deviceScanningTitle = Resources.GetString(Resource.String.device_scanning_title);
            _deviceProcessingTitle = Resources.GetString(Resource.String.device_processing_title);
            _warmingUpTitle = Resources.GetString(Resource.String.device_warming_up_title);
            _selfTestingTitle = Resources.GetString(Resource.String.device_self_test_title);
            _nextScanTitle = Resources.GetString(Resource.String.next_scan_title);
            _timeRemainingDetails = Resources.GetString(Resource.String.time_remaining_details);
            _stitchingImages = Resources.GetString(Resource.String.stitching_images);
            _gatheringMetrics = Resources.GetString(Resource.String.gathering_metrics);
            _scanningDisabled = Resources.GetString(Resource.String.scanning_disabled);
            _pausedStatus = Resources.GetString(Resource.String.paused_status);
            _nextScheduledScanTime = Resources.GetString(Resource.String.next_scheduled_scan_time);
            _noScanScheduled = Resources.GetString(Resource.String.no_scheduled_scan);
            _hourSingular = Resources.GetString(Resource.String.hour_singular);
            _hourPlural = Resources.GetString(Resource.String.hour_plural);
            _minuteSingular = Resources.GetString(Resource.String.minute_singular);
            _minutePlural = Resources.GetString(Resource.String.minute_plural);
            _singleComponentTimeDisplay = Resources.GetString(Resource.String.time_display_single_component);
            _dualComponentTimeDisplay = Resources.GetString(Resource.String.time_display_dual_component);
            _lessThanOneMinute = Resources.GetString(Resource.String.less_than_one_minute);
            _frontSpatialCalibrationTitle = Resources.GetString(Resource.String.front_spatial_calibration_title);
            _middleSpatialCalibrationTitle = Resources.GetString(Resource.String.middle_spatial_calibration_title);
            _rearSpatialCalibrationTitle = Resources.GetString(Resource.String.rear_spatial_calibration_title);
            _frontSpatialConfirmTestTitle = Resources.GetString(Resource.String.front_spatial_confirm_test_title);
            _middleSpatialConfirmTestTitle = Resources.GetString(Resource.String.middle_spatial_confirm_test_title);
            _rearSpatialConfirmTestTitle = Resources.GetString(Resource.String.rear_spatial_confirm_test_title);
            _opticsTestTitle = Resources.GetString(Resource.String.optics_test_title);
            _fluorescenceCalibrationTitle = Resources.GetString(Resource.String.fluorescence_calibration_title);
        }

	    /// <summary>
	    /// One text per LastScanStatusCode handled in SetLastScanData.
	    /// </summary>
	    private void SetLastScanStatusStrings()
	    {
	        _noStatusAvailable = Resources.GetString(Resource.String.no_status_available);
	        _noScanErrors = Resources.GetString(Resource.String.no_scan_errors);
	        _stoppedByUser = Resources.GetString(Resource.String.stopped_by_user);
	        _multipleErrors = Resources.GetString(Resource.String.multiple_errors);
	        _missingVessels = Resources.GetString(Resource.String.missing_vessels);
	        _missingTrays = Resources.GetString(Resource.String.missing_trays);
	        _incorrectTrays = Resources.GetString(Resource.String.incorrect_trays);
	        _scanErrors = Resources.GetString(Resource.String.scan_errors);
	        _notReady = Resources.GetString(Resource.String.not_ready);
	        _multipleWarnings = Resources.GetString(Resource.String.multiple_warnings);
	    }

	    /// <summary>
	    /// Wires the header tap, the administer button and the stop button. The header handler is
	    /// attached here, so _headerText must already be found.
	    /// </summary>
	    private void SetUpHeaderAndFooter(View view)
	    {
            _headerText.Click += HeaderTextOnClick;

	        var adminButton = view.FindViewById(Resource.Id.administer_button);
	        view.FindViewById<ImageView>(Resource.Id.administer_button_image).SetImageResource(Resource.Drawable.administer);
	        view.FindViewById<TextView>(Resource.Id.administer_button_text).SetText(Resource.String.administer_button_text);
	        adminButton.Click += delegate
	        {
	            // Navigation is left to whoever subscribes to FragmentChangeRequested; with no
	            // subscriber the tap does nothing.
	            FragmentChangeRequested?.Invoke(this, typeof (AdministerMenuFragment));
	        };

	        var stopButton = view.FindViewById(Resource.Id.stop_action_button);
	        view.FindViewById<ImageView>(Resource.Id.stop_button_image).SetImageResource(Resource.Drawable.stop_button_icon);
	        view.FindViewById<TextView>(Resource.Id.stop_action_button_text).SetText(Resource.String.stop_device_action);
	        stopButton.Click += async delegate
	        {
                // Ignores taps while either dialog flow is open, so repeated taps cannot stack
                // dialogs or start several idle checks.
                if (_showingStopActivityDialog || _showingDeviceNameAlertDialog)
                    return;

                // Set before the asynchronous idle check so that a second tap during the wait is
                // ignored; it stays set until Cancel or Dismiss runs for the dialog shown at the
                // end.
                _showingStopActivityDialog = true;
                ShowCheckingStatusDialog();

                // The continuation is not tied to the UI thread, so every dialog it shows goes
                // through Activity.RunOnUiThread.
                await _statusService.IsSystemIdle().ContinueWith((data) =>
                {
                    HideCheckingStatusDialog();
                    // A failed or cancelled idle check shows the error dialog and also puts the
                    // dashboard into its error state through DashboardError, which moves the timer
                    // to availability probing.
                    if (data.IsFaulted || data.IsCanceled)
                    {
                        ShowStopActionErrorDialog();
                        DashboardError();
                    }
                    else
                    {
                        // True means nothing is running, so only an informational dialog is shown;
                        // false asks for confirmation before StopCurrentActivity is called.
                        if (data.Result)
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                var dialog =
                                    new NormalDialogFragment(this).SetMessage(Resource.String.message_already_idle)
                                        .SetPositiveButton(Resource.String.label_ok,
                                            (o, eventArgs) => { });
                                // Passing this lets the dialog's cancel or dismiss reach Cancel or
                                // Dismiss here, which clears _showingStopActivityDialog and
                                // reopens the buttons.
                                dialog.OnCancel(this);
                                dialog.OnDismiss(this);
                                dialog.Show(Activity.FragmentManager, "ConfirmDialog");
                            });
                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                // Only the OK button stops the activity; the cancel button just
                                // closes the dialog, after which Dismiss clears the flag.
                                var dialog =
                                    new CautionDialogFragment(this)
                                        .SetTitle(Resource.String.confirm_stop_action_title)
                                        .SetMessage(Resource.String.confirm_stop_action_message)
                                        .SetPositiveButton(Resource.String.label_ok,
                                            async (o, eventArgs) => { await StopCurrentActivity(); })
                                        .SetNegativeButton(Resource.String.label_cancel, (o, eventArgs) => { });
                                dialog.OnCancel(this);
                                dialog.OnDismiss(this);
                                dialog.Show(Activity.FragmentManager, "ConfirmDialog");
                            });
                        }
                    }
                });
            };
	    }

	    /// <summary>
	    /// Sends the stop request, then restarts polling with an immediate fetch so the dashboard
	    /// shows the new state without waiting two seconds. A failed stop request shows the error
	    /// dialog but does not skip the refresh.
	    /// </summary>
	    private async Task StopCurrentActivity()
        {
            await _dashboardService.StopCurrentActivity().ContinueWith((data) =>
            {
                if (data.IsFaulted || data.IsCanceled)
                    ShowStopActionErrorDialog();
            });

            // Stopping the current timer first keeps a pending tick from firing while the forced
            // fetch runs; BeginServiceRequests then disposes it.
            lock (lockObject)
            {
                _statusTimer?.Stop();
            }

            await BeginServiceRequests(forceImmediateFetch: true);
        }

	    /// <summary>
	    /// Not cancelable, so it closes only through its OK button; its dismissal still reaches
	    /// Dismiss and clears the dialog flags.
	    /// </summary>
	    private void ShowStopActionErrorDialog()
	    {
	        Activity.RunOnUiThread(() =>
	        {
	            var errorDialog =
	                new ErrorDialogFragment(this)
	                    .SetTitle(Resource.String.admin_error_title)
	                    .SetMessage(Resource.String.stop_device_action_error)
	                    .SetPositiveButton(Resource.String.label_ok, (s, a) => { })
	                    .SetCancelable(false);
	            errorDialog.OnCancel(this);
	            errorDialog.OnDismiss(this);
	            errorDialog.Show(Activity.FragmentManager, "ConfirmDialog");
	        });
	    }

	    /// <summary>
	    /// Runs on every return to the foreground; the update check happens only on the first one.
	    /// </summary>
	    public override async void OnResume()
        {
            base.OnResume();

            if (_firstRun)
            {
                _firstRun = false;
                // A true result means the update manager has taken over, so no data is fetched and
                // _isPaused is left as it was.
                if (await _updateManager.CheckForAndUpdateApplication(_statusService))
                {
                    return;
                }
            }

            // Repaints from the last successful fetch so returning to the screen shows data at
            // once; on a first visit, or if no fetch has succeeded yet, the loading dialog covers
            // the wait.
            if (_deviceStatus != null && _opticalModuleName != null)
            {
                UpdateStatus(_deviceStatus, _opticalModuleName);
            }
            else
            {
                ShowRetrievingInfoDialog();
            }

            // Cleared before BeginServiceRequests because that method returns at once while
            // _isPaused is true.
            _isPaused = false;

            await BeginServiceRequests(forceImmediateFetch: true);
        }

        /// <summary>
        /// The null check keeps at most one loading dialog; UpdateStatus and DashboardError dismiss
        /// it and null the field so that a later call can show a new one.
        /// </summary>
        private void ShowRetrievingInfoDialog()
        {
            if (_loadingDialog == null)
            {
                _loadingDialog = new NormalDialogFragment(this)
                    .SetTitle(Resource.String.menu_status)
                    .SetMessage(Resource.String.dashboard_retrieving_info)
                    .SetCancelable(false);
                _loadingDialog.Show(Activity.FragmentManager, "LoadingDialog");
            }
        }

        /// <summary>
        /// Both handlers are removed because the timer may be in either fetch or probe mode;
        /// nulling the field under the lock lets ticks that are already running see that they
        /// should stop.
        /// </summary>
        public override void OnPause()
        {
            lock (lockObject)
            {
                _isPaused = true;
                if (_statusTimer != null)
                {
                    _statusTimer.Stop();
                    _statusTimer.Elapsed -= GetDataTick;
                    _statusTimer.Elapsed -= CheckServiceAvailabilityAndUpdateTick;
                    _statusTimer.Dispose();
                    _statusTimer = null;
                }
            }
            base.OnPause();
        }

        /// <summary>
        /// Ends the current cycle and starts the next. With forceImmediateFetch the fetch runs now,
        /// and its success path calls back here with false to arm the timer; without it a new
        /// two-second timer is armed. Returns early while paused.
        /// </summary>
        private async Task BeginServiceRequests(bool forceImmediateFetch = false)
        {
            if (_isPaused)
                return;

            lock (lockObject)
            {
                // Only GetDataTick is detached here; the timer is disposed anyway, so a probe
                // handler still attached goes with it.
                if (_statusTimer != null)
                {
                    _statusTimer.Stop();
                    _statusTimer.Elapsed -= GetDataTick;
                    _statusTimer.Dispose();
                    _statusTimer = null;
                }
            }

            if (forceImmediateFetch)
            {
                await GetDeviceStatusFromServer();
                // No timer is armed on this path; the next one comes from the fetch's success
                // branch, or from DashboardError on failure.
                return;
            }
            lock(lockObject)
            {
                SetUpStatusTimer(GetDataTick);
            }
        }

        /// <summary>
        /// Callers hold lockObject. The timer repeats after each interval, so each tick handler
        /// stops it first and a later step restarts or replaces it.
        /// </summary>
        private void SetUpStatusTimer(ElapsedEventHandler elapsed)
        {
            _statusTimer = new Timer { Interval = RecurringDashboardUpdateIntervalInMs };
            _statusTimer.Elapsed += elapsed;
            _statusTimer.Start();
        }

        /// <summary>
        /// async void because it is a timer event handler; the fetch it starts arms the next timer
        /// on success.
        /// </summary>
        private async void GetDataTick(object sender, ElapsedEventArgs e)
        {
            lock (lockObject)
            {
                // Without this stop, a 2 s tick could fire again while the previous request is
                // still outstanding. The timer may already be gone if OnPause ran first.
                if (_statusTimer == null)
                    return;
                _statusTimer.Stop();
            }
            await GetDeviceStatusFromServer();
        }

        /// <summary>
        /// Fetches device status, then the detected filter module. Only when both succeed are the
        /// results cached, painted on the UI thread and the next timer armed. Either failure goes
        /// to DashboardError, which keeps the old cached values.
        /// </summary>
        private async Task GetDeviceStatusFromServer()
        {
            await _dashboardService.GetDeviceStatus().ContinueWith(async (data) =>
            {
                if (data.IsFaulted || data.IsCanceled)
                {
                    DashboardError();
                }
                else
                {
                    string opticalModuleName;
                    try
                    {
                        // Runs only after the status request succeeded. A detection failure is
                        // treated like a status failure: DashboardError runs and nothing is
                        // cached.
                        opticalModuleName = ((await _systemToolsService.DetectFilterModule()).DetectedCube);
                    }
                    catch (Exception)
                    {
                        DashboardError();
                        return;
                    }
                    _deviceStatus = data.Result;
                    _opticalModuleName = opticalModuleName;

                    // The continuation runs off the UI thread, so view updates are posted. The
                    // lambda reads the fields when it runs, so a newer fetch stored before then
                    // would be painted instead.
                    Activity.RunOnUiThread(() =>
                    {
                        UpdateStatus(_deviceStatus, _opticalModuleName);
                    });

                    GC.Collect();

                    // Arms the next two-second cycle; the following fetch starts only when that
                    // timer ticks, so polling resumes after this fetch is done.
                    await BeginServiceRequests(forceImmediateFetch: false);
                }
            });
        }

        /// <summary>
        /// Paints one full snapshot; it is called on the UI thread from the fetch path and directly
        /// from OnResume. Closing the loading dialog here means the dialog disappears on the first
        /// successful render.
        /// </summary>
        private void UpdateStatus(DashboardDto deviceStatus, string cubeName)
        {
            _headerText.Text = deviceStatus.SystemStatus.DeviceName;
            // Uses the same hour-minute format string as _timeOnlyFormat, read again from
            // Resources.
            _controllerTime.Text =
                deviceStatus.SystemStatus.ControllerTime.ToString(Resources.GetString(Resource.String.time_format_hour_minute));
            _controllerTime.Visibility = ViewStates.Visible;
            SetDeviceStatus(deviceStatus);
            SetLastScanData(deviceStatus.LastScanStatusDto);
            SetConfigurationData(deviceStatus.ConfigurationDetails, cubeName);
            _loadingDialog?.Dismiss();
            _loadingDialog?.Dispose();
            _loadingDialog = null;
        }

        /// <summary>
        /// Shows the whole device name in a dialog when the header has text and no other dialog
        /// flow is open; Cancel or Dismiss clears the flag afterwards.
        /// </summary>
        private void HeaderTextOnClick(object sender, EventArgs eventArgs)
        {
            if (!String.IsNullOrWhiteSpace(_headerText.Text) && !_showingDeviceNameAlertDialog &&
                !_showingStopActivityDialog)
            {
                Activity.RunOnUiThread(() =>
                {
                    var dialog =
                        new NormalDialogFragment(this).SetTitle(Resource.String.device_name_complete)
                            .SetMessage(_headerText.Text)
                            .SetPositiveButton(Resource.String.label_ok,
                                (o, e) => { });
                    dialog.OnCancel(this);
                    dialog.OnDismiss(this);
                    dialog.Show(Activity.FragmentManager, "ConfirmDialog");
                    // Set inside the posted action, after Show, so it becomes true only once the
                    // dialog has been shown.
                    _showingDeviceNameAlertDialog = true;
                });
            }
        }

        /// <summary>
        /// The second status line shows drawer-open only for non-idle states, because in the Idle
        /// case HandleStatus already puts the drawer text in the first line.
        /// </summary>
        private void SetDeviceStatus(DashboardDto deviceStatus)
        {
            HandleStatus(deviceStatus);

            if (deviceStatus.SystemStatus.PrimaryStatus != DeviceActivityTypeCode.Idle && deviceStatus.SystemStatus.DrawerIsOpen)
            {
                _deviceStatus2Text.Text = _drawerOpen;
                _deviceStatus2Text.SetTextColor(_cautionColor);
                _deviceStatus2Text.Visibility = ViewStates.Visible;
            }
            else
            {
                _deviceStatus2Text.SetTextColor(_interactiveTextColor);
                _deviceStatus2Text.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Maps PrimaryStatus to the first status line's text and colour, the top-left icon, the
        /// scan-status area and the database icon. States with a running action show time remaining
        /// from CurrentActionStatus, states that block scanning show scanning-disabled, and the
        /// others show the next scheduled scan.
        /// </summary>
        private void HandleStatus(DashboardDto deviceStatus)
        {
            // Reset first because DashboardError colours this text red and no case below sets its
            // colour again.
            _scanStatusText.SetTextColor(_interactiveTextColor);
            var drawerIsOpen = deviceStatus.SystemStatus.DrawerIsOpen;

            switch (deviceStatus.SystemStatus.PrimaryStatus)
            {
                case DeviceActivityTypeCode.Idle:
                    SetDeviceOkStyles(drawerIsOpen);
                    // When the device is idle, the drawer warning replaces the OK text in caution
                    // colour, overriding the plain colour set by SetDeviceOkStyles.
                    if (drawerIsOpen)
                    {
                        _deviceStatus1Text.Text = _drawerOpen;
                        _deviceStatus1Text.SetTextColor(_cautionColor);
                    }
                    else
                    {
                        _deviceStatus1Text.Text = _deviceOk;
                    }
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.Scanning:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _active;
                    _scanStatusTitleText.Text = _deviceScanningTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.GatheringMetrics:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _processing;
                    _scanStatusTitleText.Text = _deviceProcessingTitle;
                    _scanStatusText.Text = _gatheringMetrics;
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.StitchingImages:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _processing;
                    _scanStatusTitleText.Text = _deviceProcessingTitle;
                    _scanStatusText.Text = _stitchingImages;
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.DeviceError:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _deviceError;
                    SetScanDisabled();
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.FluorescenceCalibration:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _calibrating;
                    _scanStatusTitleText.Text = _fluorescenceCalibrationTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.FrontSpatialCalibration:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _calibrating;
                    _scanStatusTitleText.Text = _frontSpatialCalibrationTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _calibrating;
                    _scanStatusTitleText.Text = _middleSpatialCalibrationTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.RearSpatialCalibration:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _calibrating;
                    _scanStatusTitleText.Text = _rearSpatialCalibrationTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.ActivityPaused:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _activityPaused;
                    _scanStatusTitleText.Text = _nextScanTitle;
                    _scanStatusText.Text = _pausedStatus;
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.WarmingUp:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _warmingUp;
                    _scanStatusTitleText.Text = _warmingUpTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.OpticsTest:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _testing;
                    _scanStatusTitleText.Text = _opticsTestTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _testing;
                    _scanStatusTitleText.Text = _frontSpatialConfirmTestTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _testing;
                    _scanStatusTitleText.Text = _middleSpatialConfirmTestTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _testing;
                    _scanStatusTitleText.Text = _rearSpatialConfirmTestTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.Restarting:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _restarting;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.DiskNearlyFull:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _diskNearlyFull;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseCautionStyles();
                    break;

                case DeviceActivityTypeCode.DiskFull:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _diskFull;
                    SetScanDisabled();
                    SetDatabaseErrorStyles();
                    break;

                case DeviceActivityTypeCode.SelfTest:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _selfTest;
                    _scanStatusTitleText.Text = _selfTestingTitle;
                    _scanStatusText.Text = GetTimeRemainingString(deviceStatus.ScanStatus.CurrentActionStatus);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.Updating:
                    SetDeviceOkStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _updating;
                    SetScanDisabled();
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.DatabaseNearlyFull:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _databaseNearlyFull;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseCautionStyles();
                    break;

                case DeviceActivityTypeCode.DatabaseFull:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _databaseFull;
                    SetScanDisabled();
                    SetDatabaseErrorStyles();
                    break;

                case DeviceActivityTypeCode.OpticsMismatchError:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _opticsMismatch;
                    SetScanDisabled();
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.FrontPanelOpen:
                    // Passes true whatever the drawer flag says, so this state always uses the
                    // yellow edge icon.
                    SetDeviceCautionStyles(true);
                    _deviceStatus1Text.Text = _frontPanelOpen;
                    SetScanDisabled();
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.BadControllerFan:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _badFan;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.HighCpuTemp:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _badCpuTemperature;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.HighPchTemp:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _badPchTemperature;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseOkStyles();
                    break;

                case DeviceActivityTypeCode.RaidDegraded:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _raidDegraded;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseCautionStyles();
                    break;

                // Unlike the other error states, RAID offline still shows the next scheduled scan
                // instead of scanning-disabled.
                case DeviceActivityTypeCode.RaidOffline:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _raidOffline;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseErrorStyles();
                    break;

                case DeviceActivityTypeCode.RaidRebuilding:
                    SetDeviceCautionStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _raidRebuilding;
                    SetNextOrNoActionScheduledText(deviceStatus.ScanStatus, deviceStatus.SystemStatus.ControllerTime);
                    SetDatabaseCautionStyles();
                    break;

                case DeviceActivityTypeCode.LampHouseMismatchError:
                    SetDeviceErrorStyles(drawerIsOpen);
                    _deviceStatus1Text.Text = _lampHouseMismatch;
                    SetScanDisabled();
                    SetDatabaseOkStyles();
                    break;

                // An unset (zero) code leaves everything from the previous update on screen.
                case 0:
                    break;

                default:
                    // A code not listed throws, which stops the rest of the snapshot, including
                    // SetLastScanData and SetConfigurationData, from being painted.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Each severity has an icon pair: an open drawer selects the edge variant, otherwise the
        /// plain button is shown.
        /// </summary>
        private void SetDeviceOkStyles(bool drawerOpen)
        {
            _deviceStatus1Text.SetTextColor(_interactiveTextColor);
            _topLeftIcon.SetImageResource(drawerOpen ? Resource.Drawable.white_edge_error : Resource.Drawable.white_button);
        }

        private void SetDeviceCautionStyles(bool drawerOpen)
        {
            _deviceStatus1Text.SetTextColor(_cautionColor);
            _topLeftIcon.SetImageResource(drawerOpen ? Resource.Drawable.yellow_edge_error : Resource.Drawable.yellow_button);
        }

        private void SetDeviceErrorStyles(bool drawerOpen)
        {
            _deviceStatus1Text.SetTextColor(_errorColor);
            _topLeftIcon.SetImageResource(drawerOpen ? Resource.Drawable.red_edge_error : Resource.Drawable.red_button);
        }

        /// <summary>
        /// The database styles colour the free-space text and the bottom-left icon; the disk,
        /// database and RAID states use caution or error, and the others use this plain style.
        /// </summary>
        private void SetDatabaseOkStyles()
        {
            _freeSpaceText.SetTextColor(_interactiveTextColor);
            _bottomLeftIcon.SetImageResource(Resource.Drawable.database_white);
        }

        private void SetDatabaseCautionStyles()
        {
            _freeSpaceText.SetTextColor(_cautionColor);
            _bottomLeftIcon.SetImageResource(Resource.Drawable.database_yellow);
        }

        private void SetDatabaseErrorStyles()
        {
            _freeSpaceText.SetTextColor(_errorColor);
            _bottomLeftIcon.SetImageResource(Resource.Drawable.database_red);
        }

        /// <summary>
        /// Used for states where no scan can run, pairing the next-scan title with the
        /// scanning-disabled text.
        /// </summary>
        private void SetScanDisabled()
        {
            _scanStatusTitleText.Text = _nextScanTitle;
            _scanStatusText.Text = _scanningDisabled;
        }

        /// <summary>
        /// Both branches set the same title; only the body differs, choosing between the formatted
        /// next run and the no-scan text.
        /// </summary>
        private void SetNextOrNoActionScheduledText(DashboardScanStatusDto scanStatus, DateTimeOffset controllerTime)
        {
            if (scanStatus.NextActionScheduled)
            {
                _scanStatusTitleText.Text = _nextScanTitle;
                _scanStatusText.Text = GetNextScanTimeString(scanStatus.NextActionStatus, controllerTime);
            }
            else
            {
                _scanStatusTitleText.Text = _nextScanTitle;
                _scanStatusText.Text = _noScanScheduled;
            }
        }

        /// <summary>
        /// Fills the time-remaining format with a rounded duration from RemainingSeconds; for
        /// example, 150 s becomes 2.5 + 0.5 = 3 minutes.
        /// </summary>
        private string GetTimeRemainingString(DashboardCurrentActionStatusDto data)
        {
            return string.Format(_timeRemainingDetails, GetDurationTextFromSeconds(data.RemainingSeconds));
        }

        /// <summary>
        /// The countdown is measured against the controller's clock, so both ends come from the
        /// device. A past NextRunTime gives negative seconds, which end in the less-than-one-minute
        /// text unless they round to a whole number of hours.
        /// </summary>
        private string GetNextScanTimeString(DashboardNextActionStatusDto data, DateTimeOffset controllerTime)
        {
            var remainingDuration = GetDurationTextFromSeconds((long)(data.NextRunTime - controllerTime).TotalSeconds);
            return string.Format(_nextScheduledScanTime, data.NextRunDurationInMinutes, data.NextRunTime.ToString(_timeOnlyFormat), remainingDuration);
        }

        private string GetDurationTextFromSeconds(long seconds)
        {
	        // Rounds half up to whole minutes: 89 s gives 1.48 + 0.5 = 1.98, floored to 1; 90 s
	        // gives exactly 2; 29 s gives 0, shown as less than one minute.
	        return GetDurationTextFromMinutes((long)Math.Floor((seconds / 60.0) + 0.5));
        }

        /// <summary>
        /// Examples: 120 gives 2 h 0 min, so only the hour part with the plural word; 60 gives the
        /// hour form with the singular word; 61 gives the dual form with 1 hour and 1 minute; 45
        /// gives only minutes; 0 gives the less-than-one-minute text.
        /// </summary>
        private string GetDurationTextFromMinutes(long minutes)
        {
	        var hours = minutes / 60;
	        var remainingMinutes = minutes % 60;
            var hourString = (hours == 1) ? _hourSingular : _hourPlural;
            var minuteString = (remainingMinutes == 1) ? _minuteSingular : _minutePlural;

	        if (remainingMinutes == 0 && hours != 0)
	        {
	            return string.Format(_singleComponentTimeDisplay, hours, hourString);
	        }
	        // Reached only when some minutes remain; above 60 the hour part is then non-zero, so
	        // both parts are shown.
	        if (minutes > 60)
	        {
	            return string.Format(_dualComponentTimeDisplay, hours, hourString, remainingMinutes, minuteString);
	        }
	        // Here minutes is 1 to 59, so hours is 0 and remainingMinutes equals minutes.
	        if (minutes >= 1)
	        {
	            return string.Format(_singleComponentTimeDisplay, remainingMinutes, minuteString); ;
	        }
	        return _lessThanOneMinute;
        }

        /// <summary>
        /// Severity colour per code: plain for no status and no errors; caution for stopped by
        /// user, missing vessels, missing trays and multiple warnings; error for the rest.
        /// </summary>
        private void SetLastScanData(DashboardLastScanStatusDto lastScanData)
        {
            switch (lastScanData.LastScanStatusCode)
            {
                case LastScanStatusCode.NoStatusAvailable:
                    _lastScanText.Text = _noStatusAvailable;
                    _lastScanText.SetTextColor(_interactiveTextColor);
                    break;

                case LastScanStatusCode.NoScanErrors:
                    _lastScanText.Text = _noScanErrors;
                    _lastScanText.SetTextColor(_interactiveTextColor);
                    break;

                case LastScanStatusCode.StoppedByUser:
                    _lastScanText.Text = _stoppedByUser;
                    _lastScanText.SetTextColor(_cautionColor);
                    break;

                case LastScanStatusCode.MultipleErrors:
                    _lastScanText.Text = _multipleErrors;
                    _lastScanText.SetTextColor(_errorColor);
                    break;

                case LastScanStatusCode.MissingVessels:
                    _lastScanText.Text = _missingVessels;
                    _lastScanText.SetTextColor(_cautionColor);
                    break;

                case LastScanStatusCode.MissingTrays:
                    _lastScanText.Text = _missingTrays;
                    _lastScanText.SetTextColor(_cautionColor);
                    break;

                case LastScanStatusCode.IncorrectTrays:
                    _lastScanText.Text = _incorrectTrays;
                    _lastScanText.SetTextColor(_errorColor);
                    break;

                case LastScanStatusCode.ScanErrors:
                    _lastScanText.Text = _scanErrors;
                    _lastScanText.SetTextColor(_errorColor);
                    break;

                case LastScanStatusCode.NotReady:
                    _lastScanText.Text = _notReady;
                    _lastScanText.SetTextColor(_errorColor);
                    break;

                case LastScanStatusCode.MultipleWarnings:
                    _lastScanText.Text = _multipleWarnings;
                    _lastScanText.SetTextColor(_cautionColor);
                    break;

                // An unknown code throws, leaving the configuration line unpainted for that
                // snapshot.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The free-space text joins the two server values with a slash as given, with no unit
        /// added here. The objective is appended to the trimmed cube name only when it has visible
        /// text.
        /// </summary>
        private void SetConfigurationData(DashboardConfigurationDto configurationData, string cubeName)
        {
            _freeSpaceText.Text = configurationData.FreeDiskSpace + " / " + configurationData.TotalDiskSpace;

            var cubeConfigurationText = _cubeMessageBuilder.TrimCubeName(cubeName, limitTextLength: true);

            if (!string.IsNullOrWhiteSpace(configurationData.ActiveObjective))
            {
                cubeConfigurationText = cubeConfigurationText + " - " + configurationData.ActiveObjective;
            }

            _opticalConfigText.Text = cubeConfigurationText;
        }

        /// <summary>
        /// Switches polling from fetching to probing and paints the error state. An existing timer
        /// is reused with its handler swapped and restarted; if none exists, as after a forced
        /// fetch, a probe timer is created. The UI part is posted because callers run off the UI
        /// thread.
        /// </summary>
        private void DashboardError()
        {
            lock (lockObject)
            {
                if (_statusTimer != null)
                {
                    _statusTimer.Stop();
                    _statusTimer.Elapsed -= GetDataTick;
                    _statusTimer.Elapsed += CheckServiceAvailabilityAndUpdateTick;
                    _statusTimer.Start();
                }
                else
                {
                    SetUpStatusTimer(CheckServiceAvailabilityAndUpdateTick);
                }
            }


            Activity.RunOnUiThread(() =>
            {
                // Invisible rather than Gone keeps the clock's space in the layout; UpdateStatus
                // makes it visible again after the next successful fetch.
                _controllerTime.Visibility = ViewStates.Invisible;
                _topLeftIcon.SetImageResource(Resource.Drawable.black_button);
                _bottomLeftIcon.SetImageResource(Resource.Drawable.database_red);
                _deviceStatus1Text.SetText(Resource.String.error_warning);
                _deviceStatus1Text.SetTextColor(_errorColor);
                _deviceStatus2Text.Visibility = ViewStates.Gone;
                _scanStatusText.SetText(Resource.String.check_controller);
                _scanStatusText.SetTextColor(_errorColor);
                _lastScanText.SetText(Resource.String.check_controller);
                _lastScanText.SetTextColor(_errorColor);
                _freeSpaceText.SetText(Resource.String.check_controller);
                _freeSpaceText.SetTextColor(_errorColor);
                // Dismisses any loading dialog so the error state is not hidden behind it.
                _loadingDialog?.Dismiss();
                _loadingDialog?.Dispose();
                _loadingDialog = null;
            });
        }

        /// <summary>
        /// Probe tick. It stops the timer and asks whether the service is reachable. On success it
        /// checks for an app update, then switches the timer back to GetDataTick and shows the
        /// loading dialog. Every path that does not return restarts the timer, so an unreachable
        /// service is retried every two seconds and a reachable one is fetched on the next tick.
        /// </summary>
        private async void CheckServiceAvailabilityAndUpdateTick(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            lock (lockObject)
            {
                if (_statusTimer == null)
                    return;
                _statusTimer.Stop();
            }

            // Leaves the timer stopped when the fragment is paused.
            if (_isPaused)
                return;

            if (await _statusService.IsServiceAvailable())
            {
                if (await _updateManager.CheckForAndUpdateApplication(_statusService))
                {
                    return;
                }

                // Checked again under the lock because OnPause may have disposed the timer during
                // the awaits above.
                lock (lockObject)
                {
                    if (_statusTimer == null)
                        return;
                    _statusTimer.Stop();
                    _statusTimer.Elapsed -= CheckServiceAvailabilityAndUpdateTick;
                    _statusTimer.Elapsed += GetDataTick;
                }
                // The loading dialog stays up until the next fetch either succeeds in UpdateStatus
                // or fails in DashboardError.
                Activity.RunOnUiThread(ShowRetrievingInfoDialog);
            }

            lock (lockObject)
            {
                if (_statusTimer == null)
                    return;
                _statusTimer.Start();
            }
        }

        /// <summary>
        /// The dashboard shows the device name in its own header instead.
        /// </summary>
        protected override int GetHeaderTextResource()
        {
            return Resource.String.menu_status;
        }

        /// <summary>
        /// Both callbacks clear both flags, since any dialog given this fragment ends the current
        /// dialog flow, whichever flag it set.
        /// </summary>
        public void Cancel()
        {
            _showingDeviceNameAlertDialog = false;
            _showingStopActivityDialog = false;
        }

        public void Dismiss()
        {
            _showingDeviceNameAlertDialog = false;
            _showingStopActivityDialog = false;
        }
    }
}
