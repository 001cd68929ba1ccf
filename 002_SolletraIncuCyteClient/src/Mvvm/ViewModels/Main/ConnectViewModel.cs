/*
 * Runs the connect dialog along one of three paths chosen by Connect: opening an archive from a
 * folder, opening a demo when the server name starts with "#", or connecting to a device on a
 * background ConnectThread. The device path reports back through events raised from its task. Each
 * handler first checks the shared cancellation source, which the wait indicator's cancel action
 * trips, and then posts its work to the dispatcher. Success on any path sets Session, saves the
 * names used, and closes the window through OnConnectSuccess with Result OK.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.DomainModel;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Client.Models.Domain;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The connect dialog: log in to a device (the device name "#demo" opens a demo archive
    /// instead), or open an archive from a folder. On success Session holds the new session and
    /// Result is OK.
    /// </summary>
    public class ConnectViewModel : IcViewModelBase, IDialogViewModel
    {
        public enum ConnectMode
        {
            ConnectToDevice,
            OpenArchive
        }

        /// <summary>
        /// Spaces in the saved user name are stored as this character and turned back into spaces
        /// on load.
        /// </summary>
        private const string USERNAME_SPACE_HOLDER = "?";
        private ConnectThread _connectionProvider;
        private CancellationTokenSource _connectionCancelTokenSource;
        private string _serverName;
        private bool _singleThreadedArchiveDemoAnalysis;

        /// <summary>
        /// Raised when the dialog's view is shown or hidden.
        /// </summary>
        public event Action<bool> ViewVisibilityChanged;

        public virtual ConnectMode CurrentConnectMode { get; set; }

        public virtual string SelectedServer { get; set; }

        public virtual string UserName { get; set; }

        public virtual string UnencryptedPassword { get; set; }

        [BindableProperty(false)]
        public ServerNameCollection ServerNames { get; private set; } = new ServerNameCollection();

        public MessageResult Result { get; set; }

        [BindableProperty(false)]
        public bool InitialConnect { get; private set; }

        [BindableProperty(false)]
        public IncuCyteUserPreferences UserPrefs { get; private set; }

        [BindableProperty(false)]
        public IncuCyteSession Session { get; private set; }

        [ServiceProperty(false)]
        protected virtual IConnectService ConnectService => this.GetRequiredService<IConnectService>();

        [ServiceProperty(false)]
        protected virtual IWaitService WaitService => this.GetRequiredService<IWaitService>();

        [ServiceProperty(false)]
        protected virtual IConnectionMessageService ConnectionMessageService => this.GetRequiredService<IConnectionMessageService>();

        [ServiceProperty(false)]
        protected virtual IArchiveMessageService ArchiveMessageService => this.GetRequiredService<IArchiveMessageService>();

        /// <summary>
        /// Fills the fields from the last connection; with command-line details it connects at once.
        /// </summary>
        [Command(false)]
        public void Initialize(IncuCyteUserPreferences userPrefs, bool initialConnect, bool singleThreadedArchiveDemoAnalysis, AutoConnectParams connectParams)
        {
            UserPrefs = userPrefs;
            InitialConnect = initialConnect;
            _singleThreadedArchiveDemoAnalysis = singleThreadedArchiveDemoAnalysis;
            // Falls back to localhost when there are no preferences or no last device was
            // recorded.
            SelectedServer = string.IsNullOrEmpty(userPrefs?.LastDeviceChosen) ? "localhost" : userPrefs.LastDeviceChosen;
            // For example, a saved "lab?user" is loaded as "lab user".
            UserName = StaticUserPreferences.GetPref("lastusername", "").Replace(USERNAME_SPACE_HOLDER, " ");
            CurrentConnectMode = ConnectMode.ConnectToDevice;

            // Auto-connect details replace the remembered server and user name.
            if (connectParams != null && connectParams.IsAutoConnect)
            {
                SelectedServer = connectParams.ServerName;
                UserName = connectParams.UserName;
                UnencryptedPassword = connectParams.Password;
                // Posted, so it runs once the dialog's window is shown: the wait indicator and the
                // demo chooser need the view inside its form.
                DispatcherService.BeginInvoke(Connect);
            }
        }

        [Command(false)]
        public void VisibleChanged(bool visible)
        {
            ViewVisibilityChanged?.Invoke(visible);
        }

        protected void OnCurrentConnectModeChanged()
        {
            // Called when CurrentConnectMode changes value, so Initialize setting ConnectToDevice
            // over the default of ConnectToDevice raises nothing.
            if (CurrentConnectMode == ConnectMode.ConnectToDevice)
                ConnectService.HandleConnectToDeviceSelected();
            else
                ConnectService.HandleOpenArchiveSelected();
        }

        public void Connect()
        {
            try
            {
                if (CurrentConnectMode == ConnectMode.OpenArchive)
                {
                    OpenArchive();
                    return;
                }

                // Both values are trimmed, so a name made only of spaces counts as empty and
                // produces the login failure message.
                string serverName = (SelectedServer ?? string.Empty).Trim();
                string userName = (UserName ?? string.Empty).Trim();
                if (serverName.Length == 0 || userName.Length == 0)
                {
                    ConnectionMessageService.ConnectIncuCyteFailureLogin(ViewService.GetView());
                    return;
                }

                // Any name starting with "#" takes the demo path, and a user name is still
                // required for it.
                if (serverName.StartsWith("#"))
                    OpenDemo(serverName, userName);
                else
                    ConnectToDevice(serverName, userName);
            }
            catch (Exception ex)
            {
                // Errors from the archive and demo paths, and from setting up the device
                // connection, end up here. Failures inside the background connect task are only
                // logged inside that task.
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OpenArchive()
        {
            ArchiveMessageService.GiveBrowsableArchivedInstructions(ViewService.GetView(), UserPrefs);
            // A null path means no folder was chosen. The chosen folder is saved as the next
            // starting point before the archive is opened.
            var path = ConnectService.GetArchiveDirectory(UserPrefs.LastViewMyComputerArchVesselsSearchFromBaseDir);
            if (path == null)
                return;

            UserPrefs.LastViewMyComputerArchVesselsSearchFromBaseDir = path;
            Session = ConnectService.GetArchive(UserPrefs, path);
            if (Session == null)
                return;

            // An invalid licence only produces a warning: the session is still accepted and the
            // dialog closes.
            if (Session.SessionType.EnforcesIsLicensingValid && !Session.Apis().VesselViewApi().IsLicensingValid())
                ConnectionMessageService.ConnectIncuCyteInvalidLicensing(ViewService.GetView(), Session.SessionType);
            OnConnectSuccess();
        }

        private void OpenDemo(string serverName, string userName)
        {
            // A null URI means no demo was chosen, and nothing changes.
            var archiveUri = ConnectService.GetDemoURI(UserPrefs, UserPrefs.LastBrowseDemosSearchFromBaseDir);
            if (archiveUri == null)
                return;

            try
            {
                // The password is encrypted before it is passed on. A rejected login throws
                // InvalidDemoLoginException, which is caught below, and leaves Session as it was.
                Session = IncuCyteDemo.GetSingleton(archiveUri, UserPrefs, new FactoryFactory(), _singleThreadedArchiveDemoAnalysis,
                    userName, (UnencryptedPassword ?? string.Empty).SnEncrypt(), TimeSpan.FromSeconds(3));
                // The user name is saved only after a successful login, with spaces replaced by
                // the placeholder.
                StaticUserPreferences.SetPref("lastusername", userName.Replace(" ", USERNAME_SPACE_HOLDER));
                OnConnectSuccess();
            }
            catch (InvalidDemoLoginException ex)
            {
                SnTrace.WriteLine(ex);
                ConnectionMessageService.ConnectIncuCyteFailureLogin(ViewService.GetView());
                ConnectService.ResetLoginFields();
            }
        }

        private void ConnectToDevice(string serverName, string userName)
        {
            _serverName = serverName;
            // Each attempt creates a new ConnectThread and subscribes these handlers to its
            // events.
            _connectionProvider = new ConnectThread(serverName, userName, (UnencryptedPassword ?? string.Empty).SnEncrypt());
            _connectionProvider.ConnectCompleted += OnConnectCompleted;
            _connectionProvider.FindFailed += OnFindFailed;
            _connectionProvider.ConnectFailed += OnConnectFailed;
            _connectionProvider.LoginFailed += OnLoginFailed;
            _connectionProvider.DeviceErrorState += OnDeviceErrorState;
            // The previous attempt's source is disposed and replaced, so the handlers test the
            // token of the newest attempt.
            _connectionCancelTokenSource?.Dispose();
            _connectionCancelTokenSource = new CancellationTokenSource();
            // Cancelling only sets the token. Start is not given the token, so the connection
            // continues, but the handlers then ignore its results.
            WaitService.ShowCancelableIndicator("Connecting...", () => _connectionCancelTokenSource.Cancel());
            Task.Run(() =>
            {
                try
                {
                    _connectionProvider.Start();
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    GUILogger.Instance.WriteLog(ex);
                }
                finally
                {
                    // Posted to the UI thread once Start returns or throws.
                    DispatcherService.BeginInvoke(() => WaitService.HideIndicator());
                }
            }, _connectionCancelTokenSource.Token);
        }

        /// <summary>
        /// The dialog closes only once its wait indicator is gone (it disables the form) and the
        /// message shown before closing has been answered: a disabled form or one under a modal
        /// message box is not closed.
        /// </summary>
        private void OnConnectSuccess(Action beforeClose = null)
        {
            // Set before the close is posted, so anything that reads Result after the window
            // closes sees OK.
            Result = MessageResult.OK;
            DispatcherService.BeginInvoke(() =>
            {
                // beforeClose runs on the UI thread, after the indicator is hidden and before the
                // window closes.
                WaitService.HideIndicator();
                beforeClose?.Invoke();
                WindowingService.Close(UniqueId);
            });
        }

        private void OnConnectCompleted(object sender, ConnectState cs)
        {
            // A successful login from a cancelled attempt is dropped, and no session is created.
            if (_connectionCancelTokenSource.IsCancellationRequested)
                return;
            try
            {
                var user = new User(cs.UserLogin.User);
                // The token is built from the server name and from the user name and password
                // returned in the connect state.
                var authInfo = IncuCyteDeviceClient.GenerateAuthenticationToken(_serverName, cs.UserLogin.User.UserName, cs.UserLogin.User.Password);
                Session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(_serverName), user, TimeSpan.Zero, UserPrefs, authInfo);
                // The clock difference is refreshed in the background; its result and any error
                // are not awaited here.
                Task.Run(() => Session.Apis().DeviceApi().SetDeviceTimeApi().RefreshClockDiff());

                // The server name is added and saved only when this new collection does not
                // already contain it, so a repeated server is not stored twice.
                var usedServers = new ServerNameCollection();
                if (!usedServers.Contains(_serverName))
                {
                    usedServers.Add(_serverName);
                    usedServers.Save();
                }
                UserPrefs.LastDeviceChosen = Session.SessionDescriptor;
                StaticUserPreferences.SetPref("lastusername", user.UserName.Replace(" ", USERNAME_SPACE_HOLDER));
                UserPrefs.Save();
                // The licensing warning is passed as beforeClose, so it appears after the
                // indicator is hidden and before the dialog closes.
                if (!cs.IsLicensingValid && Session.SessionType.EnforcesIsLicensingValid)
                    OnConnectSuccess(() => ConnectionMessageService.ConnectIncuCyteInvalidLicensing(ViewService.GetView(), Session.SessionType));
                else
                    OnConnectSuccess();
            }
            catch (Exception ex)
            {
                // The error box is posted to the dispatcher because this handler is reached from
                // the connection task.
                SnTrace.WriteLine(ex);
                DispatcherService.BeginInvoke(() => GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source));
            }
        }

        private void OnFindFailed(object sender, EventArgs e)
        {
            if (!_connectionCancelTokenSource.IsCancellationRequested)
                DispatcherService.BeginInvoke(() => ConnectionMessageService.CouldNotFindIncuCyte(ViewService.GetView(), _serverName));
        }

        private void OnConnectFailed(object sender, ExceptionEventArgs e)
        {
            if (!_connectionCancelTokenSource.IsCancellationRequested)
                DispatcherService.BeginInvoke(() => ConnectionMessageService.ConnectIncuCyteError(ViewService.GetView(), _serverName, e.Exception));
        }

        private void OnLoginFailed(object sender, EventArgs e)
        {
            if (_connectionCancelTokenSource.IsCancellationRequested)
                return;
            DispatcherService.BeginInvoke(() =>
            {
                ConnectionMessageService.ConnectIncuCyteFailureLogin(ViewService.GetView());
                // The password is cleared before the login fields are reset.
                UnencryptedPassword = string.Empty;
                ConnectService.ResetLoginFields();
            });
        }

        private void OnDeviceErrorState(object sender, DeviceErrorStateEventArgs e)
        {
            // Only the missing-partition error state produces a message; other error states are
            // ignored here.
            if (!_connectionCancelTokenSource.IsCancellationRequested && e.ErrorState == DeviceCriticalErrorState.DPartitionMissing)
                DispatcherService.BeginInvoke(() => ConnectionMessageService.ConnectIncuCyteFailureDeviceMissingDPartition(ViewService.GetView()));
        }
    }
}
