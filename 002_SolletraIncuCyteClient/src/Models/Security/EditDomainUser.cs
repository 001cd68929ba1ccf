/*
 * Saves an edited domain user's permission level and active flag after checking rules against the
 * current user list. Any failed check shows a message and returns without updating anything. The
 * data context must have SelectedUser, SelectedPermissionLevel and IsActive set before Save is
 * called. IsSaving stays true for the whole call and is cleared in every outcome.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Models.Security
{
    public class EditDomainUser
    {
        public IEditDomainUserDataContext DataContext { get; set; }
        public IUserDataService UserDataService { get; set; }
        public IManagementMessageService ManagementMessageService { get; set; }
        public IDemoMessageService DemoMessageService { get; set; }
        public IViewService ViewService { get; set; }

        public void Save()
        {
            try
            {
                // This is set before the demo check so that the finally block clears it on every
                // early return as well.
                DataContext.IsSaving = true;
                if (UserDataService.IsDemoSession())
                {
                    DemoMessageService.CannotModifyUser(ViewService.GetView());
                    return;
                }
                var userList = UserDataService.RetrieveUsers();
                // This applies only when the active flag is being changed. It blocks the change if
                // another active user with a different ID has the same user name, compared
                // case-insensitively.
                if (DataContext.IsActive != DataContext.SelectedUser.Active &&
                    userList.Where(user => user.UserID != DataContext.SelectedUser.UserID &&
                                           user.UserName.ToLower() == DataContext.SelectedUser.UserName.ToLower() &&
                                           user.Active).Any())
                {
                    ManagementMessageService.ModifyUserActivateUserWithSameUserName(ViewService.GetView());
                    return;
                }
                else if (DataContext.SelectedPermissionLevel != UserPermissionLevelTypeCode.Admin.ToString() &&
                         !userList.Where(user => user.UserID != DataContext.SelectedUser.UserID &&
                                                user.UserType == UserLoginTypeCode.Windows.ToUserLoginType().FriendlyName &&
                                                user.PermissionLevel == UserPermissionLevelTypeCode.Admin.ToString() &&
                                                user.Active)
                        .Any())
                {
                    ManagementMessageService.ModifyUserPermissionLevelDomainUserError(ViewService.GetView());
                    return;
                }
                else if (!DataContext.IsActive && !userList.Where(user => user.UserID != DataContext.SelectedUser.UserID &&
                                                                         user.UserType == UserLoginTypeCode.Windows.ToUserLoginType().FriendlyName &&
                                                                         user.PermissionLevel == UserPermissionLevelTypeCode.Admin.ToString() &&
                                                                         user.Active)
                    .Any())
                {
                    ManagementMessageService.ModifyUserActiveDomainUserError(ViewService.GetView());
                    return;
                }
                // A change of permission level only shows a warning and does not stop the save.
                if (DataContext.SelectedPermissionLevel != DataContext.SelectedUser.PermissionLevel)
                {
                    ManagementMessageService.ModifyUserPermissionLevelWarning(ViewService.GetView());
                }
                // The ID is captured before the list is replaced, so the same user can be found
                // again in the refreshed data.
                var userID = DataContext.SelectedUser.UserID;
                UserDataService.UpdateUser(userID, DataContext.SelectedPermissionLevel, DataContext.IsActive);
                DataContext.UserList = UserDataService.RetrieveUsers();
                // Single throws unless exactly one user in the refreshed list has this ID. That
                // exception reaches the catch block and is rethrown.
                DataContext.SelectedUser = DataContext.UserList.Where(u => u.UserID == userID).Single();
                ManagementMessageService.ModifyUserComplete(ViewService.GetView());
            }
            catch (Exception e)
            {
                // Exceptions are logged to both sinks and then rethrown unchanged, after the
                // finally block resets IsSaving.
                SnTrace.WriteLine(e);
                GUILogger.Instance.WriteLog(e);
                throw;
            }
            finally
            {
                DataContext.IsSaving = false;
            }
        }
    }
}
