/*
 * Runs the security section's menu over the DevExpress messenger. Its commands send navigation and
 * save/cancel requests as SecurityMessage.Default under different MessageIdentifiers.Security
 * tokens. Its handlers receive messages that show or hide the sub-menu buttons, mark the selected
 * item and track unsaved settings. The instance subscribes to Messenger.Default in its constructor
 * and stays subscribed until Dispose(true) unregisters the same seven handlers. Visibility and
 * selection changes go through DispatcherService.BeginInvoke, but the unsaved-changes flag is set
 * on the sending thread and pushed to the commands with RaiseCanExecuteChanged.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.Log;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// Holds no navigation state of its own: the receivers of the sent messages do the work, and
    /// this class only mirrors what they report back in bindable flags.
    /// </summary>
    public class SecurityMenuViewModel: IcViewModelBase, IDisposable
    {
        /// <summary>
        /// Makes Dispose idempotent, so a second call does not try to unregister the handlers
        /// again.
        /// </summary>
        private bool _isDisposed;

        // Constructors
        public SecurityMenuViewModel()
        {
            // Handlers are live from construction onward, so messages sent before the view binds
            // still update the flags.
            RegisterMessages();
        }

        #region IDisposable Members
        /// <summary>
        /// Command(false) stops the DevExpress POCO generator from exposing Dispose as a bindable
        /// command.
        /// </summary>
        [Command(false)]
        public void Dispose()
        {
            this.Dispose(true);
        }

        /// <summary>
        /// A disposing value of false skips unregistering but still marks the instance disposed, so
        /// a later Dispose(true) would do nothing.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!_isDisposed)
            {
                if ( disposing)
                    UnregisterMessages();

                _isDisposed = true;
            }
        }
        #endregion

        #region Observable properties
        /// <summary>
        /// The IsSelected flags are written only by OnRefreshMenu; the commands never set them
        /// directly.
        /// </summary>
        [BindableProperty]
        public virtual  Boolean UsersIsSelected  {get; set;}

        [BindableProperty]
        public virtual  Boolean AddUserIsSelected  {get; set;}

        /// <summary>
        /// The Visible flags are written only by the show/hide sub-menu handlers, in pairs for
        /// settings and in threes for users.
        /// </summary>
        [BindableProperty]
        public virtual  Boolean AddUserVisible  {get; set;}

        [BindableProperty]
        public virtual  Boolean AddDomainUserIsSelected  {get; set;}

        [BindableProperty]
        public virtual  Boolean AddDomainUserVisible  {get; set;}


        [BindableProperty]
        public virtual Boolean RefreshUsersVisible { get; set; }

        [BindableProperty]
        public virtual  Boolean SaveSettingVisible  { get; set; }

        [BindableProperty]
        public virtual  Boolean CancelSettingsVisible  { get; set; }

        [BindableProperty]
        public virtual  Boolean SettingsIsSelected  { get; set; }
        #endregion


        #region Services
        /// <summary>
        /// The getter body returns null. With the DevExpress POCO pattern, a
        /// ViewModelSource-generated subclass overrides this virtual property to resolve the
        /// service. If the instance is built with a plain new, the property stays null and
        /// OnShowUsersSubMenu would end in its catch block.
        /// </summary>
        [ServiceProperty]
        protected virtual ISettingDataService SettingDataService { get { return null; } }
        #endregion

        #region Helpers
        /// <summary>
        /// Backs both CanSaveSettings and CanCancelSettings. It raises no change notification, so
        /// every write must be followed by RaiseCanExecuteChanged for the buttons to update.
        /// </summary>
        private Boolean HasUnsavedSettingsChanges { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Each command only sends a message. The token selects which registered recipient reacts,
        /// and any exception from a synchronous handler surfaces here and is logged and shown.
        /// </summary>
        [Command]
        public void ShowUserList()
        {
            try
            {
                // Only recipients registered with this exact token and the SecurityMessage type
                // receive the message.
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        [Command]
        public void ShowAddUser()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToAddUser);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        [Command]
        public void ShowAddDomainUser()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToAddDomainUser);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Asks the user list to reload. Unlike the Show commands, this does not navigate.
        /// </summary>
        [Command]
        public void RefreshUsers()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.RefreshUserList);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        [Command]
        public void ShowSettings()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToSettings);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// CanSaveSettings is polled for enablement, so the command is active only between a
        /// SettingsChanged message and a SettingsSavedOrCanceled message.
        /// </summary>
        [Command(CanExecuteMethodName = "CanSaveSettings")]
        public void SaveSettings()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.SaveSettings);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        [Command(CanExecuteMethodName="CanCancelSettings" )]
        public void CancelSettings()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.CancelSettings);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }
        #endregion

        #region Command Status
        /// <summary>
        /// For example, after SettingsChanged the flag is true and this returns true. After
        /// SaveSettings leads to SettingsSavedOrCanceled, it returns false again.
        /// </summary>
        protected Boolean CanSaveSettings()
        {
            return HasUnsavedSettingsChanges;
        }

        protected Boolean CanCancelSettings()
        {
            return HasUnsavedSettingsChanges;
        }
        #endregion

        #region Message Handling 
        private void RegisterMessages()
        {
            // RefreshMenu is the only subscription that uses its own message type, so it carries
            // the four selection flags instead of just a token.
            Messenger.Default.Register<RefreshMenuSecurityMessage>(this, MessageIdentifiers.Security.RefreshMenu, OnRefreshMenu);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.SettingsChanged, OnSettingsChanged);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.SettingsSavedOrCanceled, OnSettingsSavedOrCancelled);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.ShowSettingsSubMenu, OnShowSettingsSubMenu);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.HideSettingsSubMenu, OnHideSettingsSubMenu);

            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.ShowUsersSubMenu, OnShowUsersSubMenu);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.HideUsersSubMenu, OnHideUsersSubMenu);
        }

        /// <summary>
        /// Each Unregister call must repeat the message type, token and handler used in
        /// RegisterMessages, or that subscription is left in place.
        /// </summary>
        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<RefreshMenuSecurityMessage>(this, MessageIdentifiers.Security.RefreshMenu, OnRefreshMenu);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.SettingsChanged, OnSettingsChanged);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.SettingsSavedOrCanceled, OnSettingsSavedOrCancelled);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.ShowSettingsSubMenu, OnShowSettingsSubMenu);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.HideSettingsSubMenu, OnHideSettingsSubMenu);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.ShowUsersSubMenu, OnShowUsersSubMenu);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.HideUsersSubMenu, OnHideUsersSubMenu);
        }

        /// <summary>
        /// Runs on whatever thread sent the message, because no dispatcher is used for the flag or
        /// the CanExecute notifications.
        /// </summary>
        private void OnSettingsChanged(SecurityMessage message)
        {
            try
            {
                this.HasUnsavedSettingsChanges = true;
                // Both commands read the same flag, so both have to be refreshed. Refreshing only
                // one would leave the other button stale.
                this.RaiseCanExecuteChanged(vm => vm.SaveSettings());
                this.RaiseCanExecuteChanged(vm => vm.CancelSettings());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnSettingsSavedOrCancelled(SecurityMessage message)
        {
            try
            {
                // Resets the flag whether the change was saved or cancelled, which disables both
                // buttons until the next SettingsChanged.
                this.HasUnsavedSettingsChanges = false;
                this.RaiseCanExecuteChanged(vm => vm.SaveSettings());
                this.RaiseCanExecuteChanged(vm => vm.CancelSettings());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// BeginInvoke only queues the lambda, so the catch covers scheduling alone. An exception
        /// inside the lambda would be raised later on the dispatcher thread, outside this handler.
        /// </summary>
        private void OnShowSettingsSubMenu(SecurityMessage message)
        {
            try
            {
                DispatcherService.BeginInvoke(() =>
                {
                    this.SaveSettingVisible = true;
                    this.CancelSettingsVisible = true;
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnHideSettingsSubMenu(SecurityMessage message)
        {
            try
            {
                // Hides both settings buttons together, mirroring OnShowSettingsSubMenu, so they
                // are never shown separately.
                DispatcherService.BeginInvoke(() =>
                {
                    this.SaveSettingVisible = false;
                    this.CancelSettingsVisible = false;
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnShowUsersSubMenu(SecurityMessage message)
        {
            Boolean canAddDomainUsers;

            try
            {
                // The service is queried on the calling thread before dispatching, so the lambda
                // captures only a bool. If this call throws, none of the three user buttons is
                // shown.
                canAddDomainUsers = this.SettingDataService.AllowWinAuth();

                DispatcherService.BeginInvoke(() =>
                {
                    this.AddUserVisible = true;
                    // The domain-user button follows the setting, while Add User and Refresh are
                    // always shown together.
                    this.AddDomainUserVisible = canAddDomainUsers;
                    this.RefreshUsersVisible = true;
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Hides all three user buttons, including the domain-user button, regardless of the
        /// AllowWinAuth setting.
        /// </summary>
        private void OnHideUsersSubMenu(SecurityMessage message)
        {
            try
            {
                DispatcherService.BeginInvoke(() =>
                {
                    this.AddUserVisible = false;
                    this.AddDomainUserVisible = false;
                    this.RefreshUsersVisible = false;
                });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnRefreshMenu(RefreshMenuSecurityMessage message)
        {
            
            try
            {
                // The lambda captures the message itself and reads its four flags only when the
                // dispatcher runs it.
                DispatcherService.BeginInvoke(() =>
                    {
                        // Each flag is copied as sent, and nothing here forces exactly one item to
                        // be selected.
                        this.UsersIsSelected = message.IsUserMenu;
                        this.AddUserIsSelected = message.IsAddUserMenu;
                        this.AddDomainUserIsSelected = message.IsAddDomainUserMenu;
                        this.SettingsIsSelected = message.IsSettingsMenu;
                    });
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion
    }
}
