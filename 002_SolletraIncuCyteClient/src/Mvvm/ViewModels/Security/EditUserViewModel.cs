/*
 * Backs the screen that edits one user's permission level and active flag, driven by messages. An
 * initialize message loads permission levels and users and selects a user by ID. A refresh message
 * reloads the grid once any unsaved edits are confirmed, and an is-changed message reports whether
 * navigation may go on. Editor fields are copied from SelectedUser and compared back to it by
 * IsDirty, which enables Save. IsLoading, IsSaving and IsNavigating switch that comparison off
 * while the code itself is rewriting the fields.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Log;
using Solletra.IncuCyte.Client.Models.Security;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using static Solletra.IncuCyte.Models.Domain.Users.UserLoginTypeCodeExtensions;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    public class EditUserViewModel : IcViewModelBase, IDisposable, ISelectedUser, IUserGridItemListDataContext
    {
        #region Private fields

        /// <summary>
        /// Set by the first Dispose call so that later calls skip unregistering.
        /// </summary>
        bool _isDisposed;

        #endregion

        #region Constructors

        public EditUserViewModel()
        {
            // Message handlers are live from construction until Dispose unregisters them.
            RegisterMessages();
        }

        #endregion

        #region Bindable properties

        #region IsLoading

        /// <summary>
        /// In the DevExpress POCO proxy, virtual BindableProperty members raise PropertyChanged,
        /// and any OnPropertyChangedMethodName method runs after the value changes.
        /// </summary>
        [BindableProperty]
        public virtual bool IsLoading { get; set; }

        #endregion IsLoading

        #region IsSaving

        [BindableProperty]
        public virtual bool IsSaving { get; set; }

        #endregion IsSaving

        #region IsNavigating

        [BindableProperty]
        public virtual bool IsNavigating { get; set; }

        #endregion IsNavigating

        #region UserName

        [BindableProperty]
        public virtual string UserName { get; set; }

        #endregion UserName

        #region ActiveFilterString

        [BindableProperty]
        public virtual string ActiveFilterString { get; set; }

        #endregion ActiveFilterString

        #region PermissionLevelList

        [BindableProperty]
        public virtual List<string> PermissionLevelList { get; set; }

        #endregion PermissionLevelList

        #region SelectedPermissionLevel

        /// <summary>
        /// Any change re-evaluates whether Save can run.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnSelectedPermissionLevelChanged))]
        public virtual string SelectedPermissionLevel { get; set; }

        #endregion SelectedPermissionLevel

        #region IsActive

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnIsActiveChanged))]
        public virtual bool IsActive { get; set; }

        #endregion IsActive

        #region UserList

        [BindableProperty]
        public virtual List<UserGridItem> UserList { get; set; }

        #endregion UserList

        #region SelectedUser

        /// <summary>
        /// Assigning this copies the user's values into the editor fields or hands off to the
        /// domain-user editor; see OnSelectedUserChanged.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnSelectedUserChanged))]
        public virtual UserGridItem SelectedUser { get; set; }

        #endregion SelectedUser

        #endregion Bindable properties

        #region Service properties

        #region MainFormService

        /// <summary>
        /// The null body applies only to a plain instance; the POCO proxy overrides the getter to
        /// resolve the registered service.
        /// </summary>
        [ServiceProperty]
        protected virtual IMainFormService MainFormService
        {
            get { return null; }
        }

        #endregion MainFormService

        #region UserDataService

        [ServiceProperty]
        protected virtual IUserDataService UserDataService
        {
            get { return null; }
        }

        #endregion UserDataService

        #region ManagementMessageService

        [ServiceProperty]
        protected virtual IManagementMessageService ManagementMessageService
        {
            get { return null; }
        }

        #endregion ManagementMessageService

        #endregion Service properties

        #region Private properties

        #region IsDirty

        bool IsDirty
        {
            get
            {
                // These flags mark changes made by the code rather than by the user. Without this
                // check, loading or reselecting a user would count as an unsaved edit.
                if (IsLoading || IsSaving || IsNavigating)
                {
                    return false;
                }

                if (SelectedUser == null)
                {
                    return false;
                }

                // For example, if the stored level is A and the picker now shows B, the user
                // counts as dirty. Switching back to A makes the user clean again.
                return SelectedPermissionLevel != SelectedUser.PermissionLevel ||
                       IsActive != SelectedUser.Active;
            }
        }

        #endregion IsDirty

        #endregion Private properties

        #region Public commands

        #region Save

        [Command(CanExecuteMethodName = nameof(CanSave))]
        public void Save()
        {
            try
            {
                // While this is set, IsDirty is false. The SelectedUser reassignment below then
                // refills the editor fields instead of navigating away.
                IsSaving = true;
                // Demo sessions only show a message. The finally block still clears IsSaving.
                if (UserDataService.IsDemoSession())
                {
                    DemoMessageService.CannotModifyUser(ViewService.GetView());
                    return;
                }

                // Only a change of the Active flag triggers this check. Saving is refused if a
                // different user ID has the same name, compared case-insensitively, and is already
                // active.
                if (IsActive != SelectedUser.Active && UserDataService.RetrieveUsers().Where(u => u.UserID != SelectedUser.UserID && 
                    u.UserName.ToLower() == SelectedUser.UserName.ToLower() && u.Active).Any())
                {
                    ManagementMessageService.ModifyUserActivateUserWithSameUserName(ViewService.GetView());
                    return;
                }

                if (SelectedPermissionLevel != SelectedUser.PermissionLevel)
                {
                    // This warning is shown and the save then continues; it does not stop the
                    // update.
                    ManagementMessageService.ModifyUserPermissionLevelWarning(ViewService.GetView());
                }

                // The ID is captured first because reloading UserList replaces the SelectedUser
                // instances.
                int userID = SelectedUser.UserID;
                UserDataService.UpdateUser(userID, SelectedPermissionLevel, IsActive);
                UserList = UserDataService.RetrieveUsers();
                // Single throws if the saved user is missing from the reloaded list or appears
                // more than once. The catch block then reports the failure.
                SelectedUser = UserList.Where(u => u.UserID == userID).Single();
                ManagementMessageService.ModifyUserComplete(ViewService.GetView());
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "Save");
                // Any exception from the checks, the update or the reload ends up here. IsSaving
                // is still cleared afterwards.
                ManagementMessageService.ModifyUserFailurePelreVia(ViewService.GetView(), ex);
            }
            finally
            {
                IsSaving = false;
            }
        }

        #endregion Save

        #region NavigateToUserList

        [Command]
        public void NavigateToUserList()
        {
            try
            {
                // This only broadcasts the request; whichever handler is registered for the
                // identifier performs the navigation.
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "NavigateToUserList");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion NavigateToUserList

        #endregion Public commands

        #region Public methods

        #region HasUnsavedChanges

        /// <summary>
        /// Unlike CanSave, this rethrows after showing the error, so callers see the failure.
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
                GUILogger.Instance.WriteLog(ex, "HasUnsavedChanges");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);

                throw;
            }
        }

        #endregion HasUnsavedChanges

        #endregion Public methods

        #region Protected methods

        #region OnSelectedPermissionLevelChanged

        protected void OnSelectedPermissionLevelChanged()
        {
            try
            {
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "OnSelectedPermissionLevelChanged");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion OnSelectedPermissionLevelChanged

        #region OnIsActiveChanged

        protected void OnIsActiveChanged()
        {
            try
            {
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "OnIsActiveChanged");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion OnIsActiveChanged

        #region OnSelectedUserChanged

        /// <summary>
        /// During loading or saving, or for non-Windows users, the user's values are copied into
        /// the editor fields. A Windows user picked outside those phases is handed to the
        /// domain-user editor.
        /// </summary>
        protected void OnSelectedUserChanged()
        {
            try
            {
                if (SelectedUser == null)
                {
                    return;
                }

                // The comparison is against the friendly display name of the Windows login type,
                // not against an enum value.
                if (!IsLoading && !IsSaving && SelectedUser.UserType == UserLoginTypeCode.Windows.ToUserLoginType().FriendlyName)
                {
                    // The editor fields still hold the previous user's values. Against the new
                    // SelectedUser they would compare as dirty, so this flag keeps IsDirty false
                    // until the hand-off finishes.
                    IsNavigating = true;
                    // Deferring through the dispatcher lets the current property change finish
                    // before navigation starts. The lambda reads SelectedUser and
                    // ActiveFilterString when it runs, not when it is queued.
                    DispatcherService.BeginInvoke(() =>
                    {
                        // Passing the active grid filter on lets the next screen keep the same
                        // filtering.
                        Messenger.Default.Send(new EditUserSecurityMessage {
                            UserID = SelectedUser.UserID,
                            UserGridActiveFilter = ActiveFilterString
                        }, MessageIdentifiers.Security.NavigateToEditDomainUser);
                    });
                }
                else
                {
                    IsNavigating = false;
                    UserName = SelectedUser.UserName;
                    SelectedPermissionLevel = SelectedUser.PermissionLevel;
                    IsActive = SelectedUser.Active;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "OnSelectedUserChanged");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion OnSelectedUserChanged

        #region CanSave

        /// <summary>
        /// If evaluation fails, the error is shown and the Save command stays disabled.
        /// </summary>
        protected bool CanSave()
        {
            try
            {
                return IsDirty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "CanSave");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }

            return false;
        }

        #endregion CanSave

        #endregion Protected methods

        #region Private methods

        #region RegisterMessages

        /// <summary>
        /// Every handler registered here must be removed with matching type, token and callback in
        /// UnregisterMessages.
        /// </summary>
        void RegisterMessages()
        {
            Messenger.Default.Register<EditUserSecurityMessage>(this, MessageIdentifiers.Security.InitializeEditUser, OnInitialize);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Register<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        #endregion RegisterMessages

        #region UnregisterMessages

        void UnregisterMessages()
        {
            Messenger.Default.Unregister<EditUserSecurityMessage>(this, MessageIdentifiers.Security.InitializeEditUser, OnInitialize);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        #endregion UnregisterMessages

        #region OnInitialize

        void OnInitialize(EditUserSecurityMessage message)
        {
            try
            {
                // IsLoading stays set while SelectedUser is assigned. As a result,
                // OnSelectedUserChanged fills the fields even for a Windows user instead of
                // navigating.
                IsLoading = true;
                ActiveFilterString = message.UserGridActiveFilter;
                PermissionLevelList = UserDataService.RetrievePermissionLevels();
                UserList = UserDataService.RetrieveUsers();
                // Single throws if the message's user ID is missing from the list or matches more
                // than one user. The error is then shown and no user is selected.
                SelectedUser = UserList.Where(user => user.UserID == message.UserID).Single();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "OnInitialize");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
            finally
            {
                IsLoading = false;
            }
        }

        #endregion OnInitialize

        #region OnRefreshUserList

        void OnRefreshUserList(SecurityMessage message)
        {
            try
            {
                // With no pending edits, the refresh runs without asking. If the user declines the
                // confirmation, the grid is left unchanged.
                if (IsDirty)
                {
                    if (!ManagementMessageService.ConfirmUnsavedUserChanges(ViewService.GetView()))
                    {
                        return;
                    }
                }

                // The refresh runs on a thread-pool task and this call blocks until it completes,
                // so exceptions from RefreshAsync reach the catch block below. The list object
                // receives this view model as its data context, plus the user service and
                // dispatcher.
                System.Threading.Tasks.Task.Run(async () => {
                    await new UserGridItemList() { 
                        DataContext = this, 
                        UserDataService = this.UserDataService,
                        DispatcherService = this.DispatcherService
                    }.RefreshAsync();
                }).ConfigureAwait(true).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex, "OnRefreshUserList");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion OnRefreshUserList

        #region OnIsChanged

        void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                // The default allows navigation. If an exception occurs later, the message keeps
                // this value.
                message.ContinueNavigation = true;
                if (IsDirty)
                {
                    // If prompting is allowed, the answer to the confirmation decides. Otherwise,
                    // pending edits always block navigation.
                    if (message.PromptForSave)
                    {
                        message.ContinueNavigation = ManagementMessageService.ConfirmUnsavedUserChanges(ViewService.GetView());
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
                GUILogger.Instance.WriteLog(ex, "OnIsChanged");
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion OnIsChanged

        #endregion Private methods

        #region IDisposable implementation

        /// <summary>
        /// Command(false) stops the POCO proxy from generating a bindable command for Dispose.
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
                // The only cleanup is unregistering the message handlers that the constructor
                // registered.
                if (disposing)
                {
                    // Dispose managed state (managed objects)
                    UnregisterMessages();
                }

                _isDisposed = true;
            }
        }

        #endregion IDisposable implementation
    }
}
