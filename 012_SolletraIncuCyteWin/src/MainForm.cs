/*
 * Hosts the application's main window: a navigation bar of selectable buttons swaps one content
 * view at a time into a shared panel, and a status strip is fed by a background polling timer.
 * Assigning CurrentSession drives the rest. For a device it connects the hub client and watches
 * for software updates, then it picks a startup screen and starts polling. Assigning null tears
 * the views down and reopens the connection dialog. Views are created on first use, swapped with
 * animated transitions and tracked in _currentControl and _currentViewModel; the backstage menu
 * remembers the view it covers so closing it returns there. The form also acts as the wait,
 * main-form and help service, and its closing path asks before stopping analysis or closing other
 * windows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using Solletra.Collections;
using Solletra.DateTimeManagement;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Hubs.Clients;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain.Eventing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Interfaces;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.MainViews.Admin;
using Solletra.IncuCyte.Win.MainViews.Archiving;
using Solletra.IncuCyte.Win.MainViews.ConnectionActions;
using Solletra.IncuCyte.Win.MainViews.Preferences;
using Solletra.IncuCyte.Win.MainViews.Search;
using Solletra.IncuCyte.Win.Mvvm.Views;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.VesselViewing;
using Solletra.IncuCyte.Win.VesselWares;
using Solletra.Log;
using Solletra.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
using Solletra.Text;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.Win.LocalSystem.OpenWindows;
using File = System.IO.File;

namespace Solletra.IncuCyte.Win {
    /// <summary>
    /// Represents the main form of the application.
    /// </summary>
    public class MainForm :
        IcFormBase,
        IStartWithConnectForm,
        IWaitService,
        IMainFormService,
        IHelpService {
        /// <summary>
        /// Backing store for Current; the constructor assigns it, so the most recently constructed
        /// form is the one every static caller reaches.
        /// </summary>
        private static MainForm _Current;

        /// <summary>
        /// Gets the current instance of the main form.
        /// </summary>
        /// <value>The MainForm instance.  Will be <value>null</value>.</value>
        /// <remarks>
        /// There should be only one main form at a time, but this has never be enforced.
        /// This implementation is just an implicit singleton (no enforced single instance).
        /// </remarks>
        public static MainForm Current {
            get { return _Current; }

            // An unchanged value returns early. Otherwise the new form is stored and its
            // CloseNoMessage is handed to IncuCyteZoomConsoleMode, so a close requested from that
            // mode goes through the path that skips the exit prompt.
            private set {
                if (_Current == value)
                    return;

                _Current = value;

                IncuCyteZoomConsoleMode.SetCloseMainForm(_Current.CloseNoMessage);
            }
        }

        /// <summary>
        /// Created in Initialize from the user preferences and null before that; OnFormClosed
        /// checks for null before saving preferences through it.
        /// </summary>
        public MainFormContext GuiContext {
            get;
            private set;
        }

        /// <summary>
        /// The connection can be null if we fail to get back a session of the type requested.
        /// </summary>
        private IncuCyteSession _connectForm_Session;

        /// <summary>
        /// Collection of <see cref="IKeepAlive" /> instances that need periodical calls to keep connections alive.
        /// </summary>
        /// <remarks>Typically these are <see cref="SolletraCallbackClient{T}" /> instances.</remarks>
        private readonly List<IKeepAlive> _keepAlives = new List<IKeepAlive>();

        /// <summary>
        /// A GUID for the CallbackClient to allow repeated use of the same machineName&lt;-&gt;port mapping.
        /// </summary>
        private readonly Guid _clientGuid = Guid.NewGuid();

        /// <summary>
        /// The window service identifier for the device status view.
        /// </summary>
        private Guid _deviceStatusViewId = Guid.Empty;

        /// <summary>
        /// Optional companion form. When present, OnLoad makes it fully opaque and interactive,
        /// SessionEnding reads and writes its flag as well as this form's own, and Dispose releases
        /// it.
        /// </summary>
        private OpenWindowsForm _openWindowsForm;

        /// <summary>
        /// Snapshot taken when the backstage opens: the covered view's button, control and view
        /// model. CloseBackstage restores them. A null _backstageCloseControl means there is
        /// nothing to return to, and any view transition clears the control and view model.
        /// </summary>
        private SnSelectableUltraFlatButton _backstageCloseButton;
        private Control _backstageCloseControl;
        private IcViewModelBase _backstageCloseViewModel;
        /// <summary>
        /// The control now shown in the content panel. Selection methods compare it by reference to
        /// ignore reselecting the same view and to choose the slide direction, and BringToFront
        /// hides it before showing the next one.
        /// </summary>
        private Control _currentControl;
        private IcViewModelBase _currentViewModel;
        /// <summary>
        /// Content views built on first use by their property getters. ResetForNoSession destroys
        /// their view models and nulls these fields, so each new session gets fresh views bound to
        /// its own APIs.
        /// </summary>
        private IcControlViewBase<BackstageViewModel> _backstageView;
        private IcControlViewBase<ViewSearchViewModel> _viewSearchView;
        private IcControlViewBase<ScheduleViewModel> _scheduleView;
        private IcControlViewBase<StatusViewModel> _statusView;
        private IcControlViewBase<StartupViewModel> _startupView;
        /// <summary>
        /// Power-down callback registration, made only in zoom console mode. It is also added to
        /// _keepAlives when it supports keep-alive, and it is removed and disposed when the form
        /// closes.
        /// </summary>
        private IDisposable _deviceCallback;
        /// <summary>
        /// The seven navigation buttons. UpdateNavigationSelection marks the chosen one selected
        /// and clears the other six; SelectStartupTask clears all seven before dispatching.
        /// </summary>
        private readonly SnSelectableUltraFlatButton[] _navigationButtons;
        /// <summary>
        /// Separate splash manager for ShowProgress, so a progress dialog can run independently of
        /// the plain wait indicator.
        /// </summary>
        private SplashScreenManager _progressSplashScreenManager;
        /// <summary>
        /// Device clock from the last successful poll. It serves as "now" for next-scan countdowns,
        /// is broadcast by UpdateTimeline, and seeds the schedule view when that view is created.
        /// </summary>
        private DateTime _statusDateTime;
        /// <summary>
        /// The description and cancel action of the indicator now shown. OnResize uses them to
        /// recreate the indicator after a minimize closed it, and HideIndicator clears both.
        /// </summary>
        private string _lastWaitDescription;
        private Action _lastCancelAction;

        /// <summary>
        /// Holds the workload, scan-completed flag and device activity from the latest status
        /// update; OnStatusChanged overwrites it on every update.
        /// </summary>
        private SynchronizedMainFormUpcomingScanWorkloadState _lastUsMgrScanCompleted
            = new SynchronizedMainFormUpcomingScanWorkloadState();

        /// <summary>
        /// Current polling period in milliseconds. It starts at 20 seconds, is multiplied by five
        /// after each failed poll, and returns to 20 seconds after any success.
        /// </summary>
        private int _interval = StartingIntervalMilliseconds;

        /// <summary>
        /// Keeps status fetches from overlapping. The timer tick and GetDeviceStatus skip their
        /// work while it is busy, and ProcessDeviceStatusUpdate holds it while results are applied
        /// on the UI thread.
        /// </summary>
        private Busy GetDeviceStatusBusy = new Busy();

        /// <summary>
        /// Last scan time reported by each device, keyed by device descriptor. The first poll of a
        /// device only records a value; later polls compare against it to detect that a scan
        /// finished.
        /// </summary>
        private readonly Dictionary<string, DateTime> _serverLastScanTime = new Dictionary<string, DateTime>();

        /// <summary>
        /// Runs before any session exists: it wires the form into the service container, swaps the
        /// startup splash for the progress splash, and leaves the form in the no-session layout.
        /// </summary>
        public MainForm()
            : base() {
            // Both locks must exist before anything can assign CurrentSession or start status
            // polling, since those paths lock on them.
            DeviceStatusLock = new object();
            SessionLock = new object();

            // The button fields must already hold their controls here, because the array captures
            // the references themselves.
            _navigationButtons =
                new[]
                    {
                        _backstageSimpleButton, _viewSimpleButton, _manageSimpleButton, _scheduleSimpleButton,
                        _archiveSimpleButton, _deviceSimpleButton, _statusSimpleButton
                    };

            // The startup splash manager is closed here, before the progress splash manager below
            // is created for this form.
            _startupSplashScreenManager.CloseWaitForm();

            // Override initial wait screen with progress screen
            _progressSplashScreenManager = new SplashScreenManager(this, typeof(SnProgressForm), true, true);

            OnLoadDone = false;
            MinimumSize = IncuCyteWinConstants.MinScreenSize;
            this.IcSizeToWorkingArea();
            // Setting Current also registers CloseNoMessage with zoom console mode, so external
            // close requests can reach this instance from here on.
            Current = this;

            // The form is registered unnamed and under the key "Main", and a dispatcher service is
            // also registered under "Main". Code elsewhere resolves the wait, main-form and help
            // interfaces this form implements from these registrations.
            ServiceContainer.Default.RegisterService(this);
            ServiceContainer.Default.RegisterService("Main", this);
            ServiceContainer.Default.RegisterService("Main", DispatcherService.Create());

            // Starts with every view hidden and the title reset; navigation only becomes visible
            // once a startup task or an archive start chooses what to show.
            ResetForNoSession();
        }

        /// <summary>
        /// Convenience constructor that runs the parameterless setup and then Initialize with the
        /// preferences and session from the connection form.
        /// </summary>
        public MainForm(IncuCyteUserPreferences aConnectForm_UserPreferences, IncuCyteSession aConnectForm_Session)
            : this() {
            Initialize(aConnectForm_UserPreferences, aConnectForm_Session);
        }

        /// <summary>
        /// Preferences are mandatory; the session may be null. The session is only stored here and
        /// is applied after Load through OnLoadSetSession, so no connection work runs while the
        /// form is being built.
        /// </summary>
        public void Initialize(IncuCyteUserPreferences aConnectForm_UserPreferences, IncuCyteSession aConnectForm_Session) {
            SnAssert.NotNull(aConnectForm_UserPreferences);

            GuiContext = new MainFormContext(aConnectForm_UserPreferences);

            _connectForm_Session = aConnectForm_Session;

            // Navigation stays hidden until a session picks a startup screen, so the bar is not
            // shown empty.
            _navigationLayoutControlGroup.SetVisible(false);
            InitializeStyles();
            InitializeTooltips();
            InitializeEventing();
        }

        /// <summary>
        /// Seeds _lastStatusColor with the inactive colour, so a mouse-leave before any hover
        /// restores a sensible colour.
        /// </summary>
        private void InitializeStyles() {
            _statusLabelControl.ForeColor = SolletraWinConstants.InactiveTextColor;
            _lastStatusColor = _statusLabelControl.ForeColor;
        }

        private void InitializeTooltips() {
            _backstageSimpleButton.SetSuperTip("Application Menu");
            _statusColorControl.SetSuperTip("Click for additional information");
            _statusLabelControl.SetSuperTip("Click for additional information");
        }

        /// <summary>
        /// Every navigation button except the backstage button gets a Selecting handler, which can
        /// veto the switch over unsaved changes, plus a Click handler that performs the switch. The
        /// backstage button only toggles on click. Calling this method twice would attach every
        /// handler twice.
        /// </summary>
        private void InitializeEventing() {
            _backstageSimpleButton.Click += OnBackstageSelected;
            _scheduleSimpleButton.Selecting += OnSelectedViewChanging;
            _scheduleSimpleButton.Click += OnScheduleSelected;
            _viewSimpleButton.Selecting += OnSelectedViewChanging;
            _viewSimpleButton.Click += OnViewSelected;
            _manageSimpleButton.Selecting += OnSelectedViewChanging;
            _manageSimpleButton.Click += OnManageSelected;
            _deviceSimpleButton.Selecting += OnSelectedViewChanging;
            _deviceSimpleButton.Click += OnDeviceSelected;
            _archiveSimpleButton.Selecting += OnSelectedViewChanging;
            _archiveSimpleButton.Click += OnArchiveSelected;
            _statusSimpleButton.Selecting += OnSelectedViewChanging;
            _statusSimpleButton.Click += OnStatusSelected;
            _manageViewControl.CurrentViewModelChanged += OnCurrentViewModelChanged;
            _statusLabelControl.Click += OnDeviceStatusCicked;
            _statusColorControl.Click += OnDeviceStatusCicked;
            _statusLabelControl.MouseHover += OnDeviceStatusMouseHover;
            _statusColorControl.MouseHover += OnDeviceStatusMouseHover;
            _statusLabelControl.MouseLeave += OnDeviceStatusMouseLeave;
            _statusColorControl.MouseLeave += OnDeviceStatusMouseLeave;
        }

        /// <summary>
        /// Becomes true at the end of OnLoad. OnFormClosing only runs the close-all-windows prompt
        /// after this point, so a form that never loaded closes without it.
        /// </summary>
        public bool OnLoadDone {
            get;
            private set;
        }

        /// <summary>
        /// Raises the <see cref="Form.Load"/> event.
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> containing data related to this event.</param>
        protected override void OnLoad(EventArgs e) {
            // The title is set first, while there is no session yet. Applying the session is then
            // posted with BeginInvoke, so it runs after this Load message and its hub wait of up
            // to 30 seconds does not hold up the Load event.
            SetApplicationText();
            void aap() { OnLoadSetSession(_connectForm_Session); }
            BeginInvoke(new Action(aap));
            // Turns on user painting and double buffering so the animated transitions do not
            // flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            if (_openWindowsForm != null) {
                _openWindowsForm.Opacity = 1;
                _openWindowsForm.UserActionsEnabled = true;
            }

            OnLoadDone = true;

            base.OnLoad(e);
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Move event.
        /// </summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnMove(EventArgs e) {
            // The wait form is a separate window, so it is re-centred on the form's bounds
            // whenever the form moves.
            base.OnMove(e);
            if (_waitSplashScreenManager.IsSplashFormVisible) {
                _waitSplashScreenManager.SendCommand(
                    IncuCyteWaitForm.WaitFormCommand.ParentMove,
                    Bounds.Center());
            }
        }

        /// <summary>
        /// Layout of the visible view is suspended for the whole drag and resumed in OnResizeEnd,
        /// so it is recomputed once rather than on every resize step.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e) {
            base.OnResizeBegin(e);

            _currentControl?.SuspendLayout();
        }

        protected override void OnResizeEnd(EventArgs e) {
            base.OnResizeEnd(e);

            _currentControl?.ResumeLayout();
        }

        /// <summary>
        /// Raises the Control.Resize event.
        /// </summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnResize(EventArgs e) {
            // Minimizing closes a visible wait form and sets _restoreWaitForm. The splash manager
            // is called directly rather than HideIndicator, so the stored description and cancel
            // action survive.
            base.OnResize(e);

            if (WindowState == FormWindowState.Minimized) {
                if (_waitSplashScreenManager.IsSplashFormVisible) {
                    _restoreWaitForm = true;
                    _waitSplashScreenManager.CloseWaitForm();
                }

                return;
            }

            // Restoring re-shows the indicator. Since the splash is not visible, ShowIndicator
            // runs HideIndicator first, which clears _restoreWaitForm and the stored values, then
            // stores the description again. ShowCancelableIndicator also stores the cancel action
            // again afterwards.
            if (_restoreWaitForm) {
                string description = _lastWaitDescription;
                Action cancelAction = _lastCancelAction;

                IWaitService waitService = this;

                if (cancelAction == null)
                    waitService.ShowIndicator(description);
                else
                    waitService.ShowCancelableIndicator(description, cancelAction);
            }

            // After a restore or any size change, the visible wait form is moved back to the
            // centre of the new bounds.
            if (_waitSplashScreenManager.IsSplashFormVisible)
                _waitSplashScreenManager.SendCommand(
                    IncuCyteWaitForm.WaitFormCommand.ParentMove,
                    Bounds.Center());
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows <see cref="T:System.Windows.Forms.Message" /> to process.</param>
        protected override void WndProc(ref Message m) {
            // The flag is raised before base processing, so any close that Windows starts in
            // response already sees that the session is ending.
            if (m.Msg == 0x0011) { // WM_QUERYENDSESSION
                SessionEnding = true;
            }

            base.WndProc(ref m);
        }

        private bool _SessionEnding;

        /// <summary>
        /// This field is used for windows session ending OR closing the main form.
        /// Mainly because we don't want to rely on not accidently receiving an out of order WM_QUERYENDSESSION
        /// when the Form_Closing is triggered - perhaps because we want to close all windows when the main form closes.
        /// </summary>
        private bool SessionEnding {
            // Reads as ending if either this form's own flag or the companion form's flag is set.
            // The setter writes both, so clearing it after a cancelled close resets both.
            get => _openWindowsForm != null ? _openWindowsForm.SessionEnding || _SessionEnding : _SessionEnding;
            set {
                if (_openWindowsForm != null)
                    _openWindowsForm.SessionEnding = value;
                _SessionEnding = value;
            }
        }

        #region " Form disposing"

        /// <summary>
        /// While true, CloseAllWindows closes every window without asking "Exit?". CloseNoMessage
        /// sets it, and the software-update teardown sets it only around its own CloseAllWindows
        /// call.
        /// </summary>
        private bool _forceNoMessageClose;

        /// <summary>
        /// Raises the Form.Closing event. Asks to stop a running analysis processor and to close all open
        /// windows; if either is declined then closing is cancelled.
        /// </summary>
        /// <param name="e">An Windows.Forms.FormClosingEventArgs containing the event data</param>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            // An archive or demo session with a running analysis job processor must first be
            // allowed to stop. Declining cancels the close and clears SessionEnding, so a later
            // user close is not treated as a session ending.
            if (CurrentSession is IncuCyteArchiveDemo dso) {
                if (dso.AlysJobProcessor.IsRunning) {
                    var analysisMessageService =
                        ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>(ServiceSearchMode.PreferLocal);
                    if (!analysisMessageService.AcceptStopProcessorAndCloseConnection(this, dso.SessionType))
                    {
                        e.Cancel = true;
                        SessionEnding = false;
                        base.OnFormClosing(e);
                        return;
                    }

                }
            }
            // Without a completed Load there are no windows to ask about, so closeDone stays true
            // and the close proceeds.
            var closeDone = true;

            if ( OnLoadDone ) {
                // Closes with no reason, from Task Manager or from Windows shutdown count as
                // coming from outside; an ordinary click on the close box gives UserClosing and
                // counts as false.
                var closedFromOutsideProcess = (e.CloseReason == CloseReason.None
                        || e.CloseReason == CloseReason.TaskManagerClosing
                        || e.CloseReason == CloseReason.WindowsShutDown);
                // Automatic log-off applies only when no session-ending message has arrived and
                // the console-mode setting is on.
                var automaticWindowsLogOff = !SessionEnding && IncuCyteConstants.ZoomConsoleMode.WindowsAutomaticLogOff;
                // Returns false when the user declines the "Exit?" prompt about open windows.
                closeDone = CloseAllWindows(closedFromOutsideProcess, automaticWindowsLogOff);
            }

            // A declined prompt cancels the close and resets SessionEnding for the same reason as
            // the analysis check above.
            if ( !closeDone ) {
                e.Cancel = true;
                SessionEnding = false;
            }

            base.OnFormClosing( e );
        }

        /// <summary>
        /// Order matters: the in-flight status poll is drained first, then preferences are saved,
        /// the hub client manager is disposed, and the callback registration is released last.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e) {
            HostClosed();

            if (GuiContext != null && GuiContext.UserPrefs != null) {
                GuiContext.UserPrefs.Save();
            }

            ((DisposableBase)HubClientManager.Instance).Dispose();

            DisposeCallbackClients();

            base.OnFormClosed(e);
        }

        /// <summary>
        /// The timer is only stopped here, not disposed, so no new tick can start while the loop
        /// below waits for the current poll.
        /// </summary>
        private void HostClosed() {
            if (_statusTimer != null) {
                _statusTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
            // A poll already running ends first, with this loop serving its Invokes: Mono's shutdown stops the thread
            // pool whose work completes the poll's web requests and then waits for the poll's thread forever.
            while (_statusPoll != null && !_statusPoll.IsCompleted) {
                Application.DoEvents();
            }
        }

        #endregion

        private bool _restoreWaitForm;

        /// <summary>
        /// Serializes CurrentSession assignments. Because Monitor locks are re-entrant, the setter
        /// can be re-entered from the same thread, as happens when an update cancel assigns null.
        /// </summary>
        private object SessionLock { get; set; }

        private IncuCyteSession _Session;

        /// <summary>
        /// True while the connected device reports a software update. It blocks RefreshDeviceStatus
        /// and the startup screen, relabels the wait form's cancel button, and lets a reconnect or
        /// status event finish the update.
        /// </summary>
        private bool _softwareUpdateInProgress;

        /// <summary>
        /// Gets the unified <see cref="IncuCyteSession" /> object for the overall instance of the program.
        /// </summary>
        public IncuCyteSession CurrentSession {
            get { return _Session; }

            // This is set via Initialize(...), but must also be set when a user logs-in / out.
            set {
                // The whole swap happens under SessionLock, so two assignments cannot interleave
                // their teardown and setup.
                lock (SessionLock) {
                    // An unsaved schedule the user refuses to abandon leaves the old session in
                    // place, so callers cannot assume the new value was stored.
                    if (CancelMessagedIfUnsavedChanges())
                        return;

                    if (CurrentSession != null) {
                        _latestDeviceStatusResult = null;

                        // During software updates are no longer process the device is no longer available and is about to shutdown the Device Service
                        if (CurrentSession.SessionType.IsDevice) {
                            // Update state and the reconnecting-message suppression are reset, and
                            // the reconnect handler is detached before disconnecting, so the old
                            // device cannot trigger update handling afterwards.
                            _softwareUpdateInProgress = false;
                            HubClientManager.Instance.SuppressReconnectingMessage = false;
                            HubClientManager.Instance.Reconnected -= OnHubClientManagerReconnected;
                            HubClientManager.Instance.Disconnect();
                        }

                        // StopDeviceStatus reads the current session, so it runs here while the
                        // old session is still assigned.
                        StopDeviceStatus();
                        CloseStatusViewsForClosedSession();
                    }

                    var prevSession = CurrentSession;
                    _Session = value;

                    // The previous archive or demo descriptor is released only after the field
                    // already holds the new session.
                    if (prevSession != null && prevSession.SessionType.IsArchiveOrDemo) {
                        MainForm.Current.GuiContext.ArchiveSessionDescriptorReleased(prevSession.SessionDescriptor);
                    }

                    if (CurrentSession != null) {
                        // For a device session the hub connection gets up to 30 seconds. On
                        // timeout deviceStatus stays null, IsSoftwareUpdating returns false, and
                        // the normal path subscribes to events and checks the clock anyway.
                        if (CurrentSession is IncuCyteDeviceClient device) {
                            Task hubConnect = HubClientManager.Instance.Connect(device);
                            HubClientManager.Instance.Reconnected += OnHubClientManagerReconnected;

                            bool hubConnected = hubConnect.Wait(TimeSpan.FromSeconds(30));

                            DeviceStatusState deviceStatus = null;

                            if (hubConnected) {
                                deviceStatus = HubClientManager.Instance.Hubs.DeviceStatusHub.GetCurrentDeviceStatus().Data;
                            }

                            // A device that is mid-update when first connected goes to the update
                            // flow instead of the time check.
                            if (hubConnected && IsSoftwareUpdating(deviceStatus)) {
                                HandleConnectingToUpdatingDevice(device, deviceStatus);
                            } else {
                                SetupHubClientManagerEvents(true);
                                CheckForTimeMismatch();
                            }
                        }

                        // While an update is in progress no startup screen is chosen and no
                        // polling starts; the update wait form owns the screen until finalization
                        // or cancel.
                        if (!_softwareUpdateInProgress) {
                            ChooseStartupTask();
                            RefreshDeviceStatus();
                        }
                    } else {
                        // With no session, only the backstage is left and the connection dialog is
                        // posted. The existing note explains why it waits until the form is
                        // visible.
                        MoveToBackstageOnlyMode();

                        // Open the open connection window - BUT only after we are visible,
                        //  because otherwise if the prefs were set to automaticlly load up
                        //  from last session then we will not see the connection dialog 
                        //  which shows as we are shutting down (when close from user 
                        //  sign off from the Z-Console)
                        BeginInvoke(new Action(OpenSession));
                    }

                    // Reading BackstageView creates the backstage on first use, so its view model
                    // always mirrors the session, including null.
                    BackstageView.ViewModel.CurrentSession = CurrentSession;
                }
            }
        }

        /// <summary>
        /// The user is warned that the device is updating. If the hub is still connected
        /// afterwards, status is re-read; a still-updating device enters the update UI, while a
        /// finished or unreachable one clears the flags and carries on as a normal connection.
        /// </summary>
        private void HandleConnectingToUpdatingDevice(IncuCyteDeviceClient device, DeviceStatusState deviceStatus) {
            _softwareUpdateInProgress = true;
            HubClientManager.Instance.SuppressReconnectingMessage = true;

            ConnectionMessageService.ConnectIncuCyteWhileUpdatingSoftware(this, device.DeviceUri.DeviceDescriptor);

            // If user decided to connect, refresh status.
            if (HubClientManager.Instance.IsConnected) {
                deviceStatus = HubClientManager.Instance.Hubs.DeviceStatusHub.GetCurrentDeviceStatus().Data;
            }

            if (IsSoftwareUpdating(deviceStatus)) {
                // IsSoftwareUpdating only returns true when PercentageComplete has a value, so
                // reading .Value here cannot hit a missing percentage.
                ProcessUpdatingSoftwareStatus(deviceStatus.PercentageComplete.Value, true);

                if (HubClientManager.Instance.IsConnected || HubClientManager.Instance.IsConnecting) {
                    SetupHubClientManagerEvents(true);
                }
            } else {
                //NOT UPDATING
                _softwareUpdateInProgress = false;
                HubClientManager.Instance.SuppressReconnectingMessage = false;

                SetupHubClientManagerEvents(true);
                CheckForTimeMismatch();
            }
        }

        /// <summary>
        /// Only one warning is shown per connection: a time-zone mismatch takes precedence over a
        /// clock mismatch, and both include the current user's permission level.
        /// </summary>
        private void CheckForTimeMismatch() {
            if (!(CurrentSession is IncuCyteDeviceClient device)) {
                return;
            }

            TimeSyncReport report = device.TimeSyncReport();

            if (!report.TimeZoneOK) {
                ConnectionMessageService.UnsynchronizedTimeZoneServerConnected(this,
                    CurrentSession.Stores().Users().Current.PermissionLevel, device.DeviceUri.DeviceDescriptor);
            } else if (!report.TimeOK) {
                ConnectionMessageService.UnsynchronizedTimeServerConnected(this,
                    CurrentSession.Stores().Users().Current.PermissionLevel, device.DeviceUri.DeviceDescriptor);
            }
        }

        /// <summary>
        /// Shows the backstage unless it is already current, because selecting it while current
        /// would close it. The navigation group is revealed when coming from nothing or the startup
        /// screen, and ResetForNoSession then hides every view button.
        /// </summary>
        private void MoveToBackstageOnlyMode() {
            if ( _currentControl == null || _currentControl != _backstageView ) {
                if ( _currentControl == null || _currentControl == _startupView )
                    _navigationLayoutControlGroup.SetVisible(true);

                BackstageViewSelected();
            }

            ResetForNoSession();
        }

        /// <summary>
        /// Event subscriptions are renewed after each reconnect. If an update was in progress, the
        /// wait form is still up and the device no longer reports updating, the update is
        /// finalized, which ends in closing the application.
        /// </summary>
        private void OnHubClientManagerReconnected(object sender, bool isFullReconnect) {
            SetupHubClientManagerEvents(true);

            if (_softwareUpdateInProgress) {
                // Check if device not updating the software
                DeviceStatusState deviceStatus = HubClientManager.Instance.Hubs.DeviceStatusHub.GetCurrentDeviceStatus().Data;

                if (_waitSplashScreenManager.IsSplashFormVisible && !IsSoftwareUpdating(deviceStatus)) {
                    SoftwareUpdateFinalization();
                }
            }
        }


        private void OnHubClientManagerDisconnecting(object sender, EventArgs e) {
            SetupHubClientManagerEvents(false);
        }

        /// <summary>
        /// Subscribing first unsubscribes, so repeated calls from connect, reconnect and update
        /// paths never attach a handler twice. Unsubscribing touches the hub's clients only while
        /// the manager is not fully disconnected.
        /// </summary>
        private void SetupHubClientManagerEvents(bool subscribe) {
            if (subscribe) {
                SetupHubClientManagerEvents(false);
                HubClientManager.Instance.Disconnecting += OnHubClientManagerDisconnecting;
                HubClientManager.Instance.Clients.DeviceStatusHubClient.DeviceStatusChanged += OnDeviceStatusChanged;
            } else {
                HubClientManager.Instance.Disconnecting -= OnHubClientManagerDisconnecting;

                if (!HubClientManager.Instance.IsDisconnected) {
                    HubClientManager.Instance.Clients.DeviceStatusHubClient.DeviceStatusChanged -=
                        OnDeviceStatusChanged;
                }
            }
        }

        /// <summary>
        /// Hub events arrive off the UI thread, so the handler re-invokes itself synchronously on
        /// the form's thread before touching any controls.
        /// </summary>
        private void OnDeviceStatusChanged(object sender, DeviceStatusState e) {
            if (InvokeRequired) {
                Invoke((Action<object, DeviceStatusState>)((x, y) => OnDeviceStatusChanged(x, y)), sender, e);
                return;
            }

            if (IsSoftwareUpdating(e)) {
                // The first updating report (flag still false) starts the update UI; later reports
                // only refresh the percentage text. The cast is sound because IsSoftwareUpdating
                // ensured a percentage is present.
                ProcessUpdatingSoftwareStatus((int)e.PercentageComplete, !_softwareUpdateInProgress);
            } else if (_softwareUpdateInProgress) {
                SoftwareUpdateFinalization();
            }
        }

        /// <summary>
        /// Examples: null gives false; Updating with 0 percent gives true; Updating with no
        /// percentage gives false; any other activity gives false.
        /// </summary>
        private static bool IsSoftwareUpdating(DeviceStatusState status) {
            if (status == null) {
                return false;
            }

            if (status.DeviceActivity is DeviceActivityTypeCode.Updating) {
                // A missing percentage becomes -1, so Updating without a percentage is not
                // counted as an update.
                return status.PercentageComplete.GetValueOrDefault(-1) >= 0;
            }

            return false;
        }

        /// <summary>
        /// With initializeUpdate the screen is locked, a cancelable "Updating Software" indicator
        /// is shown, polling stops and every message, status view, About box and window is closed
        /// before falling back to backstage-only mode. Otherwise only the indicator text is
        /// changed.
        /// </summary>
        private void ProcessUpdatingSoftwareStatus(int percentageComplete, bool initializeUpdate) {
            IWaitService waitService = this;
            if (initializeUpdate) {
                _softwareUpdateInProgress = true;
                HubClientManager.Instance.SuppressReconnectingMessage = true;

                waitService.LockScreen();

                // Cancelling clears the update state, then assigns a null session, which
                // disconnects the hub, resets the views and posts the connection dialog.
                Action cancelAction = () => {
                    CleanupSoftwareUpdateProgress();
                    CurrentSession = null;
                };
                // Invoke runs the cancel on this form's UI thread whichever thread the wait form
                // raises it from.
                Action invokeCancel = () => Invoke(cancelAction);
                waitService.ShowCancelableIndicator("Updating Software", invokeCancel);

                StopDeviceStatus();

                _forceNoMessageClose = true; // closes all messages because connection changed
                CloseAllMessages();
                CloseStatusViewsForClosedSession();
                CloseHelpAbout();
                // Passing false for both flags treats this as neither an outside close nor a
                // log-off; the forced flag around it removes the "Exit?" prompt.
                CloseAllWindows(false, false);
                _forceNoMessageClose = false;

                _currentControl = null; // we just closed everything, so our current screen is no longer visible and must be reloaded
                MoveToBackstageOnlyMode();
            } else {
                // For example, 45 becomes "Updating Software (45%)" on the already visible wait
                // form.
                string message = string.Format("Updating Software ({0}%)", percentageComplete);
                _waitSplashScreenManager.SetWaitFormDescription(message);
            }
        }

        /// <summary>
        /// DialogResult is reset to None before closing, so no message box reports a choice the
        /// user never made.
        /// </summary>
        private void CloseAllMessages() {
            foreach (SnMessageForm form in Application.OpenForms.OfType<SnMessageForm>()) {
                form.DialogResult = DialogResult.None;
                form.Close();
            }
        }

        /// <summary>
        /// Undoes the update UI set up by ProcessUpdatingSoftwareStatus: flags cleared, indicator
        /// hidden and screen unlocked.
        /// </summary>
        private void CleanupSoftwareUpdateProgress() {
            _softwareUpdateInProgress = false;
            HubClientManager.Instance.SuppressReconnectingMessage = false;

            IWaitService waitService = this;
            waitService.HideIndicator();
            waitService.UnlockScreen();
        }

        /// <summary>
        ///     Finishes dfu application after update is finished.
        /// </summary>
        private void SoftwareUpdateFinalization() {
            // Marshals to the UI thread, releases the update UI and hub events, shows the final
            // update message, and then force-closes the application without the exit prompt.
            if (InvokeRequired) {
                Invoke(new MethodInvoker(SoftwareUpdateFinalization));
                return;
            }

            _softwareUpdateInProgress = false;

            SetupHubClientManagerEvents(false);

            IWaitService waitService = this;
            waitService.HideIndicator();
            waitService.UnlockScreen();

            ISoftwareMessageService sms = ServiceContainer.Default.GetRequiredService<ISoftwareMessageService>();
            sms.UpdateSoftwareDeviceUpdateFinalization(this);

            ((IMainFormService)this).ExitApplication(true);
        }


        /// <summary>
        /// Refresh paints the form before the session swap, which may block on the hub connection.
        /// Callback clients are registered only after the session is in place.
        /// </summary>
        private void OnLoadSetSession(IncuCyteSession session) {
            Refresh();
            CurrentSession = session;
            SetupCallbackClients();
        }


        /// <summary>
        /// Shows the connection dialog modally; the local function captures the view model when the
        /// windowing service creates it. Only an OK result assigns its session, so cancelling
        /// leaves the form in backstage-only mode with no session.
        /// </summary>
        private void OpenSession() {
            ConnectViewModel viewModel = null;

            void aap(ConnectViewModel vm) {
                viewModel = vm;
                bool defaultToSingleThreadedArchiveDemoAnalysis =
                    IcUtil.GetSingleThreadedArchiveDemoAnalysis();
                viewModel.Initialize(GuiContext.UserPrefs, false, defaultToSingleThreadedArchiveDemoAnalysis, null);
            }

            IWindowingService wms = ServiceContainer.Default.GetRequiredService<IWindowingService>();
            MessageResult result =
                wms.ShowDialog<ConnectViewModel>(this, "Main.Connect",
                    "Open Connection",
                    null, null, aap
                );
            if (result == MessageResult.OK)
                CurrentSession = viewModel.Session;
        }


        /// <summary>
        /// Resets the user preferences.
        /// </summary>
        public void ResetUserPrefs() {
            _viewSearchView?.ViewModel.ResetUserPrefs();
            _manageViewControl?.ResetUserPrefs();
            _archivesMainView?.ResetUserPrefs();
        }


        /// <summary>
        /// All changes run between BeginUpdate and EndUpdate, so the layout is recalculated once.
        /// Views built on demand are removed from the panel and destroyed, while the device, manage
        /// and archive views from InitializeComponent stay in place but are hidden and have their
        /// contexts cleared.
        /// </summary>
        private void ResetForNoSession() {
            _layoutControl.BeginUpdate();

            _backstageCloseButton = null;
            _backstageCloseControl = null;
            _backstageCloseViewModel = null;

            /* Remove everything from navigation and only show the close button */
            _contentPanelControl.Controls.Remove(_viewSearchView);
            _contentPanelControl.Controls.Remove(_scheduleView);
            _contentPanelControl.Controls.Remove(_startupView);
            _contentPanelControl.Controls.Remove(_statusView);
            _devicePanelControl.Visible = _manageViewControl.Visible = _archivesMainView.Visible = false;
            _scheduleLayoutControlItem.SetVisible(false);

            _viewLayoutControlItem.SetVisible(false);
            _manageLayoutControlItem.SetVisible(false);
            _deviceLayoutControlItem.SetVisible(false);
            _archiveLayoutControlItem.SetVisible(false);
            _statusLayoutControlItem.SetVisible(false);
            _deviceStatusLayoutControlItem.SetVisible(false);

            // Clearing the current view model here means no unsaved-changes check can reach a
            // destroyed view.
            _currentViewModel = null;

            _startupView?.ViewModel?.Destroy();
            _startupView = null;
            _viewSearchView?.ViewModel?.Destroy();
            _viewSearchView = null;
            _scheduleView?.ViewModel?.Destroy();
            _scheduleView = null;
            _statusView?.ViewModel?.Destroy();
            _statusView = null;

            _archivesMainView?.ClearContext(true);
            _manageViewControl?.ClearContext();

            _layoutControl.EndUpdate();

            SetApplicationText();
        }

        /// <summary>
        /// The title becomes "&lt;session description&gt; - &lt;model friendly name&gt;", with " -
        /// &lt;cube name&gt;" appended when the model asks for it, or the fixed default title with
        /// no session. It is invoked onto the UI thread because status polls call it from
        /// background threads.
        /// </summary>
        private void SetApplicationText() {
            void aap() {
                if (CurrentSession != null) {
                    IcModel model = CurrentSession.Apis()?.MainFormApi()?.GetIcModel();
                    Text = CurrentSession.Description + " - " + model.FriendlyName;

                    if (CurrentSession.Apis().MainFormApi().GetIcModel().ShowCubeNameInGuiWindowTitle) {
                        string cubeName = CurrentSession.Apis()?.ConnectionActionsApi()?.DeviceStatusApi()
                            ?.CurrentScheduleOpticsConfig()?.Cube.Name;
                        Text = Text + " - " + cubeName;
                    }
                } else {
                    Text = "IncuCyte";
                }
            }

            if (InvokeRequired)
                Invoke(new Action(aap));
            else
                aap();
        }

        /// <summary>
        /// Called after a license change; cached cubes and objectives are dropped so the device and
        /// schedule views re-read what the new edition offers.
        /// </summary>
        private void HandleEditionChanged() {
            SetApplicationText();
            CurrentSession.Apis().DeviceApi().ClearCachedCubesAndObjectives();
            _deviceTabControl?.HandleEditionChanged();
            _scheduleView?.ViewModel?.HandleEditionChanged();
        }

        /// <summary>
        /// Registers at most once, and only in zoom console mode, under this machine's name and the
        /// per-form _clientGuid so the same client mapping is reused; the registration joins the
        /// keep-alive list when it supports it.
        /// </summary>
        private void SetupCallbackClients() {
            if (_deviceCallback == null) {
                if (IncuCyteZoomConsoleMode.IsZoomConsoleMode) {
                    _deviceCallback = IncuCyteDeviceClient.RegisterPowerDownCallbackClient(Environment.MachineName,
                        _clientGuid, IncuCyteZoomConsoleMode_ShutdownRestartRequested);

                    if (_deviceCallback is IKeepAlive ka) {
                        _keepAlives.Add(ka);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel is requested if there is an ongoing transation and the user says no to forcing changse.
        /// </summary>
        /// <returns></returns>
        public bool CancelMessagedIfUnsavedChanges() {
            bool isCancelRequested = false;
            if (!(_scheduleView?.ViewModel?.IgnoreUnsavedChangesOnClose ?? false) && (_scheduleView?.ViewModel?.IsScheduleDirty ?? false)) {
                IScheduleMessageService messageService =
                    ServiceContainer.Default.GetRequiredService<IScheduleMessageService>();
                isCancelRequested = !messageService.UpcomingScansConfirmChangesWillBeLostOnConnectionChange(this);
            }

            return isCancelRequested;
        }

        /// <summary>
        /// Takes the registration out of the keep-alive list before disposing it, so
        /// KeepConnectionsAlive cannot reach a disposed client.
        /// </summary>
        private void DisposeCallbackClients() {
            if (_deviceCallback != null) {
                _keepAlives.Remove(_deviceCallback as IKeepAlive);
                _deviceCallback.Dispose();
                _deviceCallback = null;
            }
        }

        /// <summary>
        /// Lets the status service react to the closed session and closes the device status window
        /// by its stored id.
        /// </summary>
        private void CloseStatusViewsForClosedSession() {
            ServiceContainer.Default.GetRequiredService<IStatusService>().HandleSessionClosed();
            ServiceContainer.Default.GetRequiredService<IWindowingService>().Close(_deviceStatusViewId);
        }

        public void OpenArchive(IncuCyteArchive archive) {
            CurrentSession = archive;
        }

        public bool ViewCompletedScansDateTreeHasAnyScans() {
            return true;
        }

        #region " Layout helpers "

        /// <summary>
        /// The dissolve covers the whole layout control, so navigation visibility changes and the
        /// content swap made inside startupWork animate as one step.
        /// </summary>
        private void PerformStartupTransition(Action startupWork) {
            _startupTransitionManager.StartTransition(_layoutControl);

            startupWork?.Invoke();

            _startupTransitionManager.EndTransition();
        }

        /// <summary>
        /// Awaits the work before ending the transition, so the animation finishes on the fully
        /// built view.
        /// </summary>
        private async Task PerformStartupTransitionAsync(Func<Task> startupWork) {
            _startupTransitionManager.StartTransition(_layoutControl);

            await startupWork?.Invoke();

            _startupTransitionManager.EndTransition();
        }


        /// <summary>
        /// Animates the backstage covering the content from the top, unless a startup transition is
        /// already running, in which case the change is applied without a nested animation.
        /// </summary>
        private void PerformBackstageTransition(Action a) {
            if (_startupTransitionManager.IsTransition == false) {
                _openBackstageTransitionManager.StartTransition(_contentPanelControl);

                a?.Invoke();

                _openBackstageTransitionManager.EndTransition();
            }
            else
                a?.Invoke(); // non-animatable transition
        }

        /// <summary>
        /// Runs the change inside the chosen transition, or directly during a startup transition.
        /// Afterwards the remembered backstage view is forgotten, because reaching any view through
        /// here means the backstage is no longer open.
        /// </summary>
        private void PerformViewTransition(Action a, bool forward) {
            TransitionManager transitionManager = DetermineTransition(forward);

            if (_startupTransitionManager.IsTransition == false) {
                transitionManager.StartTransition(_contentPanelControl);

                a?.Invoke();

                transitionManager.EndTransition();
            }
            else
                a?.Invoke(); // non-animatable transition

            _backstageCloseControl = null;
            _backstageCloseViewModel = null;
        }

        private async Task PerformViewTransitionAsync(Func<Task> f, bool forward) {
            TransitionManager transitionManager = DetermineTransition(forward);

            if (_startupTransitionManager.IsTransition == false) {
                transitionManager.StartTransition(_contentPanelControl);

                await f?.Invoke();

                transitionManager.EndTransition();
            }
            else
                await f?.Invoke(); // non-animatable transition

            _backstageCloseControl = null;
            _backstageCloseViewModel = null;
        }

        /// <summary>
        /// Leaving the backstage always uses the close-backstage cover from the bottom. Otherwise
        /// forward slides in from the right and backward uses the slide-fade default; switching
        /// from schedule to view passes forward, for example.
        /// </summary>
        private TransitionManager DetermineTransition(bool forward) {
            return _backstageView != null && _currentControl == _backstageView
                ? _closeBackstageTransitionManager
                : (forward ? _forwardTransitionManager : _backwardTransitionManager);
        }

        #endregion

        #region " Backstage "

        private void OnBackstageSelected( object sender, EventArgs e ) {
            BackstageViewSelected();
        }


        /// <summary>
        /// Clicking the backstage button while it is open closes it again. The navigation update
        /// passes false, so _backstageCloseButton keeps the button of the view being covered.
        /// </summary>
        private void BackstageViewSelected() {
            if ( _currentControl != null && _currentControl == _backstageView ) {
                CloseBackstage();
                return;
            }

            UpdateNavigationSelection( _backstageSimpleButton, false );
            PerformBackstageTransition( () => {
                _manageViewControl.HideColumnChooser();
                _archivesMainView.HideColumnChooser();

                BringToFront(BackstageView );
                BackstageView.Focus();
            } );

            // BringToFront does not change _currentControl, so these still hold the covered view
            // and its view model when they are saved.
            _backstageCloseControl = _currentControl;
            _backstageCloseViewModel = _currentViewModel;

            _currentControl = BackstageView;
            _currentViewModel = null;
        }

        /// <summary>
        /// Created once and kept hidden in the content panel until selected; debug features are
        /// offered only when developer behaviour is on.
        /// </summary>
        private IcControlViewBase<BackstageViewModel> BackstageView {
            get {
                if ( _backstageView == null ) {
                    _backstageView = ViewFactory.Instance.CreateControl<BackstageViewModel>("Main.Backstage");
                    _backstageView.ViewModel.Initialize();
                    _backstageView.ViewModel.IsDebugAvailable = SnDev.DoDeveloperBehavior();
                    _backstageView.Dock = DockStyle.Fill;
                    _backstageView.Visible = false;
                    _contentPanelControl.Controls.Add( _backstageView );
                }

                return _backstageView;
            }
        }

        #endregion

        #region " View scans views "

        /// <summary>
        /// Reselecting the shown view does nothing. The slide counts as forward only when coming
        /// from the schedule, and the latest scan data is fetched each time the view is shown.
        /// </summary>
        private void ViewScansViewSelected() {
            if ( _currentControl != null && _currentControl == _viewSearchView )
                return;

            UpdateNavigationSelection( _viewSimpleButton );
            PerformViewTransition( () => {
                _manageViewControl.HideColumnChooser();
                _archivesMainView.HideColumnChooser();

                ViewSearchView.ViewModel.RetrieveLatestScanData();
                this.BringToFront( ViewSearchView );
                ViewSearchView.Focus();
            }, _currentControl == _scheduleView );

            Select(); // remove focus from editor cells which could be grabbing shortcuts
            Focus();

            _currentControl = ViewSearchView;
            _currentViewModel = ViewSearchView.ViewModel;
        }

        /// <summary>
        /// On first use the APIs come from the current session through null checks, so with no
        /// session the view model is initialized with null APIs.
        /// </summary>
        private IcControlViewBase<ViewSearchViewModel> ViewSearchView {
            get {
                if ( _viewSearchView == null ) {
                    ((IWaitService)this).ShowIndicator("Retrieving latest scans...");
                    _viewSearchView = ViewFactory.Instance.CreateControl<ViewSearchViewModel>("Search.ViewSearch");

                    IViewSearchApi viewSearchApi = CurrentSession?.Apis()?.ViewSearchApi();
                    ISearchViewControlApi searchViewControlApi = viewSearchApi?.SearchMainViewApi();
                    IPlateMapServices plateMapServices = viewSearchApi?.PlateMapServices();
                    IDeepViewDemoApi viewDemoApi = viewSearchApi?.DeepViewDemoApi();
                    IDeviceStatusApi deviceStatusApi = CurrentSession?.Apis()?.StatusApi().DeviceStatusApi();

                    _viewSearchView.ViewModel.Initialize(searchViewControlApi, plateMapServices, viewDemoApi, deviceStatusApi);

                    _viewSearchView.Dock = DockStyle.Fill;
                    _viewSearchView.Visible = false;
                    _contentPanelControl.Controls.Add( _viewSearchView );
                }

                return _viewSearchView;
            }
        }

        #endregion

        #region " Manage views "

        /// <summary>
        /// When returning from the backstage the manage context is not reloaded, so what was on
        /// screen behind the backstage is kept; otherwise it is reloaded from the session. The
        /// slide counts as forward when coming from the view or schedule screens.
        /// </summary>
        private void ManageViewSelected() {
            if ( _currentControl != null && _currentControl == _manageViewControl )
                return;

            var closingBackstage = _backstageView != null && _currentControl == _backstageView;
            UpdateNavigationSelection( _manageSimpleButton );
            PerformViewTransition( () => {
                _archivesMainView.HideColumnChooser();

                BringToFront( _manageViewControl );
                if ( !closingBackstage ) {
                    _manageViewControl.LoadContext( CurrentSession.Apis().SearchMainViewApi() );
                }

                _manageViewControl.Focus();
            }, _currentControl == _viewSearchView || _currentControl == _scheduleView );

            _currentControl = _manageViewControl;
            _currentViewModel = _manageViewControl.CurrentViewModel;
        }

        #endregion

        #region " Schedule views "

        /// <summary>
        /// The schedule is refreshed unless an existing schedule view is being uncovered from the
        /// backstage. The slide is always backward, and the refresh is awaited before the view is
        /// shown.
        /// </summary>
        private async Task ScheduleScansViewSelected() {
            if (_currentControl != null && _currentControl == _scheduleView) {
                return;
            }

            var closingBackstage = _backstageView != null && _currentControl == _backstageView;
            UpdateNavigationSelection(_scheduleSimpleButton);
            await PerformViewTransitionAsync(async () => {
                _manageViewControl.HideColumnChooser();
                _archivesMainView.HideColumnChooser();

                if (_scheduleView == null || !closingBackstage) {
                    await ScheduleView.ViewModel.PerformScheduleRefresh(true);
                }

                BringToFront(ScheduleView);
                ScheduleView.Focus();
            }, false );

            _currentControl = ScheduleView;
            _currentViewModel = ScheduleView.ViewModel;
        }

        /// <summary>
        /// True only when the PowerUserMode setting holds exactly the value compared here; the
        /// result is handed to the status view when it is created.
        /// </summary>
        public static bool IsPowerUser => IncuCyte.Win.Properties.Settings.Default.PowerUserMode == -3;

        /// <summary>
        /// Returns null when the session yields no upcoming-scans API. The view is seeded with the
        /// device time from the latest successful poll.
        /// </summary>
        private IcControlViewBase<ScheduleViewModel> ScheduleView {
            get {
                if ( _scheduleView == null ) {
                    ((IWaitService)this).ShowIndicator("Refreshing schedule...");
                    _scheduleView = ViewFactory.Instance.CreateControl<ScheduleViewModel>("Scheduling.Schedule");

                    IUpcomingScansControlApi api = CurrentSession?.Apis()?.UpcomingScansControlApi();
                    if (api == null) {
                        return null;
                    }

                    _scheduleView.ViewModel.Initialize(api, _statusDateTime);

                    _scheduleView.Dock = DockStyle.Fill;
                    _scheduleView.Visible = false;
                    _contentPanelControl.Controls.Add(_scheduleView);
                }

                return _scheduleView;
            }
        }

        #endregion

        #region " Archives views "

        /// <summary>
        /// The archive context is reloaded from the session on every selection. The slide counts as
        /// forward unless coming from the status view.
        /// </summary>
        private void ArchivesViewSelected() {
            if (_currentControl != null && _currentControl == _archivesMainView) {
                return;
            }

            UpdateNavigationSelection(_archiveSimpleButton);
            PerformViewTransition(() => {
                _manageViewControl.HideColumnChooser();

                BringToFront(_archivesMainView);

                var api = CurrentSession?.Apis().ArchivesMainViewApi();
                _archivesMainView.LoadContext(api);
                _archivesMainView.Dock = DockStyle.Fill;

                _archivesMainView.Focus();
            }, !(_currentControl == _statusView));

            _currentControl = _archivesMainView;
            _currentViewModel = null;
        }

        #endregion

        #region " Device views "

        /// <summary>
        /// Reloads the device tab context from the session each time; the slide counts as forward
        /// when coming from the view, manage or schedule screens.
        /// </summary>
        private void DeviceViewSelected() {
            if (_currentControl != null && _currentControl == _devicePanelControl) {
                return;
            }

            UpdateNavigationSelection(_deviceSimpleButton);
            PerformViewTransition(() => {
                _manageViewControl.HideColumnChooser();
                _archivesMainView.HideColumnChooser();

                BringToFront(_devicePanelControl);

                _deviceTabControl.LoadContext(CurrentSession.Apis().DeviceApi());

                _devicePanelControl.Focus();
            }, 
                _currentControl == _viewSearchView
                || _currentControl == _manageViewControl
                || _currentControl == _scheduleView);

            _currentControl = _devicePanelControl;
            _currentViewModel = null;
        }

        #endregion

        #region " Status views "

        /// <summary>
        /// The refresh depends on the status view's current mode. Current status fetches a fresh
        /// result under a wait indicator, and that result is null when another fetch is running or
        /// the fetch fails. Logs are reloaded and scan history refreshed. The slide is always
        /// forward.
        /// </summary>
        private async Task StatusViewSelected() {
            if (_currentControl != null && _currentControl == _statusView) {
                return;
            }

            UpdateNavigationSelection(_statusSimpleButton);
            await PerformViewTransitionAsync(async () => {
                _manageViewControl.HideColumnChooser();
                _archivesMainView.HideColumnChooser();

                var mode = StatusView.ViewModel.Mode;
                if (StatusView.ViewModel.Mode == StatusMode.CurrentStatus) {
                    ((IWaitService)this).ShowIndicator("Loading device status...");

                    DeviceStatusResult result = await GetDeviceStatus();

                    StatusView.ViewModel.CurrentStatusViewModel.UpdateStatus(result);
                } else if (StatusView.ViewModel.Mode == StatusMode.Logs) {
                    StatusView.ViewModel.LogsViewModel.ReloadLogs();
                } else if (StatusView.ViewModel.Mode == StatusMode.ScanHistory) {
                    StatusView.ViewModel.ScanHistoryViewModel.RefreshScans();
                }

                BringToFront(StatusView);

                // Turns the status view's controls on when it is shown; OnSelectedViewChanging
                // turns them off when navigating away from it.
                StatusView.ViewModel.UpdateControlVisible(true);
                ((IWaitService)this).HideIndicator();

                StatusView.Focus();
            }, true);

            _currentControl = StatusView;
            _currentViewModel = StatusView.ViewModel;
        }

        /// <summary>
        /// Built on first use from the session's status API, the session's user preferences and the
        /// power-user flag, with a wait indicator raised while loading.
        /// </summary>
        private IcControlViewBase<StatusViewModel> StatusView {
            get {
                if ( _statusView == null ) {
                    ((IWaitService)this).ShowIndicator("Loading device status...");
                    _statusView = ViewFactory.Instance.CreateControl<StatusViewModel>("Status.Status");
                    var api = CurrentSession?.Apis()?.StatusApi();
                    _statusView.ViewModel.Initialize(api, CurrentSession?.UserPrefs, IsPowerUser);
                    _statusView.Dock = DockStyle.Fill;
                    _statusView.Visible = false;
                    _contentPanelControl.Controls.Add( _statusView );
                }

                return _statusView;
            }
        }

        #endregion

        /// <summary>
        /// Clicking the button of the view under the backstage skips every check. Otherwise the
        /// backstage is closed when its covered view has unsaved changes, the current view may
        /// handle its own unsaved changes with Cancel set from the outcome, and the status view's
        /// controls are turned off when leaving it.
        /// </summary>
        private async void OnSelectedViewChanging( object sender, CancelEventArgs e ) {
            if ( _backstageCloseViewModel != null && sender == _backstageCloseButton )
                return;

            if ( _backstageCloseViewModel?.HasUnsavedChanges() ?? false )
                CloseBackstage();

            if ( _currentViewModel?.HasUnsavedChanges() ?? false )
                e.Cancel = !await _currentViewModel.HandleUnsavedChanges(true);

            if ( _currentViewModel != null && _statusView != null && _currentViewModel == _statusView.ViewModel )
                _statusView.ViewModel.UpdateControlVisible( false );
        }

        /// <summary>
        /// The backstage passes false so its own button is never remembered as the view to return
        /// to.
        /// </summary>
        private void UpdateNavigationSelection( SnSelectableUltraFlatButton selected, bool updateBackstageCloseButton = true ) {
            if ( updateBackstageCloseButton )
                _backstageCloseButton = selected;

            selected.Selected = true;

            // The remaining six buttons are deselected, so only the chosen one appears active.
            _navigationButtons.Except( new[] { selected } ).ForEach( b => b.Selected = false );
        }

        private void OnViewSelected( object sender, EventArgs e ) {
            ViewScansViewSelected();
        }

        private void OnManageSelected( object sender, EventArgs e ) {
            ManageViewSelected();
        }

        private async void OnScheduleSelected( object sender, EventArgs e ) {
            await ScheduleScansViewSelected();
        }

        private void OnArchiveSelected( object sender, EventArgs e ) {
            ArchivesViewSelected();
        }

        private void OnDeviceSelected( object sender, EventArgs e ) {
            DeviceViewSelected();
        }

        private async void OnStatusSelected( object sender, EventArgs e ) {
            await StatusViewSelected();
        }

        /// <summary>
        /// The manage control can switch its inner view model; this keeps _currentViewModel
        /// pointing at it for unsaved-changes checks.
        /// </summary>
        private void OnCurrentViewModelChanged( object sender, EventArgs e ) {
            if ( sender == _manageViewControl )
                _currentViewModel = _manageViewControl.CurrentViewModel;
        }

        /// <summary>
        /// Polls status again at once and reapplies edition-dependent state, since licenses can
        /// change what the device and schedule views offer.
        /// </summary>
        public void LicensesUpdated() {
            RefreshDeviceStatus();
            HandleEditionChanged();
        }

        public void OpticsConfigurationUpdated() {
            RefreshDeviceStatus();
        }

        /// <summary>
        /// Broadcasts the latest device time to any registered recipients; called after every
        /// applied status update.
        /// </summary>
        public void UpdateTimeline() {
            Messenger.Default.Send(_statusDateTime, MessageIdentifiers.DeviceTimeUpdate);
        }

        /// <summary>
        /// The form is disabled only while the browser is built. Show is non-modal, so the form is
        /// enabled again as soon as the browser appears. With no session nothing opens.
        /// </summary>
        public void ShowSupportedVessels() {
            using (new ControlDisableEnabler(this)) {
                if (CurrentSession == null) {
                    return;
                }

                VesselTypeBrowserGridForm vesselTypeBrowserForm = new VesselTypeBrowserGridForm(this.GetCorrectedSize(), null);

                var api = CurrentSession.Apis().MainFormApi().ViewSupportedVesselTypesApi();
                vesselTypeBrowserForm.LoadContext(api);
                vesselTypeBrowserForm.Show();
            }
        }

        /// <summary>
        /// The callback arrives on a callback-client thread. A new thread performs the blocking
        /// Invoke, so the callback returns at once while the notice is shown on the UI thread.
        /// </summary>
        private void IncuCyteZoomConsoleMode_ShutdownRestartRequested(PowerDownRequest powerDownRequest) {
            void notifyPowerDown() {
                var messageService = ServiceContainer.Default.GetRequiredService<IManagementMessageService>();
                messageService.ZoomConsoleModePowerDownNotify(this, powerDownRequest);
            }

            var thread = new Thread(() => Invoke(new Action(notifyPowerDown)));
            thread.Start();
        }

        /// <summary>
        /// Each keep-alive call is tried on its own and failures are only traced, so one broken
        /// connection does not stop the rest.
        /// </summary>
        public void KeepConnectionsAlive() {
            _keepAlives.ForEachNonNull( ka => {
                try {
                    ka.KeepAlive();
                } catch ( Exception e ) {
                    SnTrace.WriteLine( e );
                }
            } );
        }

        #region " Device status "

        /// <summary>
        /// Guards creating and disposing the status timer; RefreshDeviceStatus holds it while
        /// calling StopDeviceStatus, which takes it again on the same thread.
        /// </summary>
        private object DeviceStatusLock {
            set; get;
        }

        /// <summary>
        /// The last device status result received and processed.  If this is null
        /// it may be more correct to get a new value from the device.
        /// </summary>
        DeviceStatusResult _latestDeviceStatusResult = null;

        /// <summary>
        /// Stops the timer, then disposes and clears it, under the lock. Callers keep a session
        /// assigned here, since the first line reads from it.
        /// </summary>
        private void StopDeviceStatus() {
            User currentUser = CurrentSession.Apis().ContextMenuApi().CurrentUser();
            lock ( DeviceStatusLock ) {
                if ( _statusTimer != null ) {
                    _statusTimer.Change( Timeout.Infinite, Timeout.Infinite );
                    _statusTimer.Dispose();
                    _statusTimer = null;
                }
            }
        }

        /// <summary>
        /// Always stops any running timer first. Polling then restarts only with no update in
        /// progress and a session type that uses device status, and the new timer ends up firing
        /// immediately and then every IntervalMilliseconds.
        /// </summary>
        public void RefreshDeviceStatus() {
            lock ( DeviceStatusLock ) {
                StopDeviceStatus();

                if ( _softwareUpdateInProgress )
                    return;

                if ( CurrentSession?.SessionType.UsesDeviceStatus != true )
                    return;

                var timerCallback = new TimerCallback( StatusTimer_Tick );
                _statusTimer = new System.Threading.Timer( timerCallback, null, 0, IntervalMilliseconds );
                _statusTimer.Change( Timeout.Infinite, Timeout.Infinite );
                _statusTimer.Change( 0, IntervalMilliseconds );
            }
        }

        private System.Threading.Timer _statusTimer;
        /// <summary>
        /// 20,000 ms between polls normally; backoff keeps the interval below the 3,000,000 ms
        /// limit.
        /// </summary>
        private const int StartingIntervalMilliseconds = 20000; // twenty seconds
        private const int MaxIntervalMilliseconds = 3000000; // fifty minutes

        /// <summary>
        /// Changing the value reschedules a running timer with it as both due time and period, so
        /// the next tick is a full new interval away.
        /// </summary>
        private int IntervalMilliseconds {
            get { return _interval; }
            set {
                _interval = value;

                if ( _statusTimer != null ) {
                    _statusTimer.Change( value, value );
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It is skipped when the form is disposed, a fetch is still
        /// busy or developer suppression is on. The continuation is stored in _statusPoll so
        /// HostClosed can wait for it.
        /// </summary>
        private void StatusTimer_Tick( object stateX ) {

            if ( IsDisposed || GetDeviceStatusBusy.IsBusy || IncuCyteClientDev.ShouldSuppressDeviceStatus ) {
                return;
            }

            CheckKeepAliveStatus();
            _statusPoll = GetDeviceStatus().ContinueWith(GetDeviceStatusCallback);
        }

        private Task _statusPoll;

        private int _callbackClientCounter;

        /// <summary>
        /// Counts ticks and calls KeepConnectionsAlive once ticks multiplied by the current
        /// interval reach 300,000 ms. At 20,000 ms that is every 15th tick; at 100,000 ms, every
        /// 3rd.
        /// </summary>
        private void CheckKeepAliveStatus() {
            _callbackClientCounter++;
            if ( 300000 <= (int)TimeSpan.FromMilliseconds( _callbackClientCounter * IntervalMilliseconds ).TotalMilliseconds ) {
                KeepConnectionsAlive(); // keep TCP connections open, especially those not inherently continuously used during normal operation
                _callbackClientCounter = 0;
            }
        }

        /// <summary>
        /// Returns null with no status API, while another fetch is busy, or after any exception.
        /// Otherwise it builds a DeviceStatusResult from the device status, optics config,
        /// workload, disk and database figures, and caches it.
        /// </summary>
        private async Task<DeviceStatusResult> GetDeviceStatus() {
            IDeviceStatusApi deviceStatusApi = CurrentSession?.Apis()?.ConnectionActionsApi()?.DeviceStatusApi();
            if (deviceStatusApi == null) {
                return null;
            }

            if (GetDeviceStatusBusy.IsBusy) {
                return null;
            }

            // Marks the fetch busy across the await, so timer ticks and forced refreshes skip
            // rather than overlap it.
            using (new BeBusy(GetDeviceStatusBusy)) {
                try {
                    DeviceStatusResult result = new DeviceStatusResult();
                    DeviceStatusUpdate deviceStatusUpdate = await deviceStatusApi.DeviceStatusUpdate();
                    DeviceStatus status = deviceStatusUpdate.DeviceStatus;

                    if (deviceStatusApi.GetIcModel().Edition.OffersSetActiveObjective) {
                        result.ActiveObjective = deviceStatusApi.CurrentScheduleOpticsConfig()
                            .Objective?.Name;
                    }

                    result.DateTime = status.DateTime;
                    result.Cube = deviceStatusUpdate.OpticsConfig.Cube.Name;
                    IDeviceTemperature temperature = status.Temperature;
                    if (temperature != null) {
                        result.DegreesCelsius = temperature.PredictedTemp;
                    }

                    // Any successful poll undoes earlier backoff and returns to the 20-second
                    // interval.
                    IntervalMilliseconds = StartingIntervalMilliseconds;

                    _statusDateTime = status.DateTime;
                    // DateTime.MinValue stands for "no next scan"; OnStatusChanged checks for it
                    // before computing a countdown.
                    result.NextScan = status.NextScanInfo != null && status.NextScanInfo.NextScan != null
                        ? status.NextScanInfo.NextScan.ToDateTime()
                        : DateTime.MinValue;
                    result.Workload = deviceStatusUpdate.Workload;
                    result.SetBy = status.NextScanInfo?.UserName;

                    if (status.NextScanInfo != null && status.NextScanInfo.LastModified != null) {
                        result.SetAt =
                            $"{status.NextScanInfo.LastModified.ToShortDateString()} {status.NextScanInfo.LastModified.ToShortTimeString()}";
                    }

                    result.Status = status.DeviceActivityDescription;
                    result.DeviceActivity = status.DeviceActivity.ToDeviceActivity();
                    result.IsAutomationModeEnabled = status.IsAutomationMode;

                    // Calibration uses the activity's colour and leaves DrawerStatus unset.
                    // Otherwise a drawer jammed while opening, verifying or resetting shows
                    // yellow, one jammed while closing shows red, and anything else uses the
                    // activity's colour.
                    if (result.DeviceActivity is CalibrationActivity) {
                        result.StatusColor = result.DeviceActivity.Color;
                    } else {
                        result.DrawerStatus = status.DrawerStatus;
                        switch (status.DrawerStatus) {
                            case DrawerStatusTypeCode.JammedWhileOpening:
                            case DrawerStatusTypeCode.Verifying:
                            case DrawerStatusTypeCode.Resetting:
                                result.StatusColor = SolletraConstants.StatusYellow;
                                break;
                            case DrawerStatusTypeCode.JammedWhileClosing:
                                result.StatusColor = SolletraConstants.StatusRed;
                                break;
                            default:
                                result.StatusColor = result.DeviceActivity.Color;
                                break;
                        }
                    }

                    // The first poll of a device only records its last scan. Afterwards any change
                    // flags a completed scan at the new time: a stored 10:00 and a reported 10:30
                    // give ScanCompleted true with ScanCompletedAt 10:30.
                    DateTime lastScan = status.LastScan != null ? status.LastScan.ToDateTime() : DateTime.MinValue;
                    result.ScanCompleted = _serverLastScanTime.ContainsKey(deviceStatusApi.DeviceDescriptor()) &&
                                           _serverLastScanTime[deviceStatusApi.DeviceDescriptor()] !=
                                           lastScan;
                    if (result.ScanCompleted)
                        result.ScanCompletedAt = lastScan;

                    _serverLastScanTime[deviceStatusApi.DeviceDescriptor()] = lastScan;

                    // Used bytes are total minus free. The free percentage is formatted with no
                    // decimals, so 99.6 becomes "100" and Avoid100 turns it into ">99". The amount
                    // shows one optional decimal followed by the describer's unit.
                    var bestBinaryUnitDescriber = new BestBinaryUnitDescriber();

                    result.TotalDiskBytes = status.DiskUsage.TotalBytes;
                    result.FreeDiskBytes = status.DiskUsage.FreeBytes;
                    result.UsedDiskBytes = result.TotalDiskBytes - result.FreeDiskBytes;
                    BestUnitDescription free = bestBinaryUnitDescriber.Describe(result.FreeDiskBytes);
                    double p = IcCalc.GetPercentFree(result.FreeDiskBytes, result.TotalDiskBytes);
                    string s = $"{p:#}";
                    result.FreeDiskSpace = $"{free.Value:#.#} {free.Unit} ({Avoid100(s)}%)";

                    {
                        // Database headroom is the configured maximum size minus current usage,
                        // described and formatted the same way as disk space.
                        long maxSize_bytes = deviceStatusApi.IncuCyteDbMaxSize_bytes();
                        long usage_bytes = status.DatabaseUsage;
                        long freeSpace_bytes = maxSize_bytes - usage_bytes;
                        BestUnitDescription freeDb = bestBinaryUnitDescriber.Describe(freeSpace_bytes);
                        double pct = IcCalc.GetPercentFree(freeSpace_bytes, maxSize_bytes);
                        string pcts = $"{pct:#}";
                        pcts = Avoid100(pcts);
                        result.FreeDbSpace = $"{freeDb.Value:#.#} {freeDb.Unit} ({pcts}%)";
                    }

                    // Cached for the device status window and cleared when the session changes.
                    _latestDeviceStatusResult = result;
                    SetApplicationText();
                    return result;
                } catch ( Exception e ) {
                    SnTrace.WriteLine( e );
                    if ( IntervalMilliseconds * 5 < MaxIntervalMilliseconds ) // prevent overflow while geting crazy fast timer interval
                        IntervalMilliseconds *= 5;

                    return null;
                }
            }
        }

        /// <summary>
        /// Keeps a rounded-up percentage from reading as completely free: only the exact text "100"
        /// is replaced.
        /// </summary>
        private string Avoid100(string s) {
            if ( s == "100" ) {
                return ">99";
            }

            return s;
        }

        /// <summary>
        /// Callback for the device status update.
        /// </summary>
        /// <param name="resultTask">The value is null if there was an error or exception.</param>
        private void GetDeviceStatusCallback(Task<DeviceStatusResult> resultTask) {
            if (IsDisposed) {
                return;
            }

            try {
                DeviceStatusResult result = resultTask.Result;
                if (result != null) {
                    ProcessDeviceStatusUpdate(result);
                }
            } catch (ObjectDisposedException e) {
                SnTrace.WriteLine(e);
            }
        }

        /// <summary>
        /// Holds the busy flag while Invoke applies the result synchronously on the UI thread, so
        /// no new fetch starts in between. An InvalidOperationException from Invoke, such as when
        /// the form has no handle, is only traced.
        /// </summary>
        private void ProcessDeviceStatusUpdate(DeviceStatusResult statusResult) {
            IDeviceStatusApi deviceStatusApi = CurrentSession?.Apis()?.ConnectionActionsApi()?.DeviceStatusApi();
            if (deviceStatusApi == null) {
                return;
            }

            try {
                using (new BeBusy(GetDeviceStatusBusy)) {
                    void aap() {
                        // The scan-completed notice is sent before the status is applied, so open
                        // views see the new scan first.
                        if (statusResult.ScanCompleted) {
                            OnScanCompleted(new DeviceConnectionScanDateTimeEventArgs(
                                deviceStatusApi.DeviceConnectionScanDateTimeEventArgsApi(),
                                new ScanDateTime(statusResult.ScanCompletedAt)));
                        }


                        UseDeviceStatus(statusResult);
                    }

                    Invoke(new MethodInvoker(aap));
                }
            } catch ( InvalidOperationException invalidOperationException ) {
                SnTrace.WriteLine( invalidOperationException );
            }
        }

        /// <summary>
        /// Passes the completed scan and the session's view API to every scrollable view; failures
        /// are traced so the status update still proceeds.
        /// </summary>
        private void OnScanCompleted( DeviceConnectionScanDateTimeEventArgs args ) {
            DateTime scanTimeOrdinal = args.ScanDateTime.ToDateTime();
            try {
                ScrollableDvControlFormControl.AllHandleScanCompleted(
                    CurrentSession.Stores().Scans().ScanUltraLight(args.ScanDateTime),
                    CurrentSession.Apis().DeepViewDemoApi()
                );
            } catch ( Exception exception ) {
                SnTrace.WriteLine( exception );
            }
        }

        private void UseDeviceStatus(DeviceStatusResult result) {
            // Inform clients at once of new status update, to save them the timer duration for their responses
            Messenger.Default.Send<DeviceStatusResult>(result, MessageIdentifiers.DeviceStatusUpdate);

            result.GetNextScanString(_statusDateTime);
            string status = result.GetStatusString(_statusDateTime);

            // Important activities get white label text; others use the inactive colour.
            SetUIDeviceStatus(result.StatusColor, status, result.DeviceActivity.IsImportant);
            // The full status view is refreshed only while it is the view on screen.
            if (_currentControl == _statusView) {
                _statusView.ViewModel.CurrentStatusViewModel.UpdateStatus(result);
            }

            OnStatusChanged(result);

            MainForm.Current?.UpdateTimeline();
            // Visible is set and an immediate repaint forced so the strip shows the new status
            // right away.
            Visible = true;
            Invalidate();
            Update();
        }

        /// <summary>
        /// The last status color used when displaying the device status.
        /// </summary>
        Color _lastStatusColor;

        /// <summary>
        /// Sets the device status UI element to show the status using the specified values.
        /// </summary>
        /// <param name="statusColor">The color to use for the device status display box.</param>
        /// <param name="status">The text of the device status to display.</param>
        /// <param name="isImportant">If true, display the device status in an important way.</param>
        private void SetUIDeviceStatus(Color statusColor, string status, bool isImportant) {
            _statusColorControl.BackColor = statusColor;
            _statusLabelControl.Text = status;
            _statusLabelControl.Appearance.ForeColor = (isImportant ? Color.White : SolletraWinConstants.InactiveTextColor);
        }

        /// <summary>
        /// Only one device status window is kept: an existing one is activated by its stored id.
        /// Otherwise a new one opens, initialized from the cached result, and its id is recorded.
        /// </summary>
        private void OnDeviceStatusCicked( object sender, EventArgs e ) {
            IWindowingService service = ServiceContainer.Default.GetRequiredService<IWindowingService>();
            if (service.Activate(_deviceStatusViewId)) {
                return;
            }

            void aap(DeviceStatusViewModel vm) {
                IStatusApi api = CurrentSession.Apis().StatusApi();
                vm.Initialize(api, _latestDeviceStatusResult);
                _deviceStatusViewId = vm.UniqueId;
            }

            service.Show<DeviceStatusViewModel>(this,
                "Main.DeviceStatus",
                "Device Status - " + CurrentSession.Description,
                null, null, aap);
        }

        /// <summary>
        /// The current label colour is remembered before highlighting, so leaving restores whatever
        /// the status last set.
        /// </summary>
        private void OnDeviceStatusMouseHover(object sender, EventArgs e) {
            _lastStatusColor = _statusLabelControl.Appearance.ForeColor;
            _statusLabelControl.Appearance.ForeColor = SolletraWinConstants.ActiveColor;
        }

        private void OnDeviceStatusMouseLeave(object sender, EventArgs e) {
            _statusLabelControl.Appearance.ForeColor = _lastStatusColor;
        }

        /// <summary>
        /// Any status other than "Ready To Scan" or "N/A" is passed through. Otherwise a known next
        /// scan with vessels in the upcoming scan becomes a countdown from device time, for example
        /// 14:00:40 minus 13:00:00 plus 30 seconds gives 1:01:10. Without vessels the text is
        /// "Ready To Scan", and with no next-scan text it is empty.
        /// </summary>
        private void OnStatusChanged( DeviceStatusResult result ) {
            if ( result.Status != "Ready To Scan" && result.Status != "N/A" )
                OnStatusChanged( new StatusUpdatedEventArgs( string.Empty, result.Status, true, result.Workload, result.ScanCompleted, result.DeviceActivity ) );
            else if ( DeviceStatusResult.BuildNextScanString( result.NextScan, result.SetBy ) != "N/A" ) {
                if ( result.NextScan != DateTime.MinValue && result.Workload.Repeating.UpcomingScan.GetVessels().Any() ) {
                    TimeSpan daysFromNow = result.NextScan - _statusDateTime;
                    daysFromNow = daysFromNow.Add( TimeSpan.FromSeconds( 30 ) ); // round to nearest minute rather than truncating
                    while ( daysFromNow < TimeSpan.Zero ) // should not be necessary as system controls modulo within times now
                        daysFromNow = daysFromNow.Add( TimeSpan.FromDays( 1 ) ); // this deals with not advancing time per day correctly
                    OnStatusChanged( new StatusUpdatedEventArgs( string.Empty, string.Format( "Next Scan: {0} ({1})", DeviceStatusResult.BuildNextScanString( daysFromNow ), DeviceStatusResult.BuildNextScanString( result.NextScan, result.SetBy ) ), false, result.Workload, result.ScanCompleted, result.DeviceActivity ) );
                }
                else
                    OnStatusChanged( new StatusUpdatedEventArgs( string.Empty, "Ready To Scan", false, result.Workload, result.ScanCompleted, result.DeviceActivity ) );
            }
            else
                OnStatusChanged( new StatusUpdatedEventArgs( string.Empty, string.Empty, false, result.Workload, result.ScanCompleted, result.DeviceActivity ) );
        }

        /// <summary>
        /// Records the workload, completion flag and activity, and asks the schedule view to
        /// refresh only while it is the one on screen.
        /// </summary>
        private void OnStatusChanged( StatusUpdatedEventArgs e ) {
            _lastUsMgrScanCompleted.SetState( e.UpcomingScanWorkload, e.ScanCompleted, e.DeviceActivity );
            if ( _currentControl == _scheduleView )
                _scheduleView.ViewModel.TryRefreshSchedule();
        }

        #endregion

        /// <summary>
        /// Does nothing without a session. Device and demo sessions get the startup chooser, except
        /// guests, archive sessions go straight to the view screen, and any other session type
        /// throws.
        /// </summary>
        private void ChooseStartupTask() {
            if ( CurrentSession == null )
                return;

            SetApplicationText();

            if (CurrentSession.SessionType.IsDevice || CurrentSession.SessionType.IsDemo) {
                // Guests skip the startup screen and go straight to the View screen. Other
                // users on device or demo sessions get the startup chooser.
                if (CurrentSession.Stores().Users().Current.PermissionLevel.TypeCode ==
                    UserPermissionLevelTypeCode.Guest) {
                    SelectStartupTask(StartupModule.View);
                } else
                    PerformStartupTransition(ShowStartupView);
            }
            else if(CurrentSession.SessionType.IsArchive) {
                PerformStartupTransition(SelectArchiveStartupTask);
            } else
                throw new UnexpectedCaseException("The only known session types are {Device, Archive, Demo}.");
        }

        /// <summary>
        /// Hides the navigation and fills the content panel with the startup chooser, which calls
        /// SelectStartupTask with the module the user picks.
        /// </summary>
        private void ShowStartupView() {
            _navigationLayoutControlGroup.SetVisible(false);

            _startupView = ViewFactory.Instance.CreateControl<StartupViewModel>("Main.Splash");
            _startupView.Dock = DockStyle.Fill;
            _startupView.ViewModel.Initialize(SelectStartupTask, CurrentSession.Stores().Users().Current.PermissionLevel,
                CanScheduleScans);
            _contentPanelControl.Controls.Add(_startupView);
            _startupView.BringToFront();

            _currentControl = _startupView;

            SnDev.Developers.Bramevan.DoQuickCmd(() => _startupView.ViewModel.Schedule(), false);
        }

        /// <summary>
        /// Reveals the navigation with permission-based buttons, always hiding Archive because the
        /// session is itself an archive, and opens the view screen.
        /// </summary>
        private void SelectArchiveStartupTask() {
            _navigationLayoutControlGroup.SetVisible(true);
            _viewLayoutControlItem.SetVisible(CanView);
            _scheduleLayoutControlItem.SetVisible(CanScheduleScans);
            _deviceLayoutControlItem.SetVisible(CanDevice);
            _archiveLayoutControlItem.SetVisible(false);
            _manageLayoutControlItem.SetVisible(CanManage);
            _statusLayoutControlItem.SetVisible(CanStatus);
            _deviceStatusLayoutControlItem.SetVisible(CanDeviceStatus);

            ViewScansViewSelected();
        }

        /// <summary>
        /// Called from the startup chooser or for guests. Buttons are shown by permission, with
        /// Archive always available, the chooser is removed, and the selection cleared before
        /// dispatching; an unrecognised module falls back to the view screen.
        /// </summary>
        private async void SelectStartupTask( StartupModule startupTask ) {
            await PerformStartupTransitionAsync(async () => {
                _navigationLayoutControlGroup.SetVisible(true);
                _viewLayoutControlItem.SetVisible(CanView);
                _scheduleLayoutControlItem.SetVisible(CanScheduleScans);
                _deviceLayoutControlItem.SetVisible(CanDevice);
                _manageLayoutControlItem.SetVisible(CanManage);
                _archiveLayoutControlItem.SetVisible(true);
                _statusLayoutControlItem.SetVisible(CanStatus);
                _deviceStatusLayoutControlItem.SetVisible(CanDeviceStatus);

                if ( _startupView != null ) {
                    _contentPanelControl.Controls.Remove( _startupView );
                    _startupView = null;
                }

                _navigationButtons.ForEach( b => b.Selected = false );

                switch ( startupTask ) {
                    case StartupModule.View:
                        ViewScansViewSelected();
                        break;
                    case StartupModule.Manage:
                        ManageViewSelected();
                        break;
                    case StartupModule.Schedule:
                        await ScheduleScansViewSelected();
                        break;
                    case StartupModule.Archive:
                        ArchivesViewSelected();
                        break;
                    case StartupModule.Device:
                        DeviceViewSelected();
                        break;
                    case StartupModule.Status:
                        await StatusViewSelected();
                        break;
                    default:
                        ViewScansViewSelected();
                        break;
                }
            } );
        }

        private bool CanView
            => true;

        private bool CanStatus
            => CurrentSession != null;

        /// <summary>
        /// Requires a session whose type offers scheduling and a user permitted to see it. When the
        /// session type enforces licensing the licenses must also be valid; otherwise the first two
        /// checks are enough.
        /// </summary>
        private bool CanScheduleScans {
            get {
                if (CurrentSession != null && CurrentSession.SessionType.OffersScheduleScansView
                    && CurrentSession.Stores().Users().Current.PermissionLevel.GetsScheduleScansView)
                    return
                        CurrentSession.SessionType.EnforcesIsLicensingValid
                            ? CurrentSession.Stores().Licenses().IsLicensingValid
                            : true;
                else
                    return false;
            }
        }

        /// <summary>
        /// A session is needed whose type offers the device view and whose user may see any part of
        /// it.
        /// </summary>
        private bool CanDevice
            => CurrentSession != null && CurrentSession.SessionType.OffersDeviceView
                                      && CurrentSession.Stores().Users().Current.PermissionLevel.GetsAnyDeviceView;

        private bool CanManage
            => CurrentSession != null && CurrentSession.SessionType.OffersManageView
                                      && CurrentSession.Stores().Users().Current.PermissionLevel.GetsAnyManageView;

        private bool CanDeviceStatus
            => CurrentSession != null && CurrentSession.SessionType.UsesDeviceStatus;

        /// <summary>
        /// Showing the same description again, ignoring case, while the indicator is visible keeps
        /// it as is. Anything else hides the old indicator, clearing its cancel action and restore
        /// flag, before showing the new one.
        /// </summary>
        void IWaitService.ShowIndicator( string description ) {
            if ( _waitSplashScreenManager.IsSplashFormVisible && description.Equals( _lastWaitDescription, StringComparison.CurrentCultureIgnoreCase ) )
                return; // We don't want to reset indicator, only update indicator.

            ((IWaitService)this).HideIndicator();

            _lastWaitDescription = description;
            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription( description );
        }

        /// <summary>
        /// The cancel action is stored after ShowIndicator, because the hide inside that call
        /// clears it. During a software update the cancel button reads "Close".
        /// </summary>
        void IWaitService.ShowCancelableIndicator( string description, Action onCancel ) {
            ((IWaitService)this).ShowIndicator(description);
            _lastCancelAction = onCancel;
            _waitSplashScreenManager.SendCommand( IncuCyteWaitForm.WaitFormCommand.SetCancelAction, onCancel );

            if (_softwareUpdateInProgress) {
             _waitSplashScreenManager.SendCommand( IncuCyteWaitForm.WaitFormCommand.SetCancelDescription, "Close");   
            }
        }


        /// <summary>
        /// Links the process to a progress form, optionally with a time estimate, awaits it, and
        /// closes the form if still open. The returned flag is the process's own completion result.
        /// </summary>
        async Task<bool> IWaitService.ShowProgress( IIncrementalProcess process, string description, bool showTimeEstimate ) {
            _progressSplashScreenManager.ShowWaitForm();
            _progressSplashScreenManager.SetWaitFormDescription( description );
            _progressSplashScreenManager.SendCommand( SnProgressForm.ProgressFormCommand.DisplayTimeEstimate, showTimeEstimate );
            _progressSplashScreenManager.SendCommand( SnProgressForm.ProgressFormCommand.LinkProcess, process );

            bool completed = await process.StartAsync().ConfigureAwait(false);

            if ( _progressSplashScreenManager.IsSplashFormVisible )
                _progressSplashScreenManager.CloseWaitForm();

            return completed;
        }


        /// <summary>
        /// Closing happens only when the wait form is visible, and the remembered indicator state
        /// is cleared either way, so a later restore will not bring it back.
        /// </summary>
        void IWaitService.HideIndicator() {
            if ( _waitSplashScreenManager.IsSplashFormVisible )
                _waitSplashScreenManager.CloseWaitForm();

            _restoreWaitForm = false;
            _lastWaitDescription = null;
            _lastCancelAction = null;
        }

        /// <summary>
        /// Disabling the layout control blocks all navigation and content input while the form
        /// itself stays enabled.
        /// </summary>
        void IWaitService.LockScreen() {
            _layoutControl.Enabled = false;
        }

        void IWaitService.UnlockScreen() {
            _layoutControl.Enabled = true;
        }

        /// <summary>
        /// A forced refresh tries up to 10 fetches, 100 ms apart.
        /// </summary>
        const int ForcedStatusRefreshRetryDelayMilliseconds = 100;
        const int MaxForcedStatusRefreshAttempts = 10;

        /// <summary>
        /// From a background thread the retries run directly. On the UI thread they move to
        /// Task.Run, so the Thread.Sleep between retries does not block the UI.
        /// </summary>
        async Task IMainFormService.RefreshDeviceStatus()
        {
            if (InvokeRequired)
            {
                await ProcessForcedDeviceStatusRefresh(1);
                return;
            }

            await Task.Run(() =>
            {
                return ProcessForcedDeviceStatusRefresh(1);
            });
        }

        /// <summary>
        /// A null result, from a busy or failed fetch, sleeps 100 ms and retries. After the tenth
        /// null the method returns without updating anything, so in the worst case it waits about
        /// one second plus the fetch times.
        /// </summary>
        private async Task ProcessForcedDeviceStatusRefresh(int attempt)
        {
            if (attempt > MaxForcedStatusRefreshAttempts)
            {
                return;
            }

            DeviceStatusResult result = await GetDeviceStatus();

            if (result == null)
            {
                Thread.Sleep(ForcedStatusRefreshRetryDelayMilliseconds);
                await ProcessForcedDeviceStatusRefresh(attempt + 1);
                return;
            }

            ProcessDeviceStatusUpdate(result);
        }

        void IMainFormService.CloseSession() {
            CurrentSession = null;
        }

        /// <summary>
        /// With a session already open, the entry assembly is started as a new process rather than
        /// replacing the session in this window; with none, the connection dialog is shown.
        /// </summary>
        void IMainFormService.OpenSession() {
            if (CurrentSession != null) {
                CloseBackstage();

                // This implementation is not that satisfactory. It would be better if the users did not have to sign-in
                // again where their user preferences and PIN setting would indicate they probably knew what they were doing
                // but it does the job for now.
                Process.Start(Assembly.GetEntryAssembly().Location);
            } else {
                OpenSession();
            }
        }

        void IMainFormService.CloseBackstage() {
            CloseBackstage();
        }

        /// <summary>
        /// During an update this finalizes when the wait form is up and always reports recovery.
        /// Otherwise the user is asked; declining closes the session and returns false.
        /// </summary>
        bool IMainFormService.RecoverLostConnection() {
            if (_softwareUpdateInProgress) {
                if (_waitSplashScreenManager.IsSplashFormVisible) {
                    SoftwareUpdateFinalization();
                }

                return true;
            }
            if ( ConnectionMessageService.RecoverLostConnection( this, CurrentSession.Description ) )
                return true;

            CurrentSession = null;
            return false;
        }

        /// <summary>
        /// Does nothing when no view is remembered. The button, control and view model are
        /// restored, and the close-backstage transition is used because the backstage is still
        /// current when the transition is chosen.
        /// </summary>
        private void CloseBackstage() {
            if ( _backstageCloseControl == null)
                return;

            UpdateNavigationSelection( _backstageCloseButton );
            PerformViewTransition( () => {
                BringToFront( _backstageCloseControl );
                _backstageCloseControl.Focus();

                _currentControl = _backstageCloseControl;
                _currentViewModel = _backstageCloseViewModel;
            }, true );
        }

        /// <summary>
        /// The preferences dialog is modal, and the outlier-style handler is attached only while it
        /// is open.
        /// </summary>
        void IMainFormService.ShowUserPreferences() {
            CloseBackstage();
            using ( var preferencesForm = new PreferencesForm( GuiContext.UserPrefs, CurrentSession?.Apis().PreferencesFormApi() ) ) {
                GuiContext.UserPrefs.OutlierRemovalStyleChanged += UserPreferences_OutlierRemovalStyleChanged;
                preferencesForm.ShowDialog();
                GuiContext.UserPrefs.OutlierRemovalStyleChanged -= UserPreferences_OutlierRemovalStyleChanged;
            }
        }

        private void UserPreferences_OutlierRemovalStyleChanged( object sender, EventArgs e ) {
        }

        /// <summary>
        /// A forced exit closes without the exit prompt; a normal exit closes the backstage and
        /// lets OnFormClosing ask about open windows.
        /// </summary>
        void IMainFormService.ExitApplication( bool forceClose ) {
            if ( forceClose ) {
                CloseNoMessage();
                return;
            }

            CloseBackstage();
            Close();
        }

        bool IMainFormService.IsScheduleDirty => _scheduleView?.ViewModel?.IsScheduleDirty ?? false;

        // The main window holds no security screen, so it has no unsaved security changes.
        bool IMainFormService.IsSecurityDirty => false;

        IIncuCyteSession IMainFormService.GetSession() => CurrentSession;

        /// <summary>
        /// With ignore set, CancelMessagedIfUnsavedChanges stops asking about the dirty schedule;
        /// CloseAllWindows sets it before closing everything.
        /// </summary>
        void IMainFormService.SetIgnoreUnsavedScheduleChanges(bool ignore) {
            if (_scheduleView?.ViewModel != null)
                _scheduleView.ViewModel.IgnoreUnsavedChangesOnClose = ignore;
        }

        /// <summary>
        /// The message object counts open windows across the windowing and form services and builds
        /// the prompt text. The user is asked only when something is open and no forced close is
        /// running. On confirmation everything is closed. Returns whether closing went ahead.
        /// </summary>
        private bool CloseAllWindows(bool closedFromOutsideProcess, bool automaticWindowsLogoff) {
            IMainFormService mainFormService = this;

            IGeneralMessageService generalMessageService =
                ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();

            IWindowingService windowingService = ServiceContainer.Default.GetRequiredService<IWindowingService>();

            IAnalysisWizardWindowService analysisWizardWindowService =
                ServiceContainer.Default.GetRequiredService<IAnalysisWizardWindowService>();
            IAnalysisDefinitionWindowService analysisDefinitionWindowService =
                ServiceContainer.Default.GetRequiredService<IAnalysisDefinitionWindowService>();
            IAnalysisWindowService analysisWindowService =
                ServiceContainer.Default.GetRequiredService<IAnalysisWindowService>();
            IPreferencesWindowService preferencesWindowService =
                ServiceContainer.Default.GetRequiredService<IPreferencesWindowService>();
            ISequenceExportProgressWindowService sequenceExportProgressService = ServiceContainer.Default
                .GetRequiredService<ISequenceExportProgressWindowService>();
            ISequenceExportProgressWindowService sequenceExportProgressWindowService =
                ServiceContainer.Default.GetRequiredService<ISequenceExportProgressWindowService>();
            IDiagnosticExportProgressWindowService diagnosticExportProgressWindowService = ServiceContainer.Default
                .GetRequiredService<IDiagnosticExportProgressWindowService>();

            var messageResultExecutable = new CloseApplicationMessageText(true, closedFromOutsideProcess,
                automaticWindowsLogoff, mainFormService, windowingService, analysisWizardWindowService,
                analysisDefinitionWindowService, analysisWindowService, preferencesWindowService,
                sequenceExportProgressService, sequenceExportProgressWindowService,
                diagnosticExportProgressWindowService);
            messageResultExecutable.Execute();

            bool closeAllWindows = true;

            if (messageResultExecutable.TotalCount > 0 && !_forceNoMessageClose) {
                closeAllWindows = generalMessageService.AreYouSure(this, messageResultExecutable.MessageText,
                    "Exit?");
            }

            if (closeAllWindows) {
                mainFormService.SetIgnoreUnsavedScheduleChanges(true);

                windowingService.CloseAll(true);
                // Each form service closes all of its windows; the null check skips any entry that
                // is missing.
                new List<IFormWindowService> {analysisWizardWindowService, analysisDefinitionWindowService,
                        analysisWindowService, preferencesWindowService, sequenceExportProgressService,
                        sequenceExportProgressWindowService, diagnosticExportProgressWindowService}
                    .ForEach(x => x?.CloseAll(true));
            }

            return closeAllWindows;
        }

        /// <summary>
        /// This is required by Z-console to drive close from a remote messaging process.
        /// </summary>
        public void CloseNoMessage() {
            // BeginInvoke posts the close and returns at once, so a remote caller is not blocked
            // on the UI thread.
            if ( InvokeRequired ) {
                void aap() {
                    CloseNoMessage();
                }

                BeginInvoke(new Action(aap));
                return;
            }

            // The flag only removes the "Exit?" prompt inside CloseAllWindows; OnFormClosing still
            // asks about a running analysis processor.
            _forceNoMessageClose = true;
            Close();
        }

        /// <summary>
        /// Display the control and bring it to front, hiding all other controls, to show the selected one.
        /// </summary>
        /// <param name="control">The control to show.</param>
        private void BringToFront( Control control ) {
            // The outgoing view's layout is suspended as it is hidden and resumed when it is next
            // shown here. _currentControl is not updated; each caller sets it afterwards.
            SuspendLayout();

            try {
                if ( _currentControl != null ) {
                    _currentControl.SuspendLayout();
                    _currentControl.Visible = false;
                }

                control.BringToFront();
                control.Visible = true;
                control.ResumeLayout();
            } finally {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Resolved from the service container on every access rather than cached.
        /// </summary>
        private IConnectionMessageService ConnectionMessageService {
            get { return ServiceContainer.Default.GetRequiredService<IConnectionMessageService>(); }
        }

        void IHelpService.ShowSupportedVessels() {
            CloseBackstage();
            ShowSupportedVessels();
        }

        /// <summary>
        /// The modal About form is kept in the about field while it is open, so CloseHelpAbout can
        /// close it when a software update starts.
        /// </summary>
        void IHelpService.ShowAbout() {
            CloseBackstage();
            using (new ControlDisableEnabler(this)) {
                using (about = new AboutForm(CurrentSession)) {
                    about.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The About form can hold up performing software updating and therefore has been placed in a class
        /// field so that the form can be closed from elsewhere.
        /// </summary>
        private AboutForm about;

        private void CloseHelpAbout() {
            if (about != null) {
                about.Close();
            }
        }

        /// <summary>
        /// A missing file gets a not-found message. Otherwise the path is opened through the shell,
        /// and a Win32Exception is traced, written to the GUI log and reported to the user with the
        /// path.
        /// </summary>
        void IHelpService.ShowUserManual() {
            CloseBackstage();

            string path = IncuCyteWinConstants.FilenamesAndPaths.App.UserManualPath;

            if (!File.Exists(path)) {
                IGeneralMessageService generalMessageService =
                    ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
                generalMessageService.UserManualFileNotFound(this, path);
            } else {
                try {
                    Process.Start(path);
                } catch (Win32Exception exception) {
                    SnTrace.WriteLine(
                        $"MainForm.ShowUserManual: ERROR{Environment.NewLine}Path={path}{Environment.NewLine}{exception}");
                    GUILogger.Instance.WriteLog(exception);
                    IGeneralMessageService generalMessageService =
                        ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
                    generalMessageService.UserManualFailureAdobeAcrobat(this, exception, path);
                }
            }
        }

        /// <summary>
        /// Same flow as the user manual, but for a folder: a missing directory gets its own message
        /// and a failed shell open is logged and reported.
        /// </summary>
        void IHelpService.ShowTechnicalNotes() {
            CloseBackstage();

            string path = IncuCyteWinConstants.FilenamesAndPaths.App.TechnicalNotesPath;
            IGeneralMessageService generalMessageService =
                ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();

            if (!System.IO.Directory.Exists(path)) {
                generalMessageService.TechnicalNotesFolderNotFound(this, path);
            } else {
                try {
                    Process.Start(path);
                } catch (Win32Exception exception) {
                    SnTrace.WriteLine(
                        $"MainForm.ShowTechnicalNotes: ERROR{Environment.NewLine}Path={path}{Environment.NewLine}{exception}");
                    GUILogger.Instance.WriteLog(exception);
                    generalMessageService.TechnicalNotesFailure(this, exception, path);
                }
            }
        }

        /// <summary>
        /// Releases the companion form and the component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (_openWindowsForm != null) {
                    _openWindowsForm.Dispose();
                    _openWindowsForm = null;
                }

                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        private IContainer components;
        /// <summary>
        /// Startup splash with a 250 ms closing delay, closed by the constructor once the main form
        /// exists.
        /// </summary>
        private SplashScreenManager _startupSplashScreenManager;
        private PanelControl _contentPanelControl;
        private SearchViewControl _manageViewControl;
        private PanelControl _devicePanelControl;
        private DeviceTabControl _deviceTabControl;
        private ArchivesMainView _archivesMainView;
        /// <summary>
        /// Forward and backward slide-fade between content views, a dissolve over the whole layout
        /// at startup, and covers from the top and bottom for opening and closing the backstage.
        /// </summary>
        private TransitionManager _forwardTransitionManager;
        private TransitionManager _backwardTransitionManager;
        private TransitionManager _startupTransitionManager;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private SnSelectableUltraFlatButton _deviceSimpleButton;
        private SnSelectableUltraFlatButton _archiveSimpleButton;
        private SnSelectableUltraFlatButton _scheduleSimpleButton;
        private SnSelectableUltraFlatButton _manageSimpleButton;
        private SnSelectableUltraFlatButton _viewSimpleButton;
        private LayoutControlItem _viewLayoutControlItem;
        private LayoutControlItem _manageLayoutControlItem;
        private LayoutControlItem _scheduleLayoutControlItem;
        private LayoutControlItem _archiveLayoutControlItem;
        private LayoutControlItem _deviceLayoutControlItem;
        /// <summary>
        /// Wait indicator splash with a 500 ms closing delay, driven through the IWaitService
        /// members and recentred by OnMove and OnResize.
        /// </summary>
        private SplashScreenManager _waitSplashScreenManager;
        private EmptySpaceItem emptySpaceItem1;
        private PanelControl _deviceStatusPanelControl;
        private LayoutControlItem _deviceStatusLayoutControlItem;
        private SnSelectableUltraFlatButton _statusSimpleButton;
        private PanelControl _statusColorControl;
        private LayoutControlItem _statusLayoutControlItem;
        private LabelControl _statusLabelControl;
        private PanelControl _dividerPanelControl;
        private SnSelectableUltraFlatButton _backstageSimpleButton;
        private LayoutControlItem _backstageLayoutControlItem;
        private LayoutControlItem _dividerLayoutControlItem;
        private TransitionManager _openBackstageTransitionManager;
        private TransitionManager _closeBackstageTransitionManager;
        private LayoutControlItem _contentLayoutControlItem;
        private LayoutControlGroup _navigationLayoutControlGroup;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;

        /// <summary>
        /// Builds a 62-pixel navigation strip above the content panel that hosts the archive,
        /// device and manage views. The strip holds the backstage button, a divider, the view
        /// buttons, the status button and the status colour box with its label. It also sets up the
        /// splash managers and the five transition managers, all animating the content panel except
        /// the startup dissolve over the whole layout.
        /// </summary>
        protected override void InitializeComponent() {
            _startupSplashScreenManager = new SplashScreenManager(this, typeof(IncuCyteSplashScreen), true, true);
            Transition forwardTransition = new Transition();
            SlideFadeTransition forwardSlideFadeTransition = new SlideFadeTransition();
            Transition backwardTransition = new Transition();
            SlideFadeTransition backwardSlideFadeTransition = new SlideFadeTransition();
            Transition startupTransition = new Transition();
            DissolveTransition startupDissolveTransition = new DissolveTransition();
            Transition openBackstageTransition = new Transition();
            CoverTransition openBackstageCoverTransition = new CoverTransition();
            Transition closeBackstageTransition = new Transition();
            CoverTransition closeBackstageCoverTransition = new CoverTransition();
            _contentPanelControl = new PanelControl();
            _archivesMainView = new ArchivesMainView();
            _devicePanelControl = new PanelControl();
            _deviceTabControl = new DeviceTabControl();
            _manageViewControl = new SearchViewControl();
            _layoutControl = new SnLayoutControl();
            _dividerPanelControl = new PanelControl();
            _backstageSimpleButton = new SnSelectableUltraFlatButton();
            _statusSimpleButton = new SnSelectableUltraFlatButton();
            _deviceStatusPanelControl = new PanelControl();
            _statusLabelControl = new LabelControl();
            _statusColorControl = new PanelControl();
            _deviceSimpleButton = new SnSelectableUltraFlatButton();
            _archiveSimpleButton = new SnSelectableUltraFlatButton();
            _scheduleSimpleButton = new SnSelectableUltraFlatButton();
            _manageSimpleButton = new SnSelectableUltraFlatButton();
            _viewSimpleButton = new SnSelectableUltraFlatButton();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _contentLayoutControlItem = new LayoutControlItem();
            _navigationLayoutControlGroup = new LayoutControlGroup();
            _backstageLayoutControlItem = new LayoutControlItem();
            _dividerLayoutControlItem = new LayoutControlItem();
            _scheduleLayoutControlItem = new LayoutControlItem();
            _viewLayoutControlItem = new LayoutControlItem();
            _manageLayoutControlItem = new LayoutControlItem();
            _deviceLayoutControlItem = new LayoutControlItem();
            _archiveLayoutControlItem = new LayoutControlItem();
            _statusLayoutControlItem = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            _deviceStatusLayoutControlItem = new LayoutControlItem();
            emptySpaceItem2 = new EmptySpaceItem();
            emptySpaceItem3 = new EmptySpaceItem();
            emptySpaceItem4 = new EmptySpaceItem();
            emptySpaceItem5 = new EmptySpaceItem();
            _forwardTransitionManager = new TransitionManager();
            _backwardTransitionManager = new TransitionManager();
            _startupTransitionManager = new TransitionManager();
            _waitSplashScreenManager = new SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true);
            _openBackstageTransitionManager = new TransitionManager();
            _closeBackstageTransitionManager = new TransitionManager();
            ((ISupportInitialize)_contentPanelControl).BeginInit();
            _contentPanelControl.SuspendLayout();
            ((ISupportInitialize)_devicePanelControl).BeginInit();
            _devicePanelControl.SuspendLayout();
            ((ISupportInitialize)_layoutControl).BeginInit();
            _layoutControl.SuspendLayout();
            ((ISupportInitialize)_dividerPanelControl).BeginInit();
            ((ISupportInitialize)_deviceStatusPanelControl).BeginInit();
            _deviceStatusPanelControl.SuspendLayout();
            ((ISupportInitialize)_statusColorControl).BeginInit();
            ((ISupportInitialize)_rootLayoutControlGroup).BeginInit();
            ((ISupportInitialize)_contentLayoutControlItem).BeginInit();
            ((ISupportInitialize)_navigationLayoutControlGroup).BeginInit();
            ((ISupportInitialize)_backstageLayoutControlItem).BeginInit();
            ((ISupportInitialize)_dividerLayoutControlItem).BeginInit();
            ((ISupportInitialize)_scheduleLayoutControlItem).BeginInit();
            ((ISupportInitialize)_viewLayoutControlItem).BeginInit();
            ((ISupportInitialize)_manageLayoutControlItem).BeginInit();
            ((ISupportInitialize)_deviceLayoutControlItem).BeginInit();
            ((ISupportInitialize)_archiveLayoutControlItem).BeginInit();
            ((ISupportInitialize)_statusLayoutControlItem).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)_deviceStatusLayoutControlItem).BeginInit();
            ((ISupportInitialize)emptySpaceItem2).BeginInit();
            ((ISupportInitialize)emptySpaceItem3).BeginInit();
            ((ISupportInitialize)emptySpaceItem4).BeginInit();
            ((ISupportInitialize)emptySpaceItem5).BeginInit();
            SuspendLayout();
            // 
            // _startupSplashScreenManager
            // 
            _startupSplashScreenManager.ClosingDelay = 250;
            // 
            // _contentPanelControl
            // 
            _contentPanelControl.Appearance.BackColor = Color.FromArgb(60, 66, 69);
            _contentPanelControl.Appearance.Options.UseBackColor = true;
            _contentPanelControl.BorderStyle = BorderStyles.NoBorder;
            _contentPanelControl.ContentImage = Resources.IncuCyteTextMark_187x53;
            _contentPanelControl.Controls.Add(_archivesMainView);
            _contentPanelControl.Controls.Add(_devicePanelControl);
            _contentPanelControl.Controls.Add(_manageViewControl);
            _contentPanelControl.Location = new Point(0, 62);
            _contentPanelControl.Name = "_contentPanelControl";
            _contentPanelControl.Size = new Size(1104, 604);
            _contentPanelControl.TabIndex = 4;
            // 
            // _archivesMainView
            // 
            _archivesMainView.Dock = DockStyle.Fill;
            _archivesMainView.Location = new Point(0, 0);
            _archivesMainView.Name = "_archivesMainView";
            _archivesMainView.Size = new Size(1104, 604);
            _archivesMainView.TabIndex = 6;
            // 
            // _devicePanelControl
            // 
            _devicePanelControl.BorderStyle = BorderStyles.NoBorder;
            _devicePanelControl.Controls.Add(_deviceTabControl);
            _devicePanelControl.Dock = DockStyle.Fill;
            _devicePanelControl.Location = new Point(0, 0);
            _devicePanelControl.Name = "_adminPanelControl";
            _devicePanelControl.Size = new Size(1104, 604);
            _devicePanelControl.TabIndex = 5;
            // 
            // _deviceTabControl
            // 
            _deviceTabControl.Dock = DockStyle.Fill;
            _deviceTabControl.Location = new Point(0, 0);
            _deviceTabControl.MinimumSize = new Size(616, 560);
            _deviceTabControl.Name = "_adminTabControl";
            _deviceTabControl.Size = new Size(1104, 604);
            _deviceTabControl.TabIndex = 3;
            // 
            // _manageViewControl
            // 
            _manageViewControl.AutoScroll = true;
            _manageViewControl.Dock = DockStyle.Fill;
            _manageViewControl.Location = new Point(0, 0);
            _manageViewControl.Name = "_manageViewControl";
            _manageViewControl.Size = new Size(1104, 604);
            _manageViewControl.TabIndex = 4;
            // 
            // _layoutControl
            // 
            _layoutControl.Controls.Add(_contentPanelControl);
            _layoutControl.Controls.Add(_dividerPanelControl);
            _layoutControl.Controls.Add(_backstageSimpleButton);
            _layoutControl.Controls.Add(_statusSimpleButton);
            _layoutControl.Controls.Add(_deviceStatusPanelControl);
            _layoutControl.Controls.Add(_deviceSimpleButton);
            _layoutControl.Controls.Add(_archiveSimpleButton);
            _layoutControl.Controls.Add(_scheduleSimpleButton);
            _layoutControl.Controls.Add(_manageSimpleButton);
            _layoutControl.Controls.Add(_viewSimpleButton);
            _layoutControl.Dock = DockStyle.Fill;
            _layoutControl.Location = new Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2449, 320, 544, 552);
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new Size(1104, 666);
            _layoutControl.TabIndex = 0;
            _layoutControl.Text = "layoutControl1";
            // 
            // _dividerPanelControl
            // 
            _dividerPanelControl.Appearance.BackColor = Color.FromArgb(119, 119, 119);
            _dividerPanelControl.Appearance.Options.UseBackColor = true;
            _dividerPanelControl.BorderStyle = BorderStyles.NoBorder;
            _dividerPanelControl.Location = new Point(57, 13);
            _dividerPanelControl.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            _dividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _dividerPanelControl.Name = "_dividerPanelControl";
            _dividerPanelControl.Size = new Size(1, 36);
            _dividerPanelControl.TabIndex = 12;
            // 
            // _backstageSimpleButton
            // 
            _backstageSimpleButton.AllowClickWhenSelected = true;
            _backstageSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _backstageSimpleButton.Appearance.Options.UseBackColor = true;
            _backstageSimpleButton.AutoWidthInLayoutControl = true;
            _backstageSimpleButton.Image = Resources.Hamburger_32x32;
            _backstageSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _backstageSimpleButton.Location = new Point(12, 12);
            _backstageSimpleButton.Name = "_backstageSimpleButton";
            _backstageSimpleButton.Selected = false;
            _backstageSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _backstageSimpleButton.Size = new Size(40, 38);
            _backstageSimpleButton.TabIndex = 11;
            _backstageSimpleButton.UseDefinedAppearances = false;
            // 
            // _statusSimpleButton
            // 
            _statusSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _statusSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _statusSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _statusSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _statusSimpleButton.Appearance.Options.UseBackColor = true;
            _statusSimpleButton.Appearance.Options.UseFont = true;
            _statusSimpleButton.Appearance.Options.UseForeColor = true;
            _statusSimpleButton.AutoWidthInLayoutControl = true;
            _statusSimpleButton.Image = Resources.info_reverse_32x32;
            _statusSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _statusSimpleButton.ImageToTextIndent = 5;
            _statusSimpleButton.Location = new Point(757, 12);
            _statusSimpleButton.Name = "_statusSimpleButton";
            _statusSimpleButton.Selected = false;
            _statusSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _statusSimpleButton.Size = new Size(106, 38);
            _statusSimpleButton.TabIndex = 8;
            _statusSimpleButton.TabStop = false;
            _statusSimpleButton.Text = "Status";
            _statusSimpleButton.UseDefinedAppearances = false;
            // 
            // _deviceStatusPanelControl
            // 
            _deviceStatusPanelControl.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _deviceStatusPanelControl.Appearance.Options.UseBackColor = true;
            _deviceStatusPanelControl.BorderStyle = BorderStyles.NoBorder;
            _deviceStatusPanelControl.Controls.Add(_statusLabelControl);
            _deviceStatusPanelControl.Controls.Add(_statusColorControl);
            _deviceStatusPanelControl.Location = new Point(888, 12);
            _deviceStatusPanelControl.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            _deviceStatusPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _deviceStatusPanelControl.Name = "_deviceStatusPanelControl";
            _deviceStatusPanelControl.Size = new Size(204, 38);
            _deviceStatusPanelControl.TabIndex = 10;
            _deviceStatusPanelControl.UseDisabledStatePainter = false;
            // 
            // _statusLabelControl
            // 
            _statusLabelControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _statusLabelControl.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _statusLabelControl.Appearance.Font = new Font("Arial", 12F);
            _statusLabelControl.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _statusLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
            _statusLabelControl.Location = new Point(21, 0);
            _statusLabelControl.Name = "_statusLabelControl";
            _statusLabelControl.Size = new Size(181, 37);
            _statusLabelControl.TabIndex = 1;
            _statusLabelControl.Text = "Loading...";
            // 
            // _statusColorControl
            // 
            _statusColorControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _statusColorControl.BorderStyle = BorderStyles.NoBorder;
            _statusColorControl.Location = new Point(3, 13);
            _statusColorControl.LookAndFeel.Style = LookAndFeelStyle.Flat;
            _statusColorControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _statusColorControl.Name = "_statusColorControl";
            _statusColorControl.Size = new Size(12, 12);
            _statusColorControl.TabIndex = 0;
            _statusColorControl.UseDisabledStatePainter = false;
            // 
            // _deviceSimpleButton
            // 
            _deviceSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _deviceSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _deviceSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _deviceSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _deviceSimpleButton.Appearance.Options.UseBackColor = true;
            _deviceSimpleButton.Appearance.Options.UseFont = true;
            _deviceSimpleButton.Appearance.Options.UseForeColor = true;
            _deviceSimpleButton.AutoWidthInLayoutControl = true;
            _deviceSimpleButton.Image = Resources.DeviceIcon_32x32;
            _deviceSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _deviceSimpleButton.ImageToTextIndent = 5;
            _deviceSimpleButton.Location = new Point(481, 12);
            _deviceSimpleButton.Name = "_deviceSimpleButton";
            _deviceSimpleButton.Selected = false;
            _deviceSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _deviceSimpleButton.Size = new Size(112, 38);
            _deviceSimpleButton.TabIndex = 8;
            _deviceSimpleButton.TabStop = false;
            _deviceSimpleButton.Text = "Device";
            _deviceSimpleButton.UseDefinedAppearances = false;
            // 
            // _archiveSimpleButton
            // 
            _archiveSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _archiveSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _archiveSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _archiveSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _archiveSimpleButton.Appearance.Options.UseBackColor = true;
            _archiveSimpleButton.Appearance.Options.UseFont = true;
            _archiveSimpleButton.Appearance.Options.UseForeColor = true;
            _archiveSimpleButton.AutoWidthInLayoutControl = true;
            _archiveSimpleButton.Image = Resources.icon_nav_archive_active;
            _archiveSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _archiveSimpleButton.ImageToTextIndent = 5;
            _archiveSimpleButton.Location = new Point(617, 12);
            _archiveSimpleButton.Name = "_archiveSimpleButton";
            _archiveSimpleButton.Selected = false;
            _archiveSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _archiveSimpleButton.Size = new Size(116, 38);
            _archiveSimpleButton.TabIndex = 7;
            _archiveSimpleButton.TabStop = false;
            _archiveSimpleButton.Text = "Archive";
            _archiveSimpleButton.UseDefinedAppearances = false;
            // 
            // _scheduleSimpleButton
            // 
            _scheduleSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _scheduleSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _scheduleSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _scheduleSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _scheduleSimpleButton.Appearance.Options.UseBackColor = true;
            _scheduleSimpleButton.Appearance.Options.UseFont = true;
            _scheduleSimpleButton.Appearance.Options.UseForeColor = true;
            _scheduleSimpleButton.AutoWidthInLayoutControl = true;
            _scheduleSimpleButton.Image = Resources.icon_nav_schedule_active;
            _scheduleSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _scheduleSimpleButton.ImageToTextIndent = 5;
            _scheduleSimpleButton.Location = new Point(65, 12);
            _scheduleSimpleButton.Name = "_scheduleSimpleButton";
            _scheduleSimpleButton.Selected = false;
            _scheduleSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _scheduleSimpleButton.Size = new Size(132, 38);
            _scheduleSimpleButton.TabIndex = 6;
            _scheduleSimpleButton.TabStop = false;
            _scheduleSimpleButton.Text = "Schedule";
            _scheduleSimpleButton.UseDefinedAppearances = false;
            // 
            // _manageSimpleButton
            // 
            _manageSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _manageSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _manageSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _manageSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _manageSimpleButton.Appearance.Options.UseBackColor = true;
            _manageSimpleButton.Appearance.Options.UseFont = true;
            _manageSimpleButton.Appearance.Options.UseForeColor = true;
            _manageSimpleButton.AutoWidthInLayoutControl = true;
            _manageSimpleButton.Image = Resources.icon_nav_admin_active;
            _manageSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _manageSimpleButton.ImageToTextIndent = 5;
            _manageSimpleButton.Location = new Point(336, 12);
            _manageSimpleButton.Name = "_manageSimpleButton";
            _manageSimpleButton.Selected = false;
            _manageSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _manageSimpleButton.Size = new Size(121, 38);
            _manageSimpleButton.TabIndex = 5;
            _manageSimpleButton.TabStop = false;
            _manageSimpleButton.Text = "Manage";
            _manageSimpleButton.UseDefinedAppearances = false;
            // 
            // _viewSimpleButton
            // 
            _viewSimpleButton.AllowGlyphSkinning = DefaultBoolean.True;
            _viewSimpleButton.Appearance.BackColor = Color.FromArgb(41, 47, 51);
            _viewSimpleButton.Appearance.Font = new Font("Arial", 16F);
            _viewSimpleButton.Appearance.ForeColor = Color.FromArgb(119, 119, 119);
            _viewSimpleButton.Appearance.Options.UseBackColor = true;
            _viewSimpleButton.Appearance.Options.UseFont = true;
            _viewSimpleButton.Appearance.Options.UseForeColor = true;
            _viewSimpleButton.AutoWidthInLayoutControl = true;
            _viewSimpleButton.Image = Resources.icon_nav_view_static;
            _viewSimpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            _viewSimpleButton.ImageToTextIndent = 5;
            _viewSimpleButton.Location = new Point(221, 12);
            _viewSimpleButton.Name = "_viewSimpleButton";
            _viewSimpleButton.Selected = false;
            _viewSimpleButton.ShowFocusRectangle = DefaultBoolean.False;
            _viewSimpleButton.Size = new Size(91, 38);
            _viewSimpleButton.TabIndex = 4;
            _viewSimpleButton.TabStop = false;
            _viewSimpleButton.Text = "View";
            _viewSimpleButton.UseDefinedAppearances = false;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
                _contentLayoutControlItem,
                _navigationLayoutControlGroup});
            _rootLayoutControlGroup.Location = new Point(0, 0);
            _rootLayoutControlGroup.Name = "Root";
            _rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _rootLayoutControlGroup.Size = new Size(1104, 666);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _contentLayoutControlItem
            // 
            _contentLayoutControlItem.Control = _contentPanelControl;
            _contentLayoutControlItem.Location = new Point(0, 62);
            _contentLayoutControlItem.Name = "_contentLayoutControlItem";
            _contentLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _contentLayoutControlItem.Size = new Size(1104, 604);
            _contentLayoutControlItem.TextSize = new Size(0, 0);
            _contentLayoutControlItem.TextVisible = false;
            // 
            // _navigationLayoutControlGroup
            // 
            _navigationLayoutControlGroup.AppearanceGroup.BackColor = Color.FromArgb(41, 47, 51);
            _navigationLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            _navigationLayoutControlGroup.GroupBordersVisible = false;
            _navigationLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
                _backstageLayoutControlItem,
                _dividerLayoutControlItem,
                _scheduleLayoutControlItem,
                _viewLayoutControlItem,
                _manageLayoutControlItem,
                _deviceLayoutControlItem,
                _archiveLayoutControlItem,
                _statusLayoutControlItem,
                emptySpaceItem1,
                _deviceStatusLayoutControlItem,
                emptySpaceItem2,
                emptySpaceItem3,
                emptySpaceItem4,
                emptySpaceItem5});
            _navigationLayoutControlGroup.Location = new Point(0, 0);
            _navigationLayoutControlGroup.Name = "_navigationLayoutControlGroup";
            _navigationLayoutControlGroup.OptionsItemText.TextToControlDistance = 5;
            _navigationLayoutControlGroup.Size = new Size(1104, 62);
            _navigationLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            // 
            // _backstageLayoutControlItem
            // 
            _backstageLayoutControlItem.Control = _backstageSimpleButton;
            _backstageLayoutControlItem.Location = new Point(10, 10);
            _backstageLayoutControlItem.Name = "_backstageLayoutControlItem";
            _backstageLayoutControlItem.Size = new Size(44, 42);
            _backstageLayoutControlItem.TextSize = new Size(0, 0);
            _backstageLayoutControlItem.TextVisible = false;
            // 
            // _dividerLayoutControlItem
            // 
            _dividerLayoutControlItem.Control = _dividerPanelControl;
            _dividerLayoutControlItem.Location = new Point(54, 10);
            _dividerLayoutControlItem.MaxSize = new Size(7, 0);
            _dividerLayoutControlItem.MinSize = new Size(7, 5);
            _dividerLayoutControlItem.Name = "_dividerLayoutControlItem";
            _dividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _dividerLayoutControlItem.Size = new Size(7, 42);
            _dividerLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _dividerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            _dividerLayoutControlItem.TextSize = new Size(0, 0);
            _dividerLayoutControlItem.TextVisible = false;
            // 
            // _scheduleLayoutControlItem
            // 
            _scheduleLayoutControlItem.Control = _scheduleSimpleButton;
            _scheduleLayoutControlItem.Location = new Point(61, 10);
            _scheduleLayoutControlItem.Name = "_scheduleLayoutControlItem";
            _scheduleLayoutControlItem.Size = new Size(148, 42);
            _scheduleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 10, 0, 0);
            _scheduleLayoutControlItem.TextSize = new Size(0, 0);
            _scheduleLayoutControlItem.TextVisible = false;
            // 
            // _viewLayoutControlItem
            // 
            _viewLayoutControlItem.Control = _viewSimpleButton;
            _viewLayoutControlItem.Location = new Point(209, 10);
            _viewLayoutControlItem.Name = "_viewLayoutControlItem";
            _viewLayoutControlItem.Size = new Size(115, 42);
            _viewLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            _viewLayoutControlItem.TextSize = new Size(0, 0);
            _viewLayoutControlItem.TextVisible = false;
            // 
            // _manageLayoutControlItem
            // 
            _manageLayoutControlItem.Control = _manageSimpleButton;
            _manageLayoutControlItem.Location = new Point(324, 10);
            _manageLayoutControlItem.Name = "_manageLayoutControlItem";
            _manageLayoutControlItem.Size = new Size(145, 42);
            _manageLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            _manageLayoutControlItem.TextSize = new Size(0, 0);
            _manageLayoutControlItem.TextVisible = false;
            // 
            // _deviceLayoutControlItem
            // 
            _deviceLayoutControlItem.Control = _deviceSimpleButton;
            _deviceLayoutControlItem.Location = new Point(469, 10);
            _deviceLayoutControlItem.Name = "_deviceLayoutControlItem";
            _deviceLayoutControlItem.Size = new Size(136, 42);
            _deviceLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            _deviceLayoutControlItem.TextSize = new Size(0, 0);
            _deviceLayoutControlItem.TextVisible = false;
            // 
            // _archiveLayoutControlItem
            // 
            _archiveLayoutControlItem.Control = _archiveSimpleButton;
            _archiveLayoutControlItem.Location = new Point(605, 10);
            _archiveLayoutControlItem.Name = "_archiveLayoutControlItem";
            _archiveLayoutControlItem.Size = new Size(140, 42);
            _archiveLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            _archiveLayoutControlItem.TextSize = new Size(0, 0);
            _archiveLayoutControlItem.TextVisible = false;
            // 
            // _statusLayoutControlItem
            // 
            _statusLayoutControlItem.Control = _statusSimpleButton;
            _statusLayoutControlItem.Location = new Point(745, 10);
            _statusLayoutControlItem.Name = "_statusLayoutControlItem";
            _statusLayoutControlItem.Size = new Size(130, 42);
            _statusLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 0);
            _statusLayoutControlItem.TextSize = new Size(0, 0);
            _statusLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(875, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(11, 42);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // _deviceStatusLayoutControlItem
            // 
            _deviceStatusLayoutControlItem.Control = _deviceStatusPanelControl;
            _deviceStatusLayoutControlItem.Location = new Point(886, 10);
            _deviceStatusLayoutControlItem.Name = "_deviceStatusLayoutControlItem";
            _deviceStatusLayoutControlItem.Size = new Size(208, 42);
            _deviceStatusLayoutControlItem.TextSize = new Size(0, 0);
            _deviceStatusLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new Point(0, 0);
            emptySpaceItem2.MaxSize = new Size(0, 10);
            emptySpaceItem2.MinSize = new Size(10, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new Size(1104, 10);
            emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new Point(0, 52);
            emptySpaceItem3.MaxSize = new Size(0, 10);
            emptySpaceItem3.MinSize = new Size(10, 10);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new Size(1104, 10);
            emptySpaceItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new Point(0, 10);
            emptySpaceItem4.MaxSize = new Size(10, 0);
            emptySpaceItem4.MinSize = new Size(10, 10);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new Size(10, 42);
            emptySpaceItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new Point(1094, 10);
            emptySpaceItem5.MaxSize = new Size(10, 0);
            emptySpaceItem5.MinSize = new Size(10, 10);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new Size(10, 42);
            emptySpaceItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            emptySpaceItem5.TextSize = new Size(0, 0);
            // 
            // _forwardTransitionManager
            // 
            _forwardTransitionManager.FrameInterval = 5000;
            _forwardTransitionManager.ShowWaitingIndicator = false;
            forwardTransition.Control = _contentPanelControl;
            forwardTransition.EasingMode = EasingMode.EaseInOut;
            forwardSlideFadeTransition.Parameters.Background = Color.Empty;
            ((IPushAnimationParameters)forwardSlideFadeTransition.Parameters).EffectOptions = PushEffectOptions.FromRight;
            forwardTransition.TransitionType = forwardSlideFadeTransition;
            _forwardTransitionManager.Transitions.Add(forwardTransition);
            // 
            // _backwardTransitionManager
            // 
            _backwardTransitionManager.FrameInterval = 5000;
            _backwardTransitionManager.ShowWaitingIndicator = false;
            backwardTransition.Control = _contentPanelControl;
            backwardTransition.EasingMode = EasingMode.EaseInOut;
            backwardSlideFadeTransition.Parameters.Background = Color.Empty;
            backwardTransition.TransitionType = backwardSlideFadeTransition;
            _backwardTransitionManager.Transitions.Add(backwardTransition);
            // 
            // _startupTransitionManager
            // 
            _startupTransitionManager.ShowWaitingIndicator = false;
            startupTransition.Control = _layoutControl;
            startupTransition.EasingMode = EasingMode.EaseInOut;
            startupTransition.TransitionType = startupDissolveTransition;
            _startupTransitionManager.Transitions.Add(startupTransition);
            // 
            // _waitSplashScreenManager
            // 
            _waitSplashScreenManager.ClosingDelay = 500;
            // 
            // _openBackstageTransitionManager
            // 
            _openBackstageTransitionManager.FrameInterval = 5000;
            _openBackstageTransitionManager.ShowWaitingIndicator = false;
            openBackstageTransition.Control = _contentPanelControl;
            openBackstageTransition.EasingMode = EasingMode.EaseInOut;
            openBackstageCoverTransition.Parameters.EffectOptions = CoverEffectOptions.FromTop;
            openBackstageTransition.TransitionType = openBackstageCoverTransition;
            _openBackstageTransitionManager.Transitions.Add(openBackstageTransition);
            // 
            // _closeBackstageTransitionManager
            // 
            _closeBackstageTransitionManager.FrameInterval = 5000;
            _closeBackstageTransitionManager.ShowWaitingIndicator = false;
            closeBackstageTransition.Control = _contentPanelControl;
            closeBackstageTransition.EasingMode = EasingMode.EaseInOut;
            closeBackstageCoverTransition.Parameters.EffectOptions = CoverEffectOptions.FromBottom;
            closeBackstageTransition.TransitionType = closeBackstageCoverTransition;
            _closeBackstageTransitionManager.Transitions.Add(closeBackstageTransition);
            // 
            // MainForm
            // 
            Appearance.BackColor = Color.FromArgb(41, 47, 51);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1104, 666);
            Controls.Add(_layoutControl);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            MinimumSize = new Size(1114, 663);
            Name = "MainForm";
            Text = "IncuCyte";
            ((ISupportInitialize)_contentPanelControl).EndInit();
            _contentPanelControl.ResumeLayout(false);
            ((ISupportInitialize)_devicePanelControl).EndInit();
            _devicePanelControl.ResumeLayout(false);
            ((ISupportInitialize)_layoutControl).EndInit();
            _layoutControl.ResumeLayout(false);
            ((ISupportInitialize)_dividerPanelControl).EndInit();
            ((ISupportInitialize)_deviceStatusPanelControl).EndInit();
            _deviceStatusPanelControl.ResumeLayout(false);
            ((ISupportInitialize)_statusColorControl).EndInit();
            ((ISupportInitialize)_rootLayoutControlGroup).EndInit();
            ((ISupportInitialize)_contentLayoutControlItem).EndInit();
            ((ISupportInitialize)_navigationLayoutControlGroup).EndInit();
            ((ISupportInitialize)_backstageLayoutControlItem).EndInit();
            ((ISupportInitialize)_dividerLayoutControlItem).EndInit();
            ((ISupportInitialize)_scheduleLayoutControlItem).EndInit();
            ((ISupportInitialize)_viewLayoutControlItem).EndInit();
            ((ISupportInitialize)_manageLayoutControlItem).EndInit();
            ((ISupportInitialize)_deviceLayoutControlItem).EndInit();
            ((ISupportInitialize)_archiveLayoutControlItem).EndInit();
            ((ISupportInitialize)_statusLayoutControlItem).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)_deviceStatusLayoutControlItem).EndInit();
            ((ISupportInitialize)emptySpaceItem2).EndInit();
            ((ISupportInitialize)emptySpaceItem3).EndInit();
            ((ISupportInitialize)emptySpaceItem4).EndInit();
            ((ISupportInitialize)emptySpaceItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
