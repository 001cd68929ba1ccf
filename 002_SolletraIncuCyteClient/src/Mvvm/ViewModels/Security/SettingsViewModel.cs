/*
 * Lets an administrator edit security settings (Windows authentication allow/require, inactivity
 * timeout and auto-log-off timeout) and keep the edits apart from the last loaded or saved values.
 * Messenger messages drive the flow: InitializeSetting loads values from the setting data service
 * into both the stored and the selected properties. SaveSettings persists the selected values,
 * CancelSettings restores the stored ones, and IsChanged answers whether navigation may continue.
 * Each tracked property change re-checks IsDirty and broadcasts SettingsChanged or
 * SettingsSavedOrCanceled. Messages are registered in the constructor and unregistered on Dispose,
 * and IsDirty is only meaningful once InitializeSetting has filled the stored values.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;

#endregion

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    public class SettingsViewModel : IcViewModelBase, IDisposable
    {
        /// <summary>
        /// Description that marks the no-timeout option. When inactivity uses it, auto-log-off is
        /// forced to a matching entry, which is added with value 0 if absent.
        /// </summary>
        private const string DEFAULT_TIMER = "Never";
        /// <summary>
        /// Description selected for auto-log-off when inactivity moves off "Never". If no option
        /// has this description, FirstOrDefault leaves the selection null.
        /// </summary>
        private const string DEFAULT_AUTOLOGOFFTIMER = "5 minutes";
        private bool _isDisposed;

        public SettingsViewModel()
        {
            //
            // register for interested messages
            //
            RegisterMessages();
        }

        /// <summary>
        /// While true, IsDirty reports false, so the OnChangesMade callbacks raised by
        /// OnInitialize's assignments broadcast SettingsSavedOrCanceled rather than
        /// SettingsChanged.
        /// </summary>
        [BindableProperty] public virtual bool IsLoading { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChangesMade))]
        public virtual bool AllowWinAuth_Selected { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChangesMade))]
        public virtual bool RequireWinAuth_Selected { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChangesMade))]
        public virtual bool AllowVesselSharing { get; set; }

        public virtual List<SettingsTimerInterval> InactivityTimerOptions { get; set; }

        /// <summary>
        /// Changed in place by OnInactivitySelectionChanged (the "Never" entry is added or
        /// removed), and replaced with a fresh list on every initialize.
        /// </summary>
        public virtual List<SettingsTimerInterval> AutoLogOffTimerOptions { get; set; }

        /// <summary>
        /// Its change handler reassigns AutoLogOffTimer_Selected, so any code that sets both must
        /// set this one first.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnInactivitySelectionChanged))]
        public virtual SettingsTimerInterval InactivityTimer_Selected { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnChangesMade))]
        public virtual SettingsTimerInterval AutoLogOffTimer_Selected { get; set; }

        /// <summary>
        /// Not part of IsDirty; it only follows whether inactivity is "Never".
        /// </summary>
        [BindableProperty]
        public virtual bool AutoLogOffEnable { get; set; }

        /// <summary>
        /// Stored values are the baseline from the last initialize or successful save; IsDirty
        /// compares against them and Cancel restores from them.
        /// </summary>
        private SettingsTimerInterval InactivityTimer_Stored { get; set; }
        private SettingsTimerInterval AutoLogOffTimer_Stored { get; set; }

        private bool AllowWinAuth_Stored { get; set; }
        private bool RequireWinAuth_Stored { get; set; }

        /// <summary>
        /// Timers are compared by Description rather than by reference, so a different instance
        /// with the same text, such as a re-added "Never" entry, still counts as unchanged. For
        /// example, stored AllowWinAuth true and selected false makes this true.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                if (IsLoading)
                    return false;

                return AllowWinAuth_Stored != AllowWinAuth_Selected ||
                       RequireWinAuth_Stored != RequireWinAuth_Selected ||
                       InactivityTimer_Stored.Description != InactivityTimer_Selected.Description ||
                       AutoLogOffTimer_Stored.Description != AutoLogOffTimer_Selected.Description;
            }
        }

        /// <summary>
        /// DevExpress POCO view models override these null-returning virtual getters to resolve the
        /// registered services.
        /// </summary>
        [ServiceProperty]
        protected virtual IMainFormService MainFormService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual ISettingDataService SettingDataService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual IUserDataService UserDataService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual IManagementMessageService ManagementMessageService
        {
            get { return null; }
        }

        /// <summary>
        /// Runs after each tracked property change, so the latest broadcast always matches the
        /// current dirty state.
        /// </summary>
        public void OnChangesMade()
        {
            if (IsDirty)
            {
                Messenger.Default.Send(SecurityMessage.Default,
                    ViewModels.Common.MessageIdentifiers.Security.SettingsChanged);
            }
            else
            {
                Messenger.Default.Send(SecurityMessage.Default,
                    ViewModels.Common.MessageIdentifiers.Security.SettingsSavedOrCanceled);
            }
        }

        /// <summary>
        /// Keeps the auto-log-off choices consistent with inactivity. "Never" inactivity allows
        /// only "Never" auto-log-off and disables the control. Any other inactivity removes "Never"
        /// and falls back to "5 minutes". OnChangesMade is then called explicitly to cover both
        /// property changes.
        /// </summary>
        public void OnInactivitySelectionChanged()
        {
            if (InactivityTimer_Selected.Description == DEFAULT_TIMER)
            {
                if (!AutoLogOffTimerOptions.Exists(c => c.Description == DEFAULT_TIMER))
                    AutoLogOffTimerOptions.Add(new SettingsTimerInterval(DEFAULT_TIMER, 0));

                AutoLogOffTimer_Selected =
                    AutoLogOffTimerOptions.Where(t => t.Description == DEFAULT_TIMER).FirstOrDefault();

                AutoLogOffEnable = false;
            }
            else
            {
                // remove default timer setting if exists
                if (AutoLogOffTimerOptions.Exists(c => c.Description == DEFAULT_TIMER))
                    AutoLogOffTimerOptions.RemoveAt(
                        AutoLogOffTimerOptions.FindIndex(c => c.Description == DEFAULT_TIMER));

                AutoLogOffTimer_Selected =
                    AutoLogOffTimerOptions.Where(t => t.Description == DEFAULT_AUTOLOGOFFTIMER)
                        .FirstOrDefault(); // 5 minutes autologoff is default

                AutoLogOffEnable = true;
            }

            OnChangesMade();
        }

        /// <summary>
        /// The message payload is not used. On success, the selected values become the stored
        /// baseline, so IsDirty turns false before SettingsSavedOrCanceled is sent. An early return
        /// or an exception leaves the stored values as they were, so the view stays dirty.
        /// </summary>
        public void Save(SecurityMessage message)
        {
            try
            {
                // Demo sessions show a notice and never persist anything.
                if (SettingDataService.IsDemoSession())
                {
                    DemoMessageService.CannotSaveSecuritySettings(ViewService.GetView());
                    return;
                }

                //
                // when windows auth is required, make sure an active
                // windows administrator user exists
                //
                if (RequireWinAuth_Selected)
                {
                    //
                    // get list of login users from the database
                    // 
                    var userDataItemList = UserDataService.RetrieveUsers();
                    //
                    // get those users with win auth
                    //
                    var windowsAuthUsers =
                        userDataItemList.Where(
                            user =>
                                (user.UserType ==
                                 UserLoginTypeCode.Windows.ToUserLoginType().FriendlyName) &&
                                (user.PermissionLevel == UserPermissionLevelTypeCode.Admin.ToString()) &&
                                user.Active);

                    // Requiring Windows authentication needs at least one active Windows user with
                    // Admin permission. Type and level are matched as strings, against the login
                    // type's friendly name and the enum name. With none found, the save is refused
                    // after the message.
                    if (!windowsAuthUsers.Any())
                    {
                        //
                        // show error message
                        //
                        ManagementMessageService.SaveSettingsAdminDomainUserDoesNotExist(ViewService.GetView());
                        return;
                    }
                }

                // Timers are persisted by their numeric Value, the same key OnInitialize uses to
                // find them again.
                SettingDataService.SaveSettings(InactivityTimer_Selected.Value, AutoLogOffTimer_Selected.Value,
                    AllowWinAuth_Selected, RequireWinAuth_Selected);

                AllowWinAuth_Stored = AllowWinAuth_Selected;
                InactivityTimer_Stored = InactivityTimer_Selected;
                AutoLogOffTimer_Stored = AutoLogOffTimer_Selected;
                RequireWinAuth_Stored = RequireWinAuth_Selected;

                ManagementMessageService.UpdatedSecuritySettings(ViewService.GetView());

                Messenger.Default.Send(SecurityMessage.Default,
                    ViewModels.Common.MessageIdentifiers.Security.SettingsSavedOrCanceled);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                this.ShowError(ex, ex.Source);
            }
        }

        public void Cancel(SecurityMessage message)
        {
            try
            {
                // Each assignment fires its change handler and re-broadcasts the dirty state.
                AllowWinAuth_Selected = AllowWinAuth_Stored;
                RequireWinAuth_Selected = RequireWinAuth_Stored;
                InactivityTimer_Selected = InactivityTimer_Stored;
                // This must come after the inactivity restore, because that restore triggers
                // OnInactivitySelectionChanged, which overwrites the auto-log-off selection with
                // "Never" or "5 minutes".
                AutoLogOffTimer_Selected = AutoLogOffTimer_Stored;

                Messenger.Default.Send(SecurityMessage.Default,
                    ViewModels.Common.MessageIdentifiers.Security.SettingsSavedOrCanceled);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                this.ShowError(ex, ex.Source);
            }
        }

        #region Messaging 

        /// <summary>
        /// Each registration names this instance as recipient, so UnregisterMessages can remove
        /// exactly these handlers.
        /// </summary>
        private void RegisterMessages()
        {
            Messenger.Default.Register<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.InitializeSetting, OnInitialize); //UserSettingView

            Messenger.Default.Register<SecurityMessage>(this, ViewModels.Common.MessageIdentifiers.Security.SaveSettings,
                Save);

            Messenger.Default.Register<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.CancelSettings, Cancel);

            Messenger.Default.Register<IsChangedSecurityMessage>(this, ViewModels.Common.MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.InitializeSetting, OnInitialize); //UserSettingView

            Messenger.Default.Unregister<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.SaveSettings, Save);

            Messenger.Default.Unregister<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.CancelSettings, Cancel);

            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, ViewModels.Common.MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        #endregion

        #region Message Processing

        /// <summary>
        /// Ordering matters. Setting InactivityTimer_Selected fires OnInactivitySelectionChanged,
        /// which edits AutoLogOffTimerOptions and overwrites the auto-log-off selection, so the
        /// auto-log-off lookup and assignment come afterwards. For example, with inactivity "Never"
        /// and a stored auto-log-off value of 0, the handler adds the value-0 "Never" entry and the
        /// lookup then finds it.
        /// </summary>
        private void OnInitialize(SecurityMessage obj)
        {
            try
            {
                IsLoading = true;

                AllowWinAuth_Stored = SettingDataService.AllowWinAuth();
                AllowWinAuth_Selected = AllowWinAuth_Stored;

                RequireWinAuth_Stored = SettingDataService.RequireWinAuth();
                RequireWinAuth_Selected = RequireWinAuth_Stored;

                //
                // get various gui lists
                //
                InactivityTimerOptions = SettingsTimerInterval.GetIntervalsUsedForInactivitySetting();
                AutoLogOffTimerOptions = SettingsTimerInterval.GetIntervalsUsedForAutoLogOffSetting();

                var inactivityTimeout = SettingDataService.InactivityTimer();
                // Stored timers are found by matching the persisted numeric value against the
                // option lists.
                InactivityTimer_Stored = InactivityTimerOptions
                    .Where(c => c.Value == inactivityTimeout)
                    .FirstOrDefault();

                InactivityTimer_Selected = InactivityTimer_Stored;

                var autoLogoffTimeout = SettingDataService.AutoLogOffTimer();
                AutoLogOffTimer_Stored = AutoLogOffTimerOptions
                    .Where(c => c.Value == autoLogoffTimeout)
                    .FirstOrDefault();

                AutoLogOffTimer_Selected = AutoLogOffTimer_Stored;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                this.ShowError(ex, ex.Source);
            }
            finally
            {
                // Reset in finally so a failed load does not leave IsDirty stuck at false.
                IsLoading = false;
            }
        }

        /// <summary>
        /// The sender reads ContinueNavigation after sending. It is true when clean. When dirty, it
        /// is the user's answer to the confirmation prompt if PromptForSave is set, otherwise
        /// false. An exception after the first assignment leaves navigation allowed.
        /// </summary>
        private void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                message.ContinueNavigation = true;

                if (IsDirty)
                {
                    if (message.PromptForSave)
                    {
                        message.ContinueNavigation = ManagementMessageService.ConfirmUnsavedSetttingsChanges(
                            ViewService.GetView());
                    }
                    else
                    {
                        message.ContinueNavigation = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                this.ShowError(ex, ex.Source);
            }
        }

        #endregion

        [Command(false)]
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// _isDisposed makes repeated calls harmless; only the disposing path unregisters the
        /// messages.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed) return;

            if (disposing)
            {
                //
                // unregister
                //
                UnregisterMessages();
            }

            _isDisposed = true;
        }

        /// <summary>
        /// Errors are logged and shown, then rethrown so the caller still sees the failure.
        /// </summary>
        public override bool HasUnsavedChanges()
        {
            try
            {
                return IsDirty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                this.ShowError(ex, ex.Source);
                throw;
            }
        }
    }
}
