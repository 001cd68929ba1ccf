/*
 * Drives a launch dialog that opens a session in one of three ways: from a device connection, an
 * archive folder or a demo archive. It reacts to messages on the process-wide DevExpress messenger
 * for navigation, initialization, wait-indicator and result messages. Navigation messages switch
 * the frame between the connect, login and mixed-mode login pages and update the caption and page
 * flags. For a device, OnInitializeConnectDeviceAsync builds a ConnectThread, wires its events to
 * the handlers at the end, and starts it on a pool task under a cancelable wait indicator; the
 * shared cancel source lets OnCancelConnect silence late events. A successful path stores Session,
 * sets Result to OK and closes the window through OnConnectSuccess; Dispose undoes the
 * constructor's registrations.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solletra.DomainModel;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Client.Models.Domain;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Mvvm.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Main;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// LaunchScreenViewModel
    /// </summary>
    public class LaunchScreenViewModel : IcViewModelBase, IDisposable, IDialogViewModel
    {
        #region Private fields & consts

        /// <summary>
        /// Substituted for each space in a user name before it is stored as the "lastusername"
        /// preference, so "lab user" is saved as "lab?user".
        /// </summary>
        private const string USERNAME_SPACE_HOLDER = "?";
        /// <summary>
        /// Worker for the current device attempt, replaced on each InitializeConnectDevice message;
        /// its seven events stay wired to the handlers below until OnCancelConnect detaches them.
        /// </summary>
        private ConnectThread _connectionProvider;
        /// <summary>
        /// Cancel source shared by the current attempt's Task.Run and every ConnectThread event
        /// handler, which return early once it is cancelled. Disposed and replaced per attempt, and
        /// disposed again in Dispose.
        /// </summary>
        private CancellationTokenSource _connectionCancelTokenSource;
        /// <summary>
        /// Server name from the last connect-device message, reused by the handlers for the device
        /// URI, the auth token, the recent-server list and error messages.
        /// </summary>
        private string _serverName;
        /// <summary>
        /// Login type of the last device attempt; OnLoginFailed picks the Windows or the IncuCyte
        /// failure message from it.
        /// </summary>
        private UserLoginTypeCode _userLoginTypeCode;
        /// <summary>
        /// Guards Dispose so that unregistration and disposal of the cancel source run at most
        /// once.
        /// </summary>
        private bool _isDisposed;

        #endregion

        #region Public ctor

        public LaunchScreenViewModel()
        {
            // Subscribing here means the instance reacts to messages from creation until Dispose
            // unregisters it.
            RegisterMessages();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose of the this instance
        /// </summary>
        [Command(false)]
        public void Dispose()
        {
            // Delegates to the virtual overload with disposing set to true, so subclasses can
            // extend cleanup by overriding it.
            Dispose(true);
        }

        /// <param name="disposing">Indicates whether the method call comes from a Dispose method (its value is true) or from a finalizer (its value is false)</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second or later call falls through and does nothing.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Release managed resources
                    UnregisterMessages();
                    // Null-conditional because no device connection may have been started before
                    // disposal.
                    _connectionCancelTokenSource?.Dispose();
                }

                // Set even when disposing is false, so the flag reflects that the cleanup pass has
                // run.
                _isDisposed = true;
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Result of the dialog for DXTabbedView
        /// </summary>
        public MessageResult Result { get; set; }

        /// <summary>
        /// Get the user preferences set in the logon presenter.
        /// </summary>
        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs { get; private set; }

        /// <summary>
        /// Get the incucyte session available after a success connection.
        /// </summary>
        [BindableProperty(false)]
        public IncuCyteSession Session { get; private set; }

        /// <summary>
        /// Set to true only by OnNavigateToOpenConnection and cleared by the other navigate
        /// handlers; BindableProperty(false) keeps the DevExpress POCO proxy from generating change
        /// notification for it.
        /// </summary>
        [BindableProperty(false)]
        public bool IsOpenConnectionShown { get; set; }

        /// <summary>
        /// True only after OnNavigateToMixedLogin has run; cleared by the other navigate handlers.
        /// </summary>
        [BindableProperty(false)]
        public bool IsLoginMixedModeShown { get; set; }

        /// <summary>
        /// Set only by OnCloseFormRequested, together with Result Cancel, before the window is
        /// closed on the dispatcher.
        /// </summary>
        [BindableProperty(false)]
        public bool CloseFormRequested { get; set; }


        #endregion

        #region Bound methods

        /// <summary>
        /// Virtual and bindable so the DevExpress POCO proxy raises change notification; the
        /// navigate handlers set it to "Open Connection" or "Login".
        /// </summary>
        [BindableProperty]
        public virtual string WindowCaption { get; set; }

        #endregion

        #region Protected service properties

        /// <summary>
        /// These service properties return null here; the DevExpress POCO proxy overrides them to
        /// resolve services attached to the view, so the view model must be created through that
        /// machinery for them to be usable.
        /// </summary>
        [ServiceProperty()]
        protected virtual IWaitService WaitService => null;

        [ServiceProperty()]
        protected virtual INavigationService NavigationFrameService => null;

        [ServiceProperty()]
        protected virtual ILoginService LoginService => null;

        [ServiceProperty()]
        protected virtual IArchiveMessageService ArchiveMessageService => null;

        [ServiceProperty()]
        protected virtual IConnectionMessageService ConnectionMessageService => null;

        #endregion

        #region Private methods

        /// <summary>
        /// Each message id maps to one handler; the ids let several handlers share the
        /// ConnectMessage type. Every entry here must have a matching entry in UnregisterMessages.
        /// </summary>
        private void RegisterMessages()
        {
            // Register Open Connection messages
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToOpenConnection, OnNavigateToOpenConnection);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToDeviceLogin, OnNavigateToDeviceLogin);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToWindowsAuth, OnNavigateToWindowsAuth);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToMixedLogin, OnNavigateToMixedLogin);
            Messenger.Default.Register<InitializeOpenConnectionConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenConnection, OnInitialize);
            Messenger.Default.Register<InitializeConnectDeviceConnectMessage>(this, MessageIdentifiers.Main.InitializeConnectDevice, OnInitializeConnectDeviceAsync);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenArchive, OnInitializeOpenArchive);
            Messenger.Default.Register<InitializeOpenDemoConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenDemo, OnInitializeOpenDemo);
            Messenger.Default.Register<WaitConnectMessage>(this, MessageIdentifiers.Main.ShowWait, OnShowWait);
            Messenger.Default.Register<WaitWithCancelConnectMessage>(this, MessageIdentifiers.Main.ShowWaitWithCancel, OnShowWaitWithCancel);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.HideWait, OnHideWait);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.ConnectSuccess, OnConnectSuccess);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.ConnectFailed, OnConnectFailed);
        }

        /// <summary>
        /// Mirrors RegisterMessages entry for entry; an entry left out here keeps that handler
        /// subscribed after Dispose.
        /// </summary>
        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToOpenConnection, OnNavigateToOpenConnection);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToDeviceLogin, OnNavigateToDeviceLogin);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToWindowsAuth, OnNavigateToWindowsAuth);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.NavigateToMixedLogin, OnNavigateToMixedLogin);
            Messenger.Default.Unregister<InitializeOpenConnectionConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenConnection, OnInitialize);
            Messenger.Default.Unregister<InitializeConnectDeviceConnectMessage>(this, MessageIdentifiers.Main.InitializeConnectDevice, OnInitializeConnectDeviceAsync);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenArchive, OnInitializeOpenArchive);
            Messenger.Default.Unregister<InitializeOpenDemoConnectMessage>(this, MessageIdentifiers.Main.InitializeOpenDemo, OnInitializeOpenDemo);
            Messenger.Default.Unregister<WaitConnectMessage>(this, MessageIdentifiers.Main.ShowWait, OnShowWait);
            Messenger.Default.Unregister<WaitWithCancelConnectMessage>(this, MessageIdentifiers.Main.ShowWaitWithCancel, OnShowWaitWithCancel);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.HideWait, OnHideWait);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.ConnectSuccess, OnConnectSuccess);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.ConnectFailed, OnConnectFailed);
        }
        
        /// <summary>
        /// Shows the connection page and marks it as the current one.
        /// </summary>
        private void OnNavigateToOpenConnection(ConnectMessage message)
        {
            try
            {
                NavigationFrameService.Navigate("Main.Connect");
                WindowCaption = "Open Connection";
                IsOpenConnectionShown = true;
                IsLoginMixedModeShown = false;
            }
            catch (Exception ex)
            {
                // Every handler follows this catch pattern: trace, write the GUI log and show an
                // error dialog, so exceptions never return to the messenger's sender.
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Device login and Windows authentication both lead to the same login page with both flags
        /// cleared, so the two handlers differ only in the message id they answer.
        /// </summary>
        private void OnNavigateToDeviceLogin(ConnectMessage message)
        {
            try
            {
                NavigationFrameService.Navigate("Main.Login");
                WindowCaption = "Login";
                IsOpenConnectionShown = false;
                IsLoginMixedModeShown = false;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnNavigateToWindowsAuth(ConnectMessage message)
        {
            try
            {
                NavigationFrameService.Navigate("Main.Login");
                WindowCaption = "Login";
                IsOpenConnectionShown = false;
                IsLoginMixedModeShown = false;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Caption and flags are set before navigating, unlike the other navigate handlers, so they
        /// are already updated if Navigate throws.
        /// </summary>
        private void OnNavigateToMixedLogin(ConnectMessage message)
        {
            try
            {
                WindowCaption = "Login";
                IsOpenConnectionShown = false;
                IsLoginMixedModeShown = true;
                NavigationFrameService.Navigate("Main.LoginMixedMode");
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Only stores the preferences. The archive, demo and device flows all read UserPrefs
        /// later, so this message has to arrive before them; otherwise UserPrefs is null there.
        /// </summary>
        private void OnInitialize(InitializeOpenConnectionConnectMessage message)
        {
            try
            {
                UserPrefs = message.UserPrefs;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// async void because it is a messenger callback. Exceptions from Start are caught inside
        /// the task itself, and the outer catch covers setup and any fault surfaced by the await.
        /// </summary>
        private async void OnInitializeConnectDeviceAsync(InitializeConnectDeviceConnectMessage message)
        {
            try
            {
                _serverName = message.ServerName;
                _userLoginTypeCode = message.LoginTypeCode;
                // Server, user name and password from the message go straight into the worker; all
                // events are subscribed before Start so no outcome is raised without a listener.
                _connectionProvider = new ConnectThread(message.ServerName, message.UserName, message.Password);
                _connectionProvider.ConnectCompleted += OnConnectCompleted;
                _connectionProvider.FindFailed += OnFindFailed;
                _connectionProvider.ConnectFailed += OnConnectFailed;
                _connectionProvider.LoginFailed += OnLoginFailed;
                _connectionProvider.GuiDeviceVersionMismatch += OnGuiDeviceVersionMismatch;
                _connectionProvider.DeviceErrorState += OnDeviceErrorState;
                _connectionProvider.CloseFormRequested += OnCloseFormRequested;

                // Disposes the previous attempt's source before creating a fresh one, so each
                // attempt starts with an uncancelled token.
                _connectionCancelTokenSource?.Dispose();
                _connectionCancelTokenSource = new CancellationTokenSource();

                // The token only keeps the task from starting if it is already cancelled; once the
                // task runs, cancellation is observed through the handlers'
                // IsCancellationRequested checks and does not interrupt Start.
                await Task.Run(() =>
                {
                    try
                    {
                        // The cancelable indicator is requested from the pool thread; its Cancel
                        // callback is OnCancelConnect, which cancels the token and detaches the
                        // events.
                        OnShowWaitWithCancel(new WaitWithCancelConnectMessage()
                        {
                            Text = "Connecting...",
                            OnCancel = OnCancelConnect
                        });
                        _connectionProvider.Start();
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        Solletra.Log.GUILogger.Instance.WriteLog(ex);
                    }
                    finally
                    {
                        // Runs whether Start returns or throws, so the indicator is hidden and the
                        // screen unlocked once Start has finished.
                        OnHideWait(ConnectMessage.Default);
                    }
                }, _connectionCancelTokenSource.Token);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Shows archive instructions, asks LoginService for a folder starting from the last one
        /// used, and opens an archive session from it; a null folder or a null session ends the
        /// flow quietly with Result unchanged.
        /// </summary>
        private void OnInitializeOpenArchive(ConnectMessage message)
        {
            try
            {
                ArchiveMessageService.GiveBrowsableArchivedInstructions(ViewService.GetView(), UserPrefs);
                var path = LoginService.GetArchiveDirectory(UserPrefs.LastViewMyComputerArchVesselsSearchFromBaseDir);
                if (path == null)
                {
                    return;
                }
                // The folder is remembered only when a non-null path came back, so the next search
                // starts from it.
                UserPrefs.LastViewMyComputerArchVesselsSearchFromBaseDir = path;

                Session = LoginService.GetArchive(UserPrefs, path);
                if (Session == null)
                {
                    return;
                }

                // Invalid licensing on a session type that enforces it only shows a warning; the
                // flow still continues to OnConnectSuccess and closes with OK.
                if (Session.SessionType.EnforcesIsLicensingValid && !Session.Apis().VesselViewApi().IsLicensingValid())
                {
                    ConnectionMessageService.ConnectIncuCyteInvalidLicensing(ViewService.GetView(),
                        Session.SessionType);
                }

                OnConnectSuccess(ConnectMessage.Default);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Builds an archive URI from the message, obtains the demo session singleton with the
        /// current prefs, the message's credentials and a three-second time span, remembers the
        /// user name, then closes with OK.
        /// </summary>
        private void OnInitializeOpenDemo(InitializeOpenDemoConnectMessage message)
        {
            try
            {
                try
                {
                    var archiveUri = new IncuCyteArchiveUri(message.ArchiveUri);
                    Session = IncuCyteDemo.GetSingleton(
                        archiveUri, UserPrefs, new FactoryFactory(), IcUtil.GetSingleThreadedArchiveDemoAnalysis(),
                        message.UserName, message.Password, TimeSpan.FromSeconds(3));
                    StaticUserPreferences.SetPref("lastusername",
                        message.UserName.Replace(" ", USERNAME_SPACE_HOLDER));
                    OnConnectSuccess(ConnectMessage.Default);
                }
                catch (InvalidDemoLoginException ex)
                {
                    // A rejected demo login shows the login failure message, sends the user to the
                    // device login page, and reinitializes that page with the current prefs and
                    // the message's server name.
                    SnTrace.WriteLine(ex);
                    ConnectionMessageService.ConnectIncuCyteFailureLogin(ViewService.GetView());
                    Messenger.Default.Send(ConnectMessage.Default, MessageIdentifiers.Main.NavigateToDeviceLogin);
                    Messenger.Default.Send(new InitializeLoginConnectMessage
                    {
                        UserPrefs = UserPrefs,
                        SelectedServer = message.ServerName
                    }, MessageIdentifiers.Main.InitializeLogin);
                }
                catch (Exception ex)
                {
                    // Any other failure shows the logon error dialog and leaves the launch dialog
                    // open; the outer catch handles only failures raised while showing these
                    // dialogs.
                    SnTrace.WriteLine(ex);
                    ConnectionMessageService.LogonIncuCyteError(ViewService.GetView(), ex);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnShowWait(WaitConnectMessage message)
        {
            try
            {
                // The screen is locked before the indicator is shown; OnHideWait undoes both steps
                // in reverse order.
                WaitService.LockScreen();
                WaitService.ShowIndicator(message.Text);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnShowWaitWithCancel(WaitWithCancelConnectMessage message)
        {
            try
            {
                // Same as OnShowWait, except that the indicator carries the message's cancel
                // callback.
                WaitService.LockScreen();
                WaitService.ShowCancelableIndicator(message.Text, message.OnCancel);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnHideWait(ConnectMessage message)
        {
            try
            {
                WaitService.HideIndicator();
                WaitService.UnlockScreen();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnConnectSuccess(ConnectMessage message)
        {
            try
            {
                // Result is set before the close is queued, so anything that reads Result after
                // the window closes sees OK; BeginInvoke also lets this run from worker threads.
                Result = MessageResult.OK;
                DispatcherService.BeginInvoke(() => WindowingService.Close(UniqueId));
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnConnectFailed(ConnectMessage message)
        {
            try
            {
                // Only resets Result to None. The overload taking ExceptionEventArgs is the one
                // that answers ConnectThread's ConnectFailed event.
                Result = MessageResult.None;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Cancels the token so that late events are ignored, then detaches all seven handlers from
        /// the worker; it does nothing if no device attempt has been started.
        /// </summary>
        private void OnCancelConnect()
        {
            try
            {
                if (_connectionCancelTokenSource != null && _connectionProvider != null)
                {
                    _connectionCancelTokenSource.Cancel();
                    _connectionProvider.ConnectCompleted -= OnConnectCompleted;
                    _connectionProvider.FindFailed -= OnFindFailed;
                    _connectionProvider.ConnectFailed -= OnConnectFailed;
                    _connectionProvider.LoginFailed -= OnLoginFailed;
                    _connectionProvider.GuiDeviceVersionMismatch -= OnGuiDeviceVersionMismatch;
                    _connectionProvider.DeviceErrorState -= OnDeviceErrorState;
                    _connectionProvider.CloseFormRequested -= OnCloseFormRequested;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #region Event handlers

        private void OnConnectCompleted(object sender, ConnectState cs)
        {
            try
            {
                // A cancelled attempt is dropped silently: no session is built and the window
                // stays open.
                if (_connectionCancelTokenSource.IsCancellationRequested)
                {
                    return;
                }

                // Builds the device URI, user and auth token from the stored server name and the
                // credentials in the ConnectState, then creates the device client with a zero time
                // span.
                var serverUri = new IncuCyteDeviceUri(_serverName);
                var user = new User(cs.UserLogin.User);
                var authInfo = IncuCyteDeviceClient.GenerateAuthenticationToken(_serverName,
                    cs.UserLogin.User.UserName, cs.UserLogin.User.Password);
                Session = new IncuCyteDeviceClient(serverUri, user, TimeSpan.Zero, UserPrefs, authInfo);

                // Fire-and-forget: the clock-difference refresh runs in the background, its
                // outcome is not observed, and the dialog closes without waiting for it.
                Task.Run(() =>
                {
                    Session.Apis().DeviceApi().SetDeviceTimeApi().RefreshClockDiff();
                });

                // The server is added and the list saved only when it is absent, so repeated
                // connections to one server neither duplicate it nor rewrite the list.
                var usedServers = new ServerNameCollection();
                if (!usedServers.Contains(_serverName))
                {
                    usedServers.Add(_serverName);
                    usedServers.Save();
                }
                UserPrefs.LastDeviceChosen = Session.SessionDescriptor;
                // Only IncuCyte logins update the stored user name; Windows and other login types
                // leave it unchanged.
                if (user.UserLoginType.TypeCode == UserLoginTypeCode.IncuCyte)
                {
                    StaticUserPreferences.SetPref("lastusername", user.UserName.Replace(" ", USERNAME_SPACE_HOLDER));
                }
                UserPrefs.Save();

                // The licensing warning is queued on the dispatcher ahead of the close that
                // OnConnectSuccess queues right after it.
                if (!cs.IsLicensingValid && Session.SessionType.EnforcesIsLicensingValid)
                {
                    DispatcherService.BeginInvoke(() =>
                    {
                        ConnectionMessageService.ConnectIncuCyteInvalidLicensing(ViewService.GetView(),
                            Session.SessionType);
                    });
                }

                OnConnectSuccess(ConnectMessage.Default);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnFindFailed(object sender, EventArgs e)
        {
            try
            {
                // Each connect-failure handler ignores a cancelled attempt and otherwise shows its
                // message through the dispatcher, because Start was called on a pool thread.
                if (_connectionCancelTokenSource.IsCancellationRequested)
                {
                    return;
                }

                DispatcherService.BeginInvoke(() =>
                {
                    // The dialog names the server from the last connect-device message.
                    ConnectionMessageService.CouldNotFindIncuCyte(ViewService.GetView(), _serverName);
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnConnectFailed(object sender, ExceptionEventArgs e)
        {
            try
            {
                if (_connectionCancelTokenSource.IsCancellationRequested)
                {
                    return;
                }

                DispatcherService.BeginInvoke(() =>
                {
                    // Passes the worker's exception to the error dialog along with the server
                    // name.
                    ConnectionMessageService.ConnectIncuCyteError(ViewService.GetView(), _serverName, e.Exception);
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnLoginFailed(object sender, EventArgs e)
        {
            try
            {
                if (_connectionCancelTokenSource.IsCancellationRequested)
                {
                    return;
                }

                DispatcherService.BeginInvoke(() =>
                {
                    // The message depends on the login type recorded for this attempt; afterwards
                    // the password field is cleared through the messenger so the user types it
                    // again.
                    if (_userLoginTypeCode == UserLoginTypeCode.Windows)
                    {
                        ConnectionMessageService.ConnectDomainUserNotAuthorized(ViewService.GetView());
                    }
                    else
                    {
                        ConnectionMessageService.ConnectIncuCyteFailureLogin(ViewService.GetView());
                    }

                    Messenger.Default.Send(ConnectMessage.Default, MessageIdentifiers.Main.ClearPasswordField);
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnGuiDeviceVersionMismatch(object sender, GuiConnectionDisallowedEventArgs e)
        {
            // A cancelled attempt is ignored, as in the other event handlers.
            if (_connectionCancelTokenSource.IsCancellationRequested)
            {
                return;
            }

            DispatcherService.BeginInvoke(() =>
            {
                // For a yes/no message, confirmation runs ActionOnYes on a new thread under a
                // non-cancelable indicator; declining does nothing. Any other message is shown as
                // an error.
                if (e.IsYesNoMessage)
                {
                    if (GeneralMessageService.AreYouSure(ViewService.GetView(), e.Message, e.Title))
                    {
                        OnShowWait(new WaitConnectMessage() { Text = e.LoadingMessage });
                        new Thread(() =>
                        {
                            try
                            {
                                e.ActionOnYes();

                                // If the action closes the connect view itself, the indicator is
                                // left for that close to remove.
                                if (!e.ConnectViewClosesDuringActionOnYes)
                                {
                                    OnHideWait(ConnectMessage.Default);
                                }
                            }
                            catch (Exception ex)
                            {
                                SnTrace.WriteLine(ex);
                                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                                // The indicator is removed and the error is shown through the
                                // dispatcher.
                                DispatcherService.BeginInvoke(() =>
                                {
                                    // The indicator is hidden and the error shown on the UI
                                    // thread, because this catch runs on the action's own thread.
                                    OnHideWait(ConnectMessage.Default);
                                    GeneralMessageService.ShowError(ViewService.GetView(), ex, "Error Running Operation");
                                });
                            }
                        }).Start();
                    }
                }
                else
                {
                    GeneralMessageService.ShowError(ViewService.GetView(), e.Message, e.Title);
                }
            });
        }

        private void OnDeviceErrorState(object sender, DeviceErrorStateEventArgs e)
        {
            try
            {
                if (_connectionCancelTokenSource.IsCancellationRequested)
                {
                    return;
                }

                DispatcherService.BeginInvoke(() =>
                {
                    // Only the missing D partition state produces a message; other critical error
                    // states are ignored here.
                    if (e.ErrorState == DeviceCriticalErrorState.DPartitionMissing)
                    {
                        ConnectionMessageService.ConnectIncuCyteFailureDeviceMissingDPartition(ViewService.GetView());
                    }
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnCloseFormRequested(object sender, EventArgs e)
        {
            try
            {
                // Worker-requested close: the flag and Cancel result are set first, then the
                // indicator is hidden and the window closed on the UI thread.
                CloseFormRequested = true;
                Result = MessageResult.Cancel;
                DispatcherService.BeginInvoke(() =>
                {
                    OnHideWait(ConnectMessage.Default);
                    WindowingService.Close(UniqueId);
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Solletra.Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion

        #endregion
    }
}
