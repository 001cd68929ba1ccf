/*
 * Shows the list of users and turns the current selection into navigation requests.
 * InitializeUserList and RefreshUserList messages both rebuild the list through a UserGridItemList
 * that receives this instance as its data context together with the user data and dispatcher
 * services. The commands send the selected user's ID on a message whose identifier depends on the
 * login type, or request a password change. Messages are registered in the constructor and removed
 * on Dispose.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Common;
using Solletra.IncuCyte.Client.Models.Security;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;

#endregion

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
    public class UserListViewModel : IcViewModelBase, IDisposable, ISelectedUser, IUserGridItemListDataContext
    {
        private bool _isDisposed;

        public UserListViewModel()
        {
            //
            // register for interested messages
            //
            RegisterMessages();
        }

        [BindableProperty]
        public virtual bool IsLoading { get; set; }

        [BindableProperty]
        public virtual List<UserGridItem> UserList { get; set; }

        [BindableProperty]
        public virtual UserGridItem SelectedUser { get; set; }

        /// <summary>
        /// DevExpress POCO view models override these null-returning virtual service getters at
        /// runtime.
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

        //
        // user has chosen to edit an existing user
        //
        [Command]
        public void ShowEditUser()
        {
            try
            {
                if (SelectedUser.UserType == UserLoginTypeCode.Windows.ToUserLoginType()
                    .FriendlyName)
                    //
                    // user has choosen to view a windows domain
                    // user. so show him the special windows domain
                    // user edit view.
                    //
                    Messenger.Default.Send(new EditUserSecurityMessage {UserID = SelectedUser.UserID},
                        ViewModels.Common.MessageIdentifiers.Security.NavigateToEditDomainUser);
                else
                    //
                    // user has chosen to view
                    // a local login user.
                    // so show him the standard user edit view.
                    //
                    Messenger.Default.Send(new EditUserSecurityMessage {UserID = SelectedUser.UserID},
                        ViewModels.Common.MessageIdentifiers.Security.NavigateToEditUser);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ViewService.GetView().ShowError(ex, ex.Source);
            }
        }

        [Command]
        public void ShowChangePassword()
        {
            try
            {
                //
                // user has chosen to change a password
                //
                Messenger.Default.Send(new ChangeUserPasswordSecurityMessage {UserID = SelectedUser.UserID},
                    ViewModels.Common.MessageIdentifiers.Security.NavigateToChangeUserPassword);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ViewService.GetView().ShowError(ex, ex.Source);
            }
        }

        #region Dispose

        [Command(false)]
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The _isDisposed guard makes repeated disposal harmless.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;

            if (disposing)
            {
                //
                // unregister
                //
                UnregisterMessages();
            }

            _isDisposed = true;
        }

        #endregion

        #region Messaging 

        /// <summary>
        /// Both identifiers share one handler, so the first load and a refresh after creating a
        /// user do the same work.
        /// </summary>
        private void RegisterMessages()
        {
            Messenger.Default.Register<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.InitializeUserList,
                OnRefreshUserList); //User List

            //
            // new user created
            //
            Messenger.Default.Register<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.RefreshUserList,
                OnRefreshUserList);
        }

        private void UnregisterMessages()
        {
            Messenger.Default.Unregister<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.InitializeUserList,
                OnRefreshUserList); //User List

            Messenger.Default.Unregister<SecurityMessage>(this,
                ViewModels.Common.MessageIdentifiers.Security.RefreshUserList,
                OnRefreshUserList);
        }

        #endregion

        #region Message Processing

        /// <summary>
        /// The refresh runs on a thread-pool task, and the caller blocks until it completes.
        /// GetAwaiter().GetResult() rethrows the original exception rather than an
        /// AggregateException, so the catch below logs and shows the real error.
        /// </summary>
        private void OnRefreshUserList(SecurityMessage message)
        {
            try
            {
                Task.Run(async () =>
                {
                    // A new list helper is built per refresh and given this instance as
                    // DataContext, through the IUserGridItemListDataContext interface this class
                    // implements.
                    var userGridItemList = new UserGridItemList
                    {
                        DataContext = this,
                        UserDataService = UserDataService,
                        DispatcherService = DispatcherService
                    };

                    await userGridItemList.RefreshAsync();
                }).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                ViewService.GetView().ShowError(ex, ex.Source);
            }
        }

        #endregion
    }
}
