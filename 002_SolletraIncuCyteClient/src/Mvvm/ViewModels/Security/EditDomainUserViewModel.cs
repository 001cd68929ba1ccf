/*
 * Edits the permission level and active flag of a domain user picked from a user grid, and blocks
 * or confirms navigation while those edits are unsaved. Handlers registered on the default
 * Messenger in the constructor load the data (permission levels, users, the user to select),
 * refresh the grid, and answer whether navigation may continue. Picking an IncuCyte-type row hands
 * off to the edit-user view; any other row copies its name, domain, permission level and active
 * flag into the bound properties. IsDirty compares those properties with the selected row and
 * feeds both CanSave and HasUnsavedChanges. Save passes this instance to an EditDomainUser model,
 * and Dispose must be called to unregister the handlers.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Client.Models.Security;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using DevExpress.Mvvm;
using Solletra.Log;

#endregion

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    #region Class: EditDomainUserViewModel
    /// <summary>
    /// DevExpress generates a runtime subclass from this type: the virtual properties get change
    /// notification, and the virtual service properties that return null here are overridden to
    /// resolve services.
    /// </summary>
    [POCOViewModel]
    public class EditDomainUserViewModel : IcViewModelBase, IDisposable, ISelectedUser, IUserGridItemListDataContext, IEditDomainUserDataContext
    {
        #region Data Members

        /// <summary>
        /// Set once so that repeated Dispose calls unregister the handlers only the first time.
        /// </summary>
        private bool _isDisposed;

        #endregion Data Members

        #region Construction and Destruction

        public EditDomainUserViewModel() => RegisterMessages();

        /// <summary>
        /// When disposing is false the handlers stay registered, but the instance is still marked
        /// disposed.
        /// </summary>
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

        #endregion Construction and Destruction

        #region Commands

        /// <summary>
        /// Command(false) keeps Dispose from being exposed as a generated command.
        /// </summary>
        [Command(false)] 
        public void Dispose() => Dispose(true); 

        #endregion Commands

        #region Properties

        [BindableProperty] public virtual bool IsLoading { get; set; }
        [BindableProperty] public virtual bool IsSaving { get; set; }
        [BindableProperty] public virtual bool IsNavigating { get; set; }
        /// <summary>
        /// Grid filter taken from the initialize message and sent back with the navigation message
        /// so the user grid keeps its filter.
        /// </summary>
        [BindableProperty] public virtual string ActiveFilterString { get; set; }
        [BindableProperty] public virtual string DomainUserName { get; set; }
        [BindableProperty] public virtual string DomainName { get; set; }
        [BindableProperty] public virtual List<string> PermissionLevelList { get; set; }
        /// <summary>
        /// Both change callbacks only re-query CanSave, so the Save button follows each edit.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnSelectedPermissionLevelChanged))] public virtual string SelectedPermissionLevel { get; set; }
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnIsActiveChanged))] public virtual bool IsActive { get; set; }

        [BindableProperty] public virtual List<UserGridItem> UserList { get; set; }
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnSelectedUserChanged))] public virtual UserGridItem SelectedUser { get; set; }

        #endregion Properties

        #region Services

        [ServiceProperty] protected virtual IMainFormService MainFormService => null;
        [ServiceProperty] protected virtual IUserDataService UserDataService => null;
        [ServiceProperty] protected virtual IManagementMessageService ManagementMessageService => null;

        #endregion Services

        #region Properties - Dirty Check

        private bool IsDirty
        {
            get
            {
                // These flags suppress dirtiness while properties are being filled
                // programmatically or the view is leaving. Example: the row has PermissionLevel
                // "Admin" and Active true; once loading ends, changing only IsActive to false
                // makes this return true.
                if (IsLoading || IsSaving || IsNavigating) return false;

                // If there's no selected user, return false
                if (SelectedUser == null) return false;

                // Compare the SelectedUser values with the properties
                return (SelectedPermissionLevel != SelectedUser.PermissionLevel || IsActive != SelectedUser.Active);
            }
        }

        #endregion Properties - Dirty Check

        #region Commands - SaveUser

        [Command(CanExecuteMethodName = nameof(CanSave))]
        public void Save()
        {
            try
            {
                // The model receives this view model as its data context, together with the
                // services it needs for saving and messaging.
                var model = new EditDomainUser
                {
                    DataContext = this,
                    UserDataService = this.UserDataService,
                    ManagementMessageService = this.ManagementMessageService,
                    DemoMessageService = this.DemoMessageService,
                    ViewService = this.ViewService,
                };

                model.Save();

                // Re-queries CanSave after the save so the command state reflects the values the
                // save produced.
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // Save failures go to the management message service, with the current view as
                // owner, rather than the general error dialog.
                this.ManagementMessageService.ModifyUserFailureIncuCyte(this.ViewService.GetView(), ex);
            }
        }
        #endregion Commands - SaveUser


        #region Commands - NavigateToUserList

        [Command]
        public void NavigateToUserList()
        {
            try
            {
                // Send the message to navigate to the user list
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // If there's an error, show an error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }
        #endregion Commands - NavigateToUserList

        #region Implementation - IHasUnsavedChanges

        /// <summary>
        /// Unlike CanSave, this shows the error and then rethrows, so the caller does not get a
        /// default answer.
        /// </summary>
        public override bool HasUnsavedChanges()
        {
            try
            {
                return this.IsDirty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
                throw;
            }
        }

        #endregion Implementation - IHasUnsavedChanges

        #region Methods

        protected void OnSelectedPermissionLevelChanged()
        {
            try
            {
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // If there's an error, show an error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }

        protected void OnIsActiveChanged()
        {
            try
            {
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // If there's an error, show an error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }

        protected void OnSelectedUserChanged()
        {
            try
            {
                // A null selection leaves the previously shown fields as they are.
                if (this.SelectedUser == null) return;

                // Example: a user clicks a row whose UserType equals the IncuCyte friendly name;
                // since nothing is loading or saving, this view hands off. During OnInitialize
                // IsLoading is true, so even an IncuCyte row falls to the else branch and fills
                // the fields.
                if (!this.IsLoading && !this.IsSaving && this.SelectedUser.UserType == UserLoginTypeCode.IncuCyte.ToUserLoginType().FriendlyName)
                {
                    // If the user is not a domain user, navigate to the edit user view
                    this.IsNavigating = true;

                    // IsNavigating is set first so IsDirty reads false until the view changes. The
                    // send runs later on the dispatcher and reads SelectedUser at that time.
                    this.DispatcherService.BeginInvoke(() =>
                    {
                        // Send the message to navigate to the selected user
                        Messenger.Default.Send(
                            new EditUserSecurityMessage
                            {
                                UserID = this.SelectedUser.UserID,
                                UserGridActiveFilter = this.ActiveFilterString,
                            }, MessageIdentifiers.Security.NavigateToEditUser);
                    });
                }
                else
                {
                    this.IsNavigating = false;

                    // Set the properties
                    this.DomainUserName = this.SelectedUser.UserName;

                    // Splits the stored user name into computer and domain parts; only the domain
                    // part is displayed.
                    SolletraLogons.ParseUserName(this.DomainUserName, out var computerName, out var domainName);

                    // Set the properties
                    this.DomainName = domainName;
                    // Copying both values from the row makes IsDirty false once this branch
                    // finishes.
                    this.SelectedPermissionLevel = this.SelectedUser.PermissionLevel;
                    this.IsActive = this.SelectedUser.Active;
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // If there's an error, show an error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }

        #endregion Methods

        #region Validation

        /// <summary>
        /// Falls through to false after an error, so a failing check disables Save instead of
        /// enabling it.
        /// </summary>
        public bool CanSave()
        {
            try
            {
                return this.IsDirty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // If there's an error, show an error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
            return false;
         }

        #endregion Validation

        #region Messaging

        private void RegisterMessages()
        {
            // Each handler is tied to a message type and token; UnregisterMessages must use the
            // same type, token and handler to remove it.
            Messenger.Default.Register<EditUserSecurityMessage>(this, MessageIdentifiers.Security.InitializeEditDomainUser, OnInitialize);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Register<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<EditUserSecurityMessage>(this, MessageIdentifiers.Security.InitializeEditDomainUser, OnInitialize);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        /// <summary>
        /// IsLoading stays true for the whole load so that setting SelectedUser neither counts as
        /// dirty nor triggers the IncuCyte hand-off.
        /// </summary>
        private void OnInitialize(EditUserSecurityMessage message)
        {
            try
            {
                this.IsLoading = true;

                this.ActiveFilterString = message.UserGridActiveFilter;
                this.PermissionLevelList = this.UserDataService.RetrievePermissionLevels();
                this.UserList = this.UserDataService.RetrieveUsers();
                // Single throws when no user, or more than one user, has the requested ID; the
                // catch below shows that error and leaves the selection unchanged.
                this.SelectedUser = this.UserList.Where(user => user.UserID == message.UserID).Single();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
            finally
            {
                // Reset in finally so that a failed load does not leave dirty checks suppressed.
                this.IsLoading = false;
            }
        }

        private void OnRefreshUserList(SecurityMessage message)
        {
            try
            {
                // If there are unsaved changes, prompt the user to confirm the navigation
                if (this.IsDirty && !ManagementMessageService.ConfirmUnsavedUserChanges(this.ViewService.GetView())) return;

                // Runs RefreshAsync on a pool thread and blocks here until it finishes; GetResult
                // rethrows a failure as its original exception, which the catch below reports.
                Task.Run(() =>
                {
                    return new UserGridItemList
                    {
                        DataContext = this,
                        UserDataService = this.UserDataService,
                        DispatcherService = this.DispatcherService,
                    }.RefreshAsync();
                }).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // Show the error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }

        private void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                // Defaults to allowing navigation; only unsaved edits can change the answer.
                message.ContinueNavigation = true;

                if (this.IsDirty)
                {
                    // With edits and a prompt requested, the user's confirmation decides. With
                    // edits and no prompt, navigation is refused.
                    if (message.PromptForSave)
                    {
                        // Ask the user whether to discard the unsaved changes
                        message.ContinueNavigation = this.ManagementMessageService
                            .ConfirmUnsavedUserChanges(this.ViewService.GetView());
                    }
                    else
                    {
                        message.ContinueNavigation = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error here leaves ContinueNavigation at the value it had when the exception
                // was thrown.
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                // Show the error message
                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source, null);
            }
        }

        #endregion Messaging
    }
    #endregion Class: EditDomainUserViewModel
}
