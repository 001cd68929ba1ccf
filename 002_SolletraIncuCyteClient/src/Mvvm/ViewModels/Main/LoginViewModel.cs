/*
 * Runs a login screen that gathers a server, a user name and a password, and passes the connection
 * request on over the DevExpress default messenger instead of connecting itself. The constructor
 * registers three handlers. Initialize fills the fields from preferences. Auto-connect fills them
 * and calls Connect at once. Clear-password empties the password field. Connect either opens a
 * demo archive or records the server, validates the fields through the login service and sends an
 * initialize-connect-device message. Cancel hands control to the open-connection screen, and
 * Dispose unregisters the handlers.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices;
using Solletra.DomainModel;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    public class LoginViewModel : IcViewModelBase, IDisposable
    {
        // Stands in for spaces in the stored last user name preference - it can't be empty
        private const string USERNAME_SPACE_HOLDER = "?";
        /// <summary>
        /// Makes repeated Dispose calls harmless, so the messenger handlers are unregistered only
        /// once.
        /// </summary>
        private bool _isDisposed = default(bool);
        public LoginViewModel()
        {
            RegisterMessages();
        }
        #region IDisposable
        /// <summary>
        /// Command(false) stops DevExpress POCO generation from turning this public method into a
        /// bound command.
        /// </summary>
        [Command(false)]
        public void Dispose()
        {
            Dispose(true);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    UnregisterMessages();
                }
                _isDisposed = true;
            }
        }
        #endregion
        #region Bindable Properties 
        [BindableProperty]
        public virtual string ServerName {get;set;}
        [BindableProperty]
        public virtual string UserName {get;set;}
        [BindableProperty]
        public virtual string UnencryptedPassword {get;set;}
        /// <summary>
        /// Not virtual and marked BindableProperty(false), so POCO generation adds no change
        /// notification for it.
        /// </summary>
        [BindableProperty(false)]
        public bool IsAutoConnectLoading { get; set; }
        #endregion
        #region Services
        /// <summary>
        /// The POCO runtime overrides these virtual getters to return the registered view services;
        /// the null body is never what callers get at runtime.
        /// </summary>
        [ServiceProperty]
        protected virtual ILoginFocusService LoginFocusService
        {
            get { return null; }
        }
        [ServiceProperty]
        protected virtual ILoginService LoginService
        {
            get { return null; }
        }
        #endregion
        #region Local Properties
        /// <summary>
        /// Set only by auto-connect when the message password is encrypted; otherwise it stays null
        /// or keeps an earlier value.
        /// </summary>
        private string EncryptedPassword { get; set; }
        private IncuCyteUserPreferences UserPrefs { get; set; }
        #endregion
        #region Commands
        [Command]
        public void Connect()
        {
            try
            {
                // A null ServerName or UserName throws here, and the catch below shows the error
                // instead of connecting.
                string serverName = ServerName.Trim();
                string userName = UserName.Trim();
                string encryptedPassword = EncryptedPassword;
                // Demo path: a name such as "#demo" skips the saved-server list and validation,
                // and the untrimmed fields are passed straight to the login service.
                if (serverName.StartsWith("#"))
                {
                    LoginService.OpenDemoArchive(ServerName, UserName, UnencryptedPassword, EncryptedPassword, UserPrefs);
                    return;
                }

                // The trimmed name is persisted only when not already present, so duplicates are
                // not stored; this happens before validation, so a rejected login still records
                // the server.
                var serverNames = new ServerNameCollection();
                if (!serverNames.Contains(serverName))
                {
                    serverNames.Add(serverName);
                    serverNames.Save();
                }
                // if in developer mode, transform the server name to be pointing to the correct device
                if (Solletra.SnDev.IsDebug)
                {
                    // Only the value sent on is rewritten; the saved list keeps the name as typed.
                    serverName = new IncuCyteDeviceUri(serverName).ToString();
                }
                // Validation may rewrite userName and encryptedPassword through ref, using the
                // plain password as input; on false nothing is sent.
                if (!LoginService.ValidateLoginFields(ref userName, ref encryptedPassword, UnencryptedPassword))
                {
                    return;
                }
                // Whatever subscribes to InitializeConnectDevice performs the connection, using
                // the values produced by validation.
                Messenger.Default.Send(new InitializeConnectDeviceConnectMessage
                {
                    ServerName = serverName, 
                    LoginTypeCode = UserLoginTypeCode.IncuCyte,
                    UserName = userName, 
                    Password = encryptedPassword
                }, MessageIdentifiers.Main.InitializeConnectDevice);
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                // Errors are traced, logged and shown in a dialog instead of being rethrown; each
                // handler below follows the same pattern.
                GeneralMessageService.ShowError(ViewService.GetView(), exception, exception.Source);
            }
        }
        [Command]
        public void Cancel()
        {
            try
            {
                // Navigation is sent first, then the open-connection screen is initialized with
                // the UserPrefs this screen received in OnInitialize.
                Messenger.Default.Send(ConnectMessage.Default, MessageIdentifiers.Main.NavigateToOpenConnection);
                Messenger.Default.Send(new InitializeOpenConnectionConnectMessage
                {
                    UserPrefs = UserPrefs
                }, MessageIdentifiers.Main.InitializeOpenConnection);
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                GeneralMessageService.ShowError(ViewService.GetView(), exception, exception.Source);
            }
        }
        #endregion
        #region Private Methods
        private void RegisterMessages()
        {
            // Each registration uses this instance as recipient and a message identifier token,
            // and UnregisterMessages must pass the same pairs to remove them.
            Messenger.Default.Register<InitializeLoginConnectMessage>(this, MessageIdentifiers.Main.InitializeLogin, OnInitialize);
            Messenger.Default.Register<InitializeAutoConnectConnectMessage>(this, MessageIdentifiers.Main.InitializeAutoConnect, OnAutoConnect);
            Messenger.Default.Register<ConnectMessage>(this, MessageIdentifiers.Main.ClearPasswordField, OnClearPassword);
        }
        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<InitializeLoginConnectMessage>(this, MessageIdentifiers.Main.InitializeLogin, OnInitialize);
            Messenger.Default.Unregister<InitializeAutoConnectConnectMessage>(this, MessageIdentifiers.Main.InitializeAutoConnect, OnAutoConnect);
            Messenger.Default.Unregister<ConnectMessage>(this, MessageIdentifiers.Main.ClearPasswordField, OnClearPassword);
        }
        private void OnInitialize(InitializeLoginConnectMessage message)
        {
            try
            {
                UserPrefs = message.UserPrefs;
                ServerName = message.SelectedServer;
                // The stored name has spaces replaced by "?", so "lab?user" is restored as "lab
                // user"; with no stored preference the name is empty.
                UserName = StaticUserPreferences.GetPref("lastusername", "").Replace(USERNAME_SPACE_HOLDER, " ");
                // Clears any password left from a previous visit to the screen.
                UnencryptedPassword = string.Empty;

                // The developer login name is used only when no last user name was stored.
                if (SnDev.DoDeveloperBehavior() && String.IsNullOrWhiteSpace(UserName))
                {
                    UserName = SnDev.Developers.Current.LoginAs;
                }

                // Server and user are prefilled, so the cursor goes to the password box.
                LoginFocusService.FocusPassword();
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                GeneralMessageService.ShowError(ViewService.GetView(), exception, exception.Source);
            }
        }
        private void OnAutoConnect(InitializeAutoConnectConnectMessage message)
        {
            try
            {
                // The finally block resets the flag even if filling the fields throws.
                IsAutoConnectLoading = true;
                ServerName = message.ServerName;
                UserName = message.UserName;
                UnencryptedPassword = string.Empty;
                // An encrypted password leaves UnencryptedPassword empty. A plain one leaves
                // EncryptedPassword at whatever value it held before.
                if (message.IsEncrypted)
                {
                    EncryptedPassword = message.Password;
                }
                else
                {
                    UnencryptedPassword = message.Password;
                }
                // Connect runs synchronously here, and its own catch handles its failures, so the
                // flag stays set for the whole attempt.
                Connect();
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                GeneralMessageService.ShowError(ViewService.GetView(), exception, exception.Source);
            }
            finally
            {
                IsAutoConnectLoading = false;
            }
        }
        private void OnClearPassword(ConnectMessage message)
        {
            try
            {
                // Only the password is cleared; server and user name are kept.
                UnencryptedPassword = string.Empty;
                LoginFocusService.FocusPassword();
            }
            catch (Exception exception)
            {
                SnTrace.WriteLine(exception);
                GUILogger.Instance.WriteLog(exception);
                GeneralMessageService.ShowError(ViewService.GetView(), exception, exception.Source);
            }
        }
        #endregion
    }
}
