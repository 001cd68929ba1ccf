/*
 * Backs the screen that adds a Windows domain account as an application user. Three messenger
 * handlers, registered in the constructor and removed by Dispose, load the permission levels and
 * user list, refresh the user grid, and answer whether unsaved input should hold back navigation.
 * Each change to the typed principal name starts a background domain lookup whose outcome sets
 * ValidUserName, the only value the Save command's can-execute check reads. Save runs a chain of
 * checks, adds the user with its domain SID, clears the name and then reselects the new user on
 * the dispatcher.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Threading.Tasks;

using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;

using Solletra.IncuCyte.Client.Models.Security;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;
using Solletra.Text;
using Solletra.Validation;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    /// <summary>
    /// View model for adding a domain user.
    /// </summary>
    public class AddDomainUserViewModel : IcViewModelBase, System.IDisposable, ISelectedUser, IUserGridItemListDataContext
    {
        /// <summary>
        /// Set by the first Dispose call, so later calls do nothing and the messages are not
        /// unregistered twice.
        /// </summary>
        private bool _isDisposed;

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDomainUserViewModel"/> class.
        /// </summary>
        public AddDomainUserViewModel()
        {
            // The handlers stay registered with the default messenger until Dispose unregisters
            // them, so the view model answers security messages from the moment it is created.
            RegisterMessages();
        }

        /// <summary>
        /// Releases the resources used by the view model; not exposed as a command.
        /// </summary>
        [Command(false)]
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="AddDomainUserViewModel"/> and optionally releases the 
        /// managed resources.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                // Unregistering touches managed objects, so it runs only on the explicit Dispose
                // path.
                if (disposing)
                {
                    UnregisterMessages();
                }

                this._isDisposed = true;
            }
        }

        #endregion

        [BindableProperty]
        public virtual bool IsLoading { get; set; }

        [BindableProperty]
        public virtual UserGridItem SelectedUser { get; set; }

        /// <summary>
        /// Every change calls OnPrincipalUserNameChangedAsync, including the reset to an empty
        /// string at the end of Save.
        /// </summary>
        [BindableProperty(OnPropertyChangedMethodName = "OnPrincipalUserNameChangedAsync")]
        public virtual string PrincipalUserName { get; set; }

        [BindableProperty]
        public virtual string DomainName { get; set; }

        [BindableProperty]
        public virtual List<UserGridItem> UserList { get; set; }

        [BindableProperty]
        public virtual List<string> PermissionLevelList { get; set; }

        [BindableProperty]
        public virtual string Result { get; set; }

        public virtual bool IsUserNameUnique { get; set; }

        [BindableProperty]
        public virtual bool ValidationMarkVisiblity { get; set; }

        [BindableProperty]
        public virtual string SelectedPermissionLevel { get;  set; }

        /// <summary>
        /// The getters return null here; the DevExpress POCO layer overrides these virtual
        /// properties to supply the services when the view model is created through it.
        /// </summary>
        [ServiceProperty]
        protected virtual IUserDataService UserDataService { get { return null; } }

        [ServiceProperty]
        protected virtual IUserValidationService UserValidationService { get { return null; } }

        [ServiceProperty]
        protected virtual IManagementMessageService ManagementMessageService { get { return null; } }

        /// <summary>
        /// Typed input counts as unsaved only outside a load: "  " gives false, "x" gives true, and
        /// anything gives false while IsLoading is set.
        /// </summary>
        private bool IsDirty
        {
            get
            {
                if (this.IsLoading)
                {
                    return false;
                }

                return string.IsNullOrWhiteSpace(this.PrincipalUserName) == false;
            }
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.InitializeAddDomainUser, this.OnInitialize);
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, this.OnRefreshUserList);
            Messenger.Default.Register<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, this.OnIsChanged);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.InitializeAddDomainUser, this.OnInitialize);
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.RefreshUserList, this.OnRefreshUserList);
            Messenger.Default.Unregister<IsChangedSecurityMessage>(this, MessageIdentifiers.Security.IsChanged, this.OnIsChanged);
        }

        private void OnInitialize(SecurityMessage message)
        {
            try
            {
                // Raised for the whole load so that IsDirty reports false until the finally block
                // clears it, even when a service call throws.
                this.IsLoading = true;

                this.PermissionLevelList = this.UserDataService.RetrievePermissionLevels();
                
                this.UserList = this.UserDataService.RetrieveUsers();

                // Every initialization resets the permission choice to the standard user level.
                this.SelectedPermissionLevel = UserPermissionLevelTypeCode.StandardUser.ToPermissionLevel().ToString();
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
            }
            finally
            {
                this.IsLoading = false;
            }
        }

        private void OnRefreshUserList(SecurityMessage message)
        {
            try
            {
                // The refresh runs on the thread pool, and GetResult blocks this handler until it
                // finishes, so the message sender sees the grid already refreshed.
                Task.Run(() =>
                {
                    // UserGridItemList gets this view model as its data context, together with the
                    // data and dispatcher services it needs for the refresh.
                    var userGridItemList = new UserGridItemList
                    {
                        DataContext = this,
                        UserDataService = this.UserDataService,
                        DispatcherService = this.DispatcherService
                    };

                    return userGridItemList.RefreshAsync();
                }).GetAwaiter().GetResult();
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
            }
        }

        /// <summary>
        /// The DevExpress POCO layer exposes this as a command that can run only while CanSave
        /// returns true.
        /// </summary>
        [Command(CanExecuteMethodName = "CanSave")]
        public void Save()
        {
            string newUserName;
            try
            {
                var result = this.UserValidationService.ValidateNewDomainUser(this.PrincipalUserName);
                // A null result means the validation itself failed, so a generic error is shown in
                // place of the result's descriptions.
                if (result == null)
                {
                    this.ManagementMessageService.ValidateUserError(this.ViewService.GetView(), "Error", "Error validating new user.");
                    return;
                }

                if (result.Value == false)
                {
                    this.ManagementMessageService.ValidateUserError(this.ViewService.GetView(), result.ShortDescription, result.LongDescription);
                    return;
                }

                // A second check on the chosen permission level for this name; when it fails, a
                // message says the user must be an administrator.
                var valid = this.UserValidationService.ValidateBioQcAdmin(this.PrincipalUserName, this.SelectedPermissionLevel);

                if (!valid)
                {
                    this.ManagementMessageService.AlviRoQCUseMustBeAdmin(this.ViewService.GetView());
                    return;
                }

                // Demo sessions stop here, after validation, so no user is stored.
                if (this.UserDataService.IsDemoSession())
                {
                    this.DemoMessageService.CannotCreateUser(this.ViewService.GetView());
                    return;
                }

                // The null-conditional leaves the SID null when no principal is found for the
                // name.
                var domainSid = SolletraLogons.GetUserPrincipal(this.PrincipalUserName)?.Sid.ToString();
                this.UserDataService.AddUser(
                    this.PrincipalUserName,
                    null,
                    this.SelectedPermissionLevel,
                    true,
                    domainSid,
                    UserLoginTypeCode.Windows);

                // Select new existing user
                newUserName = this.PrincipalUserName;
                // The name is copied into newUserName first because this lambda runs later on the
                // dispatcher, after the line below has already cleared PrincipalUserName.
                this.DispatcherService.BeginInvoke(() =>
                {
                    // Get updated user list.
                    this.UserList = this.UserDataService.RetrieveUsers();

                    // Select the newly created user.
                    this.SelectedUser = this.UserList.Where(user => user.UserName == newUserName).Single();
                });

                // Clearing the name runs the change handler, which sets ValidUserName to false and
                // disables Save, and it also makes IsDirty false so leaving the page gives no
                // prompt.
                this.PrincipalUserName = string.Empty;
                
                this.ManagementMessageService.NewUserComplete(this.ViewService.GetView());
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);

                 this.ManagementMessageService.NewUserFailureIncuCyte(this.ViewService.GetView(), e);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one rethrows after showing the error, so the caller sees
        /// the failure.
        /// </summary>
        public override bool HasUnsavedChanges()
        {
            try
            {
                return this.IsDirty;
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);

                GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
                throw;
            }
        }

        [SuppressMessage("ReSharper", "AsyncVoidMethod")]
        protected async void OnPrincipalUserNameChangedAsync()
        {
            try
            {
                this.PrincipalUserName.Trim().ToUpperInvariant();

                // An empty name skips both lookups and goes straight to the reset branch below.
                if (!string.IsNullOrEmpty(this.PrincipalUserName))
                {
                    // The parse runs off the UI thread; an empty domain part hides the mark and
                    // leaves the result text blank.
                    this.DomainName = await Task.Run<string>(this.GetDomainName);

                    if (!string.IsNullOrEmpty(this.DomainName))
                    {
                        this.ValidationMarkVisiblity = true;
                        this.Result = "Checking";
                        // Save is disabled before the slower principal lookup starts, so it cannot
                        // run while the result still reads "Checking".
                        this.ValidUserName = false;
                        this.RaiseCanExecuteChanged(vm => vm.Save());
                        var principal = await Task.Run<UserPrincipal>(this.GetPrincipal);

                        // The name is accepted only when the lookup returns a principal; the
                        // result text then shows "Valid" or "Invalid".
                        this.ValidUserName = principal != null ? true : false;
                        this.Result = this.ValidUserName ? "Valid" : "Invalid";
                    }
                    else
                    {
                        this.ValidationMarkVisiblity = false;
                        this.Result = string.Empty;
                    }
                }
                else
                {
                    // An empty name clears the mark, the result text, the domain name and the
                    // validity flag together.
                    this.ValidationMarkVisiblity = false;
                    this.Result = string.Empty;
                    this.ValidUserName = false;
                    this.DomainName = string.Empty;
                }

                // Refreshes Save's enabled state after whichever branch ran.
                this.RaiseCanExecuteChanged(vm => vm.Save());
            }
            catch (System.Exception ex)
            {
                Solletra.SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), ex, ex.Source);
            }
        }

        /// <summary>
        /// Set only by OnPrincipalUserNameChangedAsync, and read by CanSave.
        /// </summary>
        private bool ValidUserName { get; set; }

        /// <summary>
        /// Declares method for the Save command can execute method.
        /// </summary>
        protected bool CanSave()
        {
            try
            {
                return this.ValidUserName;
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
            }

            // Reached only when the try block throws, so a failure leaves Save disabled.
            return false;
        }
 
        /// <summary>
        /// Triggers navigation to the User List page.
        /// </summary>
        [Command]
        public void NavigateToUserList()
        {
            try
            {
                // Sends the navigation request without checking IsDirty; the navigation target
                // handles that through the IsChanged message.
                Messenger.Default.Send<SecurityMessage>(SecurityMessage.Default, MessageIdentifiers.Security.NavigateToUserList);
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                 GUILogger.Instance.WriteLog(e);

                 this.GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
            }
        }

        /// <summary>
        /// Determines whether the page is changes. If it is then the user is prompted if they wish to ignore them.
        /// </summary>
        private void OnIsChanged(IsChangedSecurityMessage message)
        {
            try
            {
                // Determine what continue navigation should be.
                message.ContinueNavigation = true;

                // With unsaved input, navigation continues only if the user confirms discarding
                // it, and it is blocked outright when the sender asks for no prompt.
                if (this.IsDirty)
                {
                    if (message.PromptForSave)
                    {
                        message.ContinueNavigation = this.ManagementMessageService.ConfirmUnsavedUserChanges(this.ViewService.GetView());
                    }
                    else
                    {
                        message.ContinueNavigation = false;
                    }
                }
            }
            catch (System.Exception e)
            {
                Solletra.SnTrace.WriteLine(e);
                 GUILogger.Instance.WriteLog(e);

                this.GeneralMessageService.ShowError(this.ViewService.GetView(), e, e.Source);
            }
        }

        /// <summary>
        /// Called through Task.Run, so it reads PrincipalUserName as it stands when the thread-pool
        /// work starts.
        /// </summary>
        private string GetDomainName()
        {
            string userName, domainName;
            SolletraLogons.ParseUserName(this.PrincipalUserName, out userName, out domainName);
            return domainName;
        }

        /// <summary>
        /// Used both for the live validity check and indirectly in Save through the same
        /// SolletraLogons lookup that gives the SID.
        /// </summary>
        private UserPrincipal GetPrincipal()
        {
            return SolletraLogons.GetUserPrincipal(this.PrincipalUserName);
        }
    }
}
