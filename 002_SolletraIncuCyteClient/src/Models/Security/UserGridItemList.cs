/*
 * Reloads the user grid's list off the UI thread and restores a sensible selection. All changes to
 * the data context go through the dispatcher. The loading flag is queued on before the fetch and
 * queued off in the outer finally, whether the load succeeds or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.Log;

namespace Solletra.IncuCyte.Client.Models.Security
{
    public class UserGridItemList
    {
        public IUserGridItemListDataContext DataContext { get; set; }
        public IUserDataService UserDataService { get; set; }
        public DevExpress.Mvvm.IDispatcherService DispatcherService { get; set; }

        public async Task RefreshAsync()
        {
            try
            {
                List<UserGridItem> userList;
                try
                {
                    // BeginInvoke only queues the update on the dispatcher and does not wait for
                    // it.
                    DispatcherService.BeginInvoke(() =>
                    {
                        DataContext.IsLoading = true;
                    });
                    // The selection is read before the fetch, so the same user can be selected
                    // again once the list is replaced.
                    var selectedUserID = DataContext.SelectedUser?.UserID;
                    userList = await Task.Run(() => UserDataService.RetrieveUsers());
                    UserGridItem selectedUser = null;
                    if (selectedUserID.HasValue)
                    {
                        // If the previously selected ID is no longer in the list, selectedUser
                        // stays null.
                        selectedUser = userList.Where(user => user.UserID == selectedUserID.Value).FirstOrDefault();
                    }
                    else
                    {
                        // With no prior selection, the first active user is chosen. If no user is
                        // active, selectedUser stays null.
                        selectedUser = userList.Where(user => user.Active).FirstOrDefault();
                    }
                    DispatcherService.BeginInvoke(() =>
                    {
                        DataContext.UserList = userList;
                        // A null result leaves the existing SelectedUser untouched rather than
                        // clearing it.
                        if (selectedUser != null)
                        {
                            DataContext.SelectedUser = selectedUser;
                        }
                    });
                }
                catch (Exception e)
                {
                    // Failures from the fetch are logged and rethrown to the caller of
                    // RefreshAsync.
                    SnTrace.WriteLine(e);
                    GUILogger.Instance.WriteLog(e);
                    throw;
                }
            }
            finally
            {
                DispatcherService.BeginInvoke(() =>
                {
                    DataContext.IsLoading = false;
                });
            }
        }
    }
}
