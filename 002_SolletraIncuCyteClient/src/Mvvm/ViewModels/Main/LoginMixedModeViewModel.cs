/*
 * View model for a login screen that connects to a chosen server either with a typed user name and
 * password or with Windows credentials. The constructor subscribes to an initialization message,
 * and the handler fills in the server and last user name, clears the password and places focus.
 * Connect and ConnectWithWindows get credentials through LoginService and pass them on by sending
 * a connect-device message; server names starting with "#" open a demo archive instead. Dispose
 * removes the subscription. Exceptions in the handler and both commands are traced, logged and
 * shown in an error dialog instead of propagating.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.DomainModel;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Log;
using System;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    public class LoginMixedModeViewModel : IcViewModelBase, IDisposable
    {
        /// <summary>
        /// When the last user name is read back, every "?" becomes a space, so a stored "jo?doe"
        /// shows as "jo doe".
        /// </summary>
        private const String USERNAME_SPACE_HOLDER = "?";

        /// <summary>
        /// Makes Dispose idempotent, so the messenger unregistration runs at most once.
        /// </summary>
        private bool _isDisposed = false;

        public LoginMixedModeViewModel()
            : base()
        {
            // The messenger keeps this registration until Dispose is called.
            RegisterMessages();
        }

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

        [BindableProperty]
        public virtual String ServerName { get; set; }

        [BindableProperty]
        public virtual String UserName { get; set; }

        [BindableProperty]
        public virtual String UnencryptedPassword { get; set; }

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

        /// <summary>
        /// Passed as-is to the demo archive, and as the starting value that ValidateLoginFields may
        /// replace.
        /// </summary>
        private String EncryptedPassword { get; set; }

        /// <summary>
        /// Set from the initialization message and only used when opening a demo archive.
        /// </summary>
        private IncuCyteUserPreferences UserPrefs { get; set; }

        [Command]
        public void Connect()
        {
            try
            {
                // A null ServerName or UserName throws here, and the catch below reports it.
                String targetDevice = this.ServerName.Trim();
                String username = this.UserName.Trim();
                String unencryptedPassword = this.UnencryptedPassword;
                String encryptedPassword = this.EncryptedPassword;

                // The "#" prefix takes the demo path, which receives the untrimmed property values
                // and skips saving the server name.
                if (targetDevice.StartsWith("#"))
                {
                    this.LoginService.OpenDemoArchive(
                        this.ServerName,
                        this.UserName,
                        this.UnencryptedPassword,
                        this.EncryptedPassword,
                        this.UserPrefs);
                    return;
                }

                // A server name is added and saved only if the list does not already hold it, so
                // repeated logins create no duplicates.
                ServerNameCollection serverCollection = new ServerNameCollection();
                if (!serverCollection.Contains(targetDevice))
                {
                    serverCollection.Add(targetDevice);
                    serverCollection.Save();
                }

                // In debug builds the name is replaced by its IncuCyteDeviceUri string form before
                // it is sent.
                if (Solletra.SnDev.IsDebug)
                {
                    targetDevice = new Solletra.IncuCyte.Models.Devices.IncuCyteDeviceUri(targetDevice).ToString();
                }

                // The service may rewrite username and encryptedPassword through ref; a false
                // result stops the connect with nothing sent.
                if (this.LoginService.ValidateLoginFields(ref username, ref encryptedPassword, unencryptedPassword) == false)
                {
                    return;
                }

                // The message carries the possibly rewritten name and the encrypted password,
                // never the typed plain-text password.
                Messenger.Default.Send(new InitializeConnectDeviceConnectMessage
                {
                    ServerName = targetDevice,
                    LoginTypeCode = Solletra.IncuCyte.Models.Domain.Users.UserLoginTypeCode.IncuCyte,
                    UserName = username,
                    Password = encryptedPassword,
                }, MessageIdentifiers.Main.InitializeConnectDevice);
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source);
            }
        }

        [Command]
        public void ConnectWithWindows()
        {
            try
            {
                String username = String.Empty;
                String encryptedPassword = String.Empty;

                // The service supplies both credentials through out parameters; here ServerName is
                // neither trimmed nor added to the saved list.
                if (this.LoginService.ConnectWithWindows(out username, out encryptedPassword) == false)
                {
                    return;
                }
                Messenger.Default.Send(new InitializeConnectDeviceConnectMessage
                {
                    ServerName = this.ServerName,
                    LoginTypeCode = Solletra.IncuCyte.Models.Domain.Users.UserLoginTypeCode.Windows,
                    UserName = username,
                    Password = encryptedPassword,
                }, MessageIdentifiers.Main.InitializeConnectDevice);
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source);
            }
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<InitializeLoginMixedModeConnectMessage>(this, MessageIdentifiers.Main.InitializeLoginMixedMode, this.OnInitialize);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<InitializeLoginMixedModeConnectMessage>(this, MessageIdentifiers.Main.InitializeLoginMixedMode, this.OnInitialize);
        }

        private void OnInitialize(InitializeLoginMixedModeConnectMessage message)
        {
            try
            {
                // Kept for a later demo-archive open from Connect.
                this.UserPrefs = message.UserPrefs;

                //Get last used server and current username
                this.ServerName = message.SelectedServer;
                this.UserName = StaticUserPreferences.GetPref("lastusername", "").Replace(USERNAME_SPACE_HOLDER, " ");
                this.UnencryptedPassword = String.Empty;

                // The developer login name is used only when no saved user name exists.
                if (SnDev.DoDeveloperBehavior() && String.IsNullOrWhiteSpace(this.UserName))
                {
                    this.UserName = Solletra.SnDev.Developers.Current.LoginAs;
                }

                // Focus goes to the user name box when it is blank, otherwise straight to the
                // password box.
                if (String.IsNullOrWhiteSpace(this.UserName))
                {
                    this.LoginFocusService.FocusUserName();
                }
                else
                {
                    this.LoginFocusService.FocusPassword();
                }
            }
            catch (Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source);
            }
        }
    }
}
