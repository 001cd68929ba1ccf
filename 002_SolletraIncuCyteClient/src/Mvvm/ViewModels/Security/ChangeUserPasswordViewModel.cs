/*
 * Backs a screen that sets a new password for a user chosen from a list. Save is enabled only
 * while a user is selected, no load is running, a password field is non-blank and
 * IsSatisfyPasswordRules is true. The constructor subscribes to three messenger messages and
 * Dispose removes them: initialize loads the users and selects one by ID, refresh reloads the grid
 * list, and is-changed tells navigation whether unsaved input may be dropped. Picking a user
 * copies its name and clears both fields. Any password edit makes Save re-check whether it can
 * run.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Models.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.Log;
using Solletra.Validation;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// <para>
    /// Represents the view model for changing the password of a selected user.
    /// </para>
    /// </summary>

    public class ChangeUserPasswordViewModel : IcViewModelBase, IDisposable, ISelectedUser, IUserGridItemListDataContext
    {
        #region Private Members

        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose call does not try to unregister the
        /// messenger handlers again.
        /// </summary>
        private bool _isDisposed = false;

        #endregion

        #region Constructors

        public ChangeUserPasswordViewModel()
        {
            // Handlers are registered at construction so the initialize message can reach this
            // instance; they stay registered until Dispose runs.
            RegisterMessages();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// <para>
        /// Gets or sets a value indicating whether the view model is loading.
        /// </para>
        /// </summary>

        [BindableProperty]
        public virtual bool IsLoading { get; set; }
        
        /// <summary>
        /// <para>
        /// Gets or sets the user name.
        /// </para>
        /// </summary>

        [BindableProperty]
        public virtual string UserName { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the password.
        /// </para>
        /// </summary>

        [BindableProperty(OnPropertyChangedMethodName = "OnPasswordChanged")]
        public virtual string NewPassword { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the repeated password used for confirmation when changing the password.
        /// </para>
        /// </summary>

        [BindableProperty(OnPropertyChangedMethodName = "OnPasswordChanged")]
        public virtual string RepeatPassword { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets whether the user password satisifies the password rules.
        /// </para>
        /// </summary>

        [BindableProperty]
        public virtual bool IsSatisfyPasswordRules { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the collection of users.
        /// </para>
        /// </summary>

        [BindableProperty]
        public virtual List<UserGridItem> UserList { get; set; }

        /// <summary>
        /// <para>
        /// Gets or sets the selected user.
        /// </para>
        /// </summary>

        [BindableProperty(OnPropertyChangedMethodName = "OnSelectedUserChanged")]
        public virtual UserGridItem SelectedUser { get; set; }

        /// <summary>
        /// <para>
        /// Gets the main form service.
        /// </para>
        /// </summary>

        [ServiceProperty]
        protected virtual IMainFormService MainFormService
        {
            // The DevExpress POCO proxy created through ViewModelSource overrides this virtual
            // getter to return the matching service; the null body is what a plain instance
            // returns.
            get { return null; }
        }

        /// <summary>
        /// <para>
        /// Gets the user data service.
        /// </para>
        /// </summary>

        [ServiceProperty]
        protected virtual IUserDataService UserDataService
        {
            // Supplies RetrieveUsers, IsDemoSession and UpdateUserPassword, and is also handed to
            // the grid list on refresh.
            get { return null; }
        }

        /// <summary>
        /// <para>
        /// Gets the user validation service.
        /// </para>
        /// </summary>

        [ServiceProperty]
        protected virtual IUserValidationService UserValidationService
        {
            get { return null; }
        }

        /// <summary>
        /// <para>
        /// Gets the management message service.
        /// </para>
        /// </summary>

        [ServiceProperty]
        protected virtual IManagementMessageService ManagementMessageService
        {
            get { return null; }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Dirty only when a user is selected, no load is running and at least one password field
        /// has a non-whitespace character. Example: NewPassword "  " with RepeatPassword null gives
        /// false, and NewPassword "a" gives true. While OnInitialize runs, IsLoading is true, so
        /// the selection it makes never looks like an edit.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                if (IsLoading || SelectedUser == null)
                {
                    return false;
                }

                return !String.IsNullOrWhiteSpace(NewPassword) || !String.IsNullOrWhiteSpace(RepeatPassword);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// <para>
        /// Releases the resources used by the view model.
        /// </para>
        /// </summary>

        [Command(false)]
        public void Dispose()
        {
            // Forwards to the virtual overload so a derived class can add its own cleanup.
            Dispose(true);
        }

        /// <summary>
        /// <para>
        /// Releases the resources used by the view model.
        /// </para>
        /// </summary>

        /// <param name="disposing">
        /// <para>
        /// Indicates whether to release the managed resources.
        /// </para>
        /// </param>

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Removes the three subscriptions made in the constructor, using the same
                    // message types, tokens and handlers, so this instance stops reacting to
                    // security messages.
                    UnregisterMessages();
                }

                _isDisposed = true;
            }
        }

        /// <summary>
        /// <para>
        /// Saves the selected user's password.
        /// </para>
        /// </summary>

        [Command(CanExecuteMethodName = "CanSave")]
        public void Save()
        {
            try
            {
                // The pair is checked against the rules for the IncuCyte login type before
                // anything is written.
                var validationResult = UserValidationService.ValidateUserPasswords(NewPassword, RepeatPassword, UserLoginTypeCode.IncuCyte);

                // A null result is reported as a generic error, while a false Value shows the
                // result's own short and long descriptions.
                if (validationResult == null)
                {
                    ManagementMessageService.ValidateUserError(ViewService.GetView(), "Error", "Error modifying user.");
                    return;
                }

                if (!validationResult.Value)
                {
                    ManagementMessageService.ValidateUserError(ViewService.GetView(), validationResult.ShortDescription, validationResult.LongDescription);
                    return;
                }

                // The demo check comes after validation, so validation errors still show first,
                // and a demo session never reaches the write below.
                if (UserDataService.IsDemoSession())
                {
                    DemoMessageService.CannotChangePassword(ViewService.GetView());
                    return;
                }

                // CanSave keeps Save disabled while SelectedUser is null. Clearing both fields
                // afterwards makes IsDirty false, and each assignment runs OnPasswordChanged, so
                // Save is disabled again before the completion message appears.
                UserDataService.UpdateUserPassword(SelectedUser.UserID, NewPassword);
                NewPassword = String.Empty;
                RepeatPassword = String.Empty;

                ManagementMessageService.ChangeUserPasswordComplete(ViewService.GetView());
            }
            catch (Exception ex)
            {
                // If UpdateUserPassword throws, the clearing above is skipped, so the entered
                // passwords remain for another try.
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// <para>
        /// Requests navigation to the user list view.
        /// </para>
        /// </summary>

        [Command]
        public void NavigateToUserList()
        {
            try
            {
                // The message carries no data, so SecurityMessage.Default serves as the payload.
                // Only the token tells receivers what is requested.
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// <para>
        /// Returns a value indicating whether there are unsaved changes.
        /// </para>
        /// </summary>

        /// <returns>
        /// <para>
        /// Whether there are unsaved changes.
        /// </para>
        /// </returns>

        public override bool HasUnsavedChanges()
        {
            try
            {
                // Unlike the other handlers here, this one rethrows after reporting, so the caller
                // sees the failure instead of a false answer.
                return IsDirty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
                throw;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// <para>
        /// Returns whether the save command can execute.
        /// </para>
        /// </summary>

        /// <returns>
        /// <para>
        /// Whether the save command can execute.
        /// </para>
        /// </returns>

        protected bool CanSave()
        {
            try
            {
                // Both are required. Example: matching non-blank entries with
                // IsSatisfyPasswordRules false keep Save disabled. Any exception makes this return
                // false.
                return IsDirty && IsSatisfyPasswordRules;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }

            return false;
        }

        protected void OnPasswordChanged()
        {
            try
            {
                // The POCO proxy calls this after NewPassword or RepeatPassword changes. Raising
                // CanExecuteChanged makes the bound Save command call CanSave again, because
                // IsDirty depends on these fields.
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        protected void OnSelectedUserChanged()
        {
            try
            {
                // A null selection is ignored and leaves the previous UserName and field contents
                // unchanged.
                if (SelectedUser == null)
                {
                    return;
                }
                
                UserName = SelectedUser.UserName;

                // Clearing the fields stops input typed for the previous user from carrying over
                // to the new one, and it resets IsDirty to false.
                NewPassword = String.Empty;
                RepeatPassword = String.Empty;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion

        #region Private Methods

        private void RegisterMessages()
        {
            // Each registration matches only messages sent with its identifier, so a
            // SecurityMessage sent with the NavigateToUserList token does not reach
            // OnRefreshUserList.
            Messenger.Default.Register<ChangeUserPasswordSecurityMessage>(this, MessageIdentifiers.Security.InitializeChangeUserPassword, OnInitialize);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Register<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<ChangeUserPasswordSecurityMessage>(this, MessageIdentifiers.Security.InitializeChangeUserPassword, OnInitialize);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void OnInitialize(ChangeUserPasswordSecurityMessage message)
        {
            try
            {
                // IsLoading stays true while users are fetched and selected, which keeps IsDirty
                // false and Save disabled. The finally block resets it even when loading fails.
                IsLoading = true;

                UserList = UserDataService.RetrieveUsers();
                // Single throws when no user, or more than one, has the message's UserID. The
                // catch reports this, and SelectedUser keeps its previous value while UserList
                // already holds the new list.
                SelectedUser = UserList.Where(user => user.UserID == message.UserID).Single();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private void OnRefreshUserList(SecurityMessage message)
        {
            try
            {
                // With unsaved input, the refresh goes ahead only if the confirmation returns
                // true. With no unsaved input, no prompt appears.
                if (IsDirty && !ManagementMessageService.ConfirmUnsavedUserChanges(ViewService.GetView()))
                {
                    return;
                }

                // The refresh runs on a thread-pool thread while this handler blocks until it
                // finishes. An exception from RefreshAsync surfaces through GetResult into the
                // catch below. This instance is passed as the data context through its
                // IUserGridItemListDataContext implementation.
                Task.Run(async () =>
                {
                    var gridList = new UserGridItemList
                    {
                        DataContext = this,
                        UserDataService = UserDataService,
                        DispatcherService = DispatcherService
                    };

                    await gridList.RefreshAsync();

                }).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                // Navigation is allowed by default. With unsaved input, a true PromptForSave asks
                // the user and uses the answer, and a false one blocks navigation outright.
                // Example: NewPassword "x" with PromptForSave false gives ContinueNavigation
                // false. If the confirmation call throws, the value stays true.
                message.ContinueNavigation = true;

                if (IsDirty)
                {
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
                GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }
        #endregion
    }
}
