/*
 * Shows this machine's clock next to an estimated device clock, refreshed by the designer's
 * one-second timer, and lets the user bring the device into line with this machine. Assigning the
 * Api property does most of the work: it turns the timer on, titles the control from the device
 * descriptor and, outside demo sessions, reads both time-zone summaries and the clock offset used
 * for the device display. The Synchronize handler checks session type, the local summary, a
 * possibly changed local zone and device idleness. It then either sets only the device time and
 * re-reads state, or pushes this machine's time zone to the device and exits the application.
 */
using System;

using Solletra;
using Solletra.Log;

using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Forms;

using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Win.Controls;
using Solletra.Win32.DateTimeManagement;
using e = Solletra;
using ic = Solletra.IncuCyte;
using Solletra.DateTimeManagement;

using DevExpress.XtraLayout.Utils;
using DevExpress.Mvvm;
using static System.FormattableString;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    public partial class SetDeviceTimeControl : IcControlBase
    {
        /// <summary>
        /// Added to DateTime.Now to display device time. It is set only in the non-demo path of the
        /// Api setter, so it stays zero in demo sessions. It also keeps its earlier value if
        /// fetching the summaries fails first.
        /// </summary>
        TimeSpan ClockDiff;
        /// <summary>
        /// Both summaries stay null until a non-demo Api assignment succeeds. The click handler
        /// refuses to synchronize while the local one is null.
        /// </summary>
        DateTimeSummary _serverDateTimeSummary;
        DateTimeSummary _localDateTimeSummary;

        public SetDeviceTimeControl()
        {
            InitializeStyles();

            // Starting null means Synchronize shows the missing-client-time message until an Api
            // has been assigned.
            _serverDateTimeSummary = null;
            _localDateTimeSummary = null;
        }

        private void InitializeStyles()
        {
            timeLayoutControl.ApplyStandardLookAndFeel();
            lblLocalTime.ApplyTextLookAndFeel();
            lblLocalTimeZone.ApplyTextLookAndFeel();
            cbxLocalDaylightSavings.ApplyStandardLookAndFeel();
            lblServerTime.ApplyTextLookAndFeel();
            lblServerTimeZone.ApplyTextLookAndFeel();
            cbxServerDaylightSavings.ApplyStandardLookAndFeel();
            btnSynchronize.ApplyStandardLookAndFeel();
        }

        // *****************************************************
        //  Context
        //
        public void LoadContext(ic.Apis.ISetDeviceTimeControlApi api)
        {
            // A null api is handled as a request to clear.
            if (null == api)
            {
                ClearContext();
                return;
            }
            // If the session is the same as the current one, the setter is skipped, so the
            // summaries are not fetched again and the labels are not reset.
            if (IcUtil.EqualSessionIdentifiers(Api, api)) return;
            Api = api;
        }
        public void ClearContext()
        {
            // Assigning null runs the setter's null branch, which also disables the timer and
            // clears the device zone fields.
            Api = null;
            ClearServerInfo();
            timer.Stop();
        }

        // *****************************************************
        //  Api
        //
        private ic.Apis.ISetDeviceTimeControlApi _Api;
        private ic.Apis.ISetDeviceTimeControlApi Api
        {
            get { return _Api; }
            set
            {
                // The field is stored before anything can throw, so the timer and later clicks see
                // the new api even if reading the summaries fails.
                _Api = value;
                if (null == _Api)
                {
                    timer.Enabled = false;
                    ClearServerInfo();
                    return;
                }
                timer.Enabled = true;
                // In demo sessions the descriptor is used as a path and cut to its file name
                // without extension. For example, "C:\demo\Unit1.dat" gives "Unit1".
                string deviceName = MainForm.Current.CurrentSession.SessionType.IsDemo ? System.IO.Path.GetFileNameWithoutExtension(_Api.DeviceDescriptor()) : _Api.DeviceDescriptor();

                Text = "Synchronize Time on " + deviceName;
                lblServerTimeText.Text = deviceName + " Time ";

                // don't need new API since demo time zone is what we need
                if (MainForm.Current.CurrentSession.SessionType.IsDemo)
                    return;

                // On any failure the error is traced, the whole control is disabled and the device
                // summary is dropped. ClockDiff and the local summary may keep earlier values.
                try
                {
                    var summaryPair = ic.Client.DeviceServices.DeviceService.GetDeviceLocalDateTimeSummaryPair(deviceName);

                    ClockDiff = _Api.ClockDiff();

                    _localDateTimeSummary = summaryPair.LocalSummary;
                    _serverDateTimeSummary = summaryPair.DeviceSummary;

                    cbxLocalDaylightSavings.Checked = _localDateTimeSummary.UsesDaylightSavings;
                    lblLocalTimeZone.Text = _localDateTimeSummary.GetAppropriateTimeZoneName();
                    lblServerTimeZone.Text = _serverDateTimeSummary.GetAppropriateTimeZoneName();
                    cbxServerDaylightSavings.Checked = _serverDateTimeSummary.UsesDaylightSavings;
                }
                catch (Exception exception)
                {
                    e.SnTrace.WriteLine(exception);
                    Enabled = false;
                    HandleGetDateTimeSummaryFailure();
                }
            }
        }
        private void UpdateTimeInfo()
        {
            Api.RefreshClockDiff();
            // Re-running the setter after RefreshClockDiff fetches the summaries and offset again,
            // so the labels reflect the time just set.
            Api = Api; // this will have -0- effect, api is same but will get re-read from controller and GUI info will reset
        }
        private void HandleGetDateTimeSummaryFailure()
        {
            _serverDateTimeSummary = null;
        }
        private void ClearServerInfo()
        {
            lblServerTimeZone.Text = null;
            cbxServerDaylightSavings.Checked = false;
        }

        // *****************************************************
        // Events
        //
        private void btnSynchronize_Click(object sender, EventArgs e)
        {
            // Check Valid Device Reference
            if (null == Api) return;

            // If Demo, cannot synch time zone
            if(Api.SessionType().IsDemo) {
                ServiceContainer.Default.GetRequiredService<IDemoMessageService>().CannotSynchronizeTimes(this);
                return;
            }

            // Check if local time zone information available
            if (null == _localDateTimeSummary)
            { 
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().SetDeviceTimeMissingClientTime(this);
                return;
            }

            // Is stale time zone information being submitted?
            if (MainForm.Current.CurrentSession.IsClientRunningOnController())
            {
                // Clearing the cache makes TimeZoneInfo.Local reread the operating system zone. A
                // change made after launch is caught by comparing standard names with the summary
                // captured when the Api was assigned.
                TimeZoneInfo.ClearCachedData();
                if (0 != string.Compare(TimeZoneInfo.Local.StandardName, _localDateTimeSummary.StandardTimeZoneName))
                {
                    ServiceContainer.Default.GetRequiredService<IManagementMessageService>().LocalTimeZoneChangedSinceApplicationLaunch(this);
                    return;
                }
            }

            // Synch Time Zone if Changed
            try
            {
                // If the core zones match, only the clock is set. Otherwise this machine's zone is
                // pushed to the device.
                if (_localDateTimeSummary.IsCoreTimeZoneEqualTo(_serverDateTimeSummary))
                {
                    // Set Time Only
                    if (EnsureIdleDeviceOrNotify())
                    { 
                        // If the user declines the confirmation, nothing is changed.
                        if (false == ServiceContainer.Default.GetRequiredService<IManagementMessageService>().AboutToSynchronizeTime(this)) return;
                        try
                        {                            
                            using (new CursorChangeRestorer())
                            {
                                Api.SetTime(DateTime.Now);
                                UpdateTimeInfo();
                            }
                        }
                        catch (Exception exception)
                        {
                            Solletra.SnTrace.WriteLine(exception);
                            GUILogger.Instance.WriteLog(exception);
                            AppWindowsServiceActionFailedMessager.HandleActionFailed(this, "Set Time");
                        }
                    }
                }
                else
                {
                    // Set Time Zone                    
                    if (EnsureIdleDeviceOrNotify())
                    {
                        if (false ==  ServiceContainer.Default.GetRequiredService<IManagementMessageService>().AboutToSynchronizeTimeZone(this)) return;
                        try
                        {                            
                            // Get and Set
                            using (new CursorChangeRestorer())
                            {                                
                                // The zone is read from this Windows machine and its names are
                                // rewritten by SetSolletraTimeZoneNames before being sent. The
                                // application then exits instead of refreshing the view.
                                DynamicTimeZoneInformation dynamicTimeZone = Win32DateTimeManager.GetDynamicTimeZone();
                                dynamicTimeZone = Win32DateTimeManager.SetSolletraTimeZoneNames(dynamicTimeZone);
                                Api.SetDynamicTimeZone(dynamicTimeZone);
                                ServiceContainer.Default.GetRequiredService<IMainFormService>().ExitApplication(true);
                            }

                        }
                        catch (Exception exception)
                        {
                            Solletra.SnTrace.WriteLine(exception);
                            AppWindowsServiceActionFailedMessager.HandleActionFailed(this, "Set TimeZone");
                        }

                    }
                }
            }
            catch (Exception exception)
            {
                // This outer handler catches failures in the zone comparison, the idle check and
                // the confirmation prompts. Failures while setting are handled by the inner
                // catches with their own messages.
                Solletra.SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                ServiceContainer.Default.GetRequiredService<IManagementMessageService>().SetTimeFailureIncuCyte(this, exception);
            }
        }
        private bool EnsureIdleDeviceOrNotify()
        {
            // Returns true when the reported activity allows time sync. Otherwise it shows the
            // not-idle message and returns false, so the caller simply stops.
            var activity = Api.DeviceActivity(true);
            if (activity.IsTimeSyncAllowed) return true;
            ServiceContainer.Default.GetRequiredService<IManagementMessageService>().SetTimeZoneFailureNotIdle(this);
            return false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (null != Api)
            {
                lblLocalTime.Text = DateTime.Now.ToString();
                // The device time is derived, not read: with the local clock at 10:00:00 and
                // ClockDiff at +00:02:00 the label shows 10:02:00. Both labels use the current
                // culture's default format.
                DateTime serverTime = DateTime.Now + ClockDiff;
                lblServerTime.Text = serverTime.ToString();
            }
        }

    }
}
