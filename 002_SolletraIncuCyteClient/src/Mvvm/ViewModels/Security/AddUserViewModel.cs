/*
 * Runs a form that creates one new user at a time and gives each a standard permission level.
 * Messenger messages drive it: InitializeAddUser loads permission levels and existing users,
 * RefreshUserList reloads the user grid, and IsChanged asks whether navigation away may proceed.
 * Save checks the input through the validation service and adds the user unless the session is a
 * demo. It then reloads the list on the dispatcher, selects the new user and clears the entry
 * fields. The constructor registers the message handlers and Dispose removes them, so each
 * instance should be disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Solletra.Validation;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Models.Security;
using Solletra.IncuCyte.Models.Domain.Users;

using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// OnRefreshUserList passes this instance as the DataContext of a UserGridItemList.
    /// </summary>
    public class AddUserViewModel : IcViewModelBase, IDisposable, ISelectedUser, IUserGridItemListDataContext
    {
        /// <summary>
        /// Makes Dispose idempotent, so message handlers are unregistered at most once.
        /// </summary>
        private bool _isDisposed;

        public AddUserViewModel()
        {
            // Handlers exist from construction on, so an InitializeAddUser sent before this
            // instance exists is not seen by it.
            RegisterMessages();
        }

        [Command(false)]
        public void Dispose()
        {
            // Repeated calls do nothing after the first, because Dispose(bool) checks _isDisposed.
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
        public virtual bool IsLoading { get; set; }

        /// <summary>
        /// Each edit re-checks uniqueness against UserList and refreshes whether Save can run.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnUserNameChanged))]
        public virtual string UserName { get; set; }

        [BindableProperty(OnPropertyChangedMethodName = nameof(OnPasswordChanged))]
        public virtual string Password { get; set; }

        /// <summary>
        /// Password and ConfirmPassword share one handler, so an edit to either re-evaluates
        /// CanSave.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = nameof(OnPasswordChanged))]
        public virtual string ConfirmPassword { get; set; }

        /// <summary>
        /// Set in OnUserNameChanged by a trimmed, case-insensitive comparison; CanSave does not
        /// read it.
        /// </summary>
        public virtual bool IsUserNameUnique { get; set; }

        /// <summary>
        /// Nothing in this class assigns it, yet CanSave requires it to be true.
        /// </summary>
        [BindableProperty]
        /// <summary>
        /// Indicates the if the entered passwords satisfy the configured password rules.
        /// </summary>
        /// <value>
        /// <c>true</c> if the password satisfies the configured password rules; otherwise <c>false</c>.
        /// </value>
        public virtual bool IsSatisfyPasswordRules { get; set; }

        [BindableProperty]
        public virtual List<string> PermissionLevelList { get; set; }

        [BindableProperty]
        public virtual string SelectedPermissionLevel { get; set; }

        [BindableProperty]
        public virtual List<UserGridItem> UserList { get; set; }

        [BindableProperty]
        public virtual UserGridItem SelectedUser { get; set; }

        /// <summary>
        /// DevExpress POCO generates overrides that resolve these services, so the base getters
        /// returning null are not what callers receive.
        /// </summary>
        [ServiceProperty]
        protected virtual IMainFormService MainFormService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual IUserDataService UserDataService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual IUserValidationService UserValidationService
        {
            get { return null; }
        }

        [ServiceProperty]
        protected virtual IManagementMessageService ManagementMessageService
        {
            get { return null; }
        }

        /// <summary>
        /// False while loading, so that property writes made during OnInitialize do not count as
        /// edits. Otherwise any non-whitespace text in the three fields counts: UserName " " with
        /// both passwords empty is not dirty.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                if (IsLoading)
                {
                    return false;
                }

                return !string.IsNullOrWhiteSpace(UserName) || !string.IsNullOrWhiteSpace(Password) || !string.IsNullOrWhiteSpace(ConfirmPassword);
            }
        }

        #region Commands and methods

        [Command(CanExecuteMethodName = nameof(CanSave))]
        public void Save()
        {
            try
            {
                // Checks run in order: general validation, then the admin rule, then the demo
                // check. The first failure stops Save and the fields stay as entered.
                DescribedBooleanResult validationResult = UserValidationService.ValidateNewUser(UserName, Password, ConfirmPassword, UserLoginTypeCode.IncuCyte);
                // A missing result counts as a generic validation failure instead of a success.
                if (validationResult == null)
                {
                    ManagementMessageService.ValidateUserError(ViewService.GetView(), "Error", "Error validating new user.");
                    return;
                }

                if (!validationResult.Value)
                {
                    ManagementMessageService.ValidateUserError(ViewService.GetView(), validationResult.ShortDescription, validationResult.LongDescription);
                    return;
                }

                // The rule depends on both the name and the selected permission level; a false
                // result shows its own message.
                if (!UserValidationService.ValidateBioQcAdmin(UserName, SelectedPermissionLevel))
                {
                    ManagementMessageService.AlviRoQCUseMustBeAdmin(ViewService.GetView());
                    return;
                }

                // A demo session only shows a message; no user is added and the fields are not
                // cleared.
                if (UserDataService.IsDemoSession())
                {
                    DemoMessageService.CannotCreateUser(ViewService.GetView());
                }
                else
                {
                    UserDataService.AddUser(UserName, Password, SelectedPermissionLevel, true, null, UserLoginTypeCode.IncuCyte);
                    // The name is copied now because the dispatched lambda runs later, after
                    // UserName has been reset to empty.
                    var newUserName = UserName;

                    DispatcherService.BeginInvoke(() =>
                    {
                        UserList = UserDataService.RetrieveUsers();
                        // Single throws if no user, or more than one, has exactly this name, and
                        // the match is case-sensitive. That exception is raised inside the queued
                        // callback, not inside this try block.
                        SelectedUser = UserList.Where(user => user.UserName == newUserName).Single();
                    });

                    // Clearing the fields fires the change handlers, which leaves CanSave false
                    // and IsDirty false.
                    UserName = string.Empty;
                    Password = string.Empty;
                    ConfirmPassword = string.Empty;
                    ManagementMessageService.NewUserComplete(ViewService.GetView());
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the synchronous steps is logged and reported as a failure
                // to create the user.
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                ManagementMessageService.NewUserFailureIncuCyte(ViewService.GetView(), ex);
            }
        }

        [Command]
        public void NavigateToUserList()
        {
            try
            {
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList); ;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one rethrows after logging and showing the error, so
        /// callers still see the exception.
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
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
                throw;
            }
        }

        #endregion

        #region Command and button states

        /// <summary>
        /// All three fields must hold non-whitespace text and the password rules must be met. For
        /// example "bob", "x", "x" with IsSatisfyPasswordRules false yields false.
        /// </summary>
        protected bool CanSave()
        {
            try
            {
                return !string.IsNullOrWhiteSpace(UserName) &&
                        !string.IsNullOrWhiteSpace(Password) &&
                        !string.IsNullOrWhiteSpace(ConfirmPassword) &&
                        IsSatisfyPasswordRules;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
            // Reached only when the check threw, so an error disables Save.
            return false;
        }

        /// <summary>
        /// Called when UserName changes.
        /// </summary>
        protected void OnUserNameChanged()
        {
            try
            {
                // Trimming and upper-casing make " Bob " match an existing "bob". A null UserName
                // or UserList throws here, and the catch below reports it.
                var newUserName = UserName.Trim().ToUpperInvariant();
                bool foundUserName = UserList.Select(user => user.UserName.Trim().ToUpperInvariant()).Where(userName => userName == newUserName).Any();
                IsUserNameUnique = !foundUserName;
                // Makes the bound Save command query CanSave again.
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Called when Password or Confirm Password changes.
        /// </summary>
        protected void OnPasswordChanged()
        {
            try
            {
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion

        #region Message handling

        private void RegisterMessages()
        {
            // Each subscription is keyed by a message token, so only messages sent with that token
            // reach the handler.
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.InitializeAddUser, OnInitialize);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Register<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void UnregisterMessages()
        {
            // Type, token and handler must match the registrations exactly, or the subscriptions
            // stay in place.
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.InitializeAddUser, OnInitialize);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, OnRefreshUserList);
            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, OnIsChanged);
        }

        private void OnInitialize(SecurityMessage message)
        {
            try
            {
                // Suppresses IsDirty while fields are filled; the finally block clears it even if
                // loading fails.
                IsLoading = true;

                // Both lists come from the data service on every initialize, so a reused instance
                // picks up current data.
                PermissionLevelList = UserDataService.RetrievePermissionLevels();
                UserList = UserDataService.RetrieveUsers();
                // All users added here will be a standard user.
                SelectedPermissionLevel = UserPermissionLevelTypeCode.StandardUser.ToPermissionLevel().ToString();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
            finally
            {
                IsLoading = false;
            }
        }

        private void OnRefreshUserList(SecurityMessage message)
        {
            // RefreshAsync runs on the thread pool while this handler blocks until it finishes.
            // GetResult rethrows the task's own exception rather than an AggregateException, so
            // the catch sees the real error.
            try
            {
                (Task.Run(() =>
                    new UserGridItemList
                    {
                        DataContext = this,
                        UserDataService = UserDataService,
                        DispatcherService = DispatcherService
                    }.RefreshAsync())).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        private void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                // Navigation is allowed by default and only a dirty form can stop it. Without a
                // prompt, a dirty form blocks navigation outright; with one, the user's answer
                // decides. If the prompt throws, the value stays true.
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
                Log.GUILogger.Instance.WriteLog(ex);
                GeneralMessageService.ShowError(ViewService.GetView(), ex, ex.Source);
            }
        }

        #endregion
    }
}
