/*
 * Lists, adds and edits users for the permission management screen through the session's user API.
 * Permission levels move between the UI and the domain as display strings.
 * RetrievePermissionLevels produces the sorted strings of UserPermissionLevel.All, and AddUser and
 * UpdateUser map a string back to its type code by matching that same string form. Those methods
 * therefore expect a value taken from that list. Every method writes any exception to the trace
 * and GUI log and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;
using Solletra.Security;

namespace Solletra.IncuCyte.Client.Mvvm.DataService.Security
{
    public class UserDataService : DataServiceBase, IUserDataService
    {
        public UserDataService(IIncuCyteSession session) : base(session)
        {
        }

        public List<string> RetrievePermissionLevels()
        {
            try
            {
                // Each level's string form is what AddUser and UpdateUser later match against, so
                // changing how a level formats breaks that lookup.
                var userPermissionLevels = UserPermissionLevel.All.Select(f => $"{f}")
                    .OrderBy(f => f);

                return userPermissionLevels.ToList();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        public List<UserGridItem> RetrieveUsers()
        {
            try
            {
                // Fetched only for its ID, so the current user can be filtered out of the list
                // below.
                var loggedInUser = Api.SearchMainViewApi().UserApi().User();

                // remove current logged in user from list
                // also remove cloaked users for the permission management screen.
                var users = Api.SearchMainViewApi().UserApi().GetUsers()
                    .Where(user => !user.Cloaked && user.ID != loggedInUser.ID)
                    .Select(user => new UserGridItem
                    {
                        UserID = user.ID,
                        UserName = user.UserName,
                        PermissionLevel = $"{user.PermissionLevel}",
                        UserType = $"{user.UserLoginType}",
                        Active = user.Available
                    }).OrderBy(item => item.UserName);

                return users.ToList();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// IncuCyte users need a password and Windows users need an SID; other login types may pass
        /// neither. All empty-input checks throw ArgumentNullException without a parameter name.
        /// </summary>
        public void AddUser(string userName, string password, string permissionLevel, bool isActive, string sID, UserLoginTypeCode userLoginTypeID)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(userName)) throw new ArgumentNullException();
                if (userLoginTypeID == UserLoginTypeCode.IncuCyte && string.IsNullOrWhiteSpace(password)) throw new ArgumentNullException();
                if (userLoginTypeID == UserLoginTypeCode.Windows && string.IsNullOrWhiteSpace(sID)) throw new ArgumentNullException();
                if (string.IsNullOrWhiteSpace(permissionLevel)) throw new ArgumentNullException();

                var pwd = string.Empty;
                // Only IncuCyte users get an encrypted password; every other type stores an empty
                // string.
                if (userLoginTypeID == UserLoginTypeCode.IncuCyte )
                    pwd = Encryption.EncryptedString(password);

                // Single throws InvalidOperationException when no level, or more than one, has
                // this string form, so an unlisted permission level fails here even though the
                // blank checks passed.
                var permissionLevelTypeCode = UserPermissionLevel.All.Where(p => $"{p}" == permissionLevel)
                    .Select(f => f.TypeCode).Single();
                // The user is created with the given active flag and a fixed false flag here.
                var user = User.Create(userName, pwd, permissionLevelTypeCode,
                    isActive, false, sID, userLoginTypeID);

                // The user is sent with the already encrypted password, or with an empty one for
                // non-IncuCyte types.
                Api.SearchMainViewApi().UserApi().AddUser(user);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Changes only the permission level and the active flag; name, password and login type
        /// stay as loaded.
        /// </summary>
        public void UpdateUser(int userID, string permissionLevel, bool isActive)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(permissionLevel)) throw new ArgumentNullException();

                // Loads the full user list and picks the user by ID; the changes are applied to
                // that object and then sent back through ModifyUser.
                var user = Api.SearchMainViewApi().UserApi().GetUsers().Where(u => u.ID == userID).FirstOrDefault();

                // Same string-to-type-code lookup as in AddUser, so an unmatched string throws
                // from Single.
                var permissionLevelTypeCode = UserPermissionLevel.All.Where(p => $"{p}" == permissionLevel)
                    .Select(f => f.TypeCode).Single();

                user.SetPermissionLevel(permissionLevelTypeCode);
                user.SetIsActive(isActive);

                // ModifyUser takes the current session descriptor along with the changed user,
                // here and in UpdateUserPassword.
                var sessionDescriptor = Api.SearchMainViewApi().UserApi().SessionDescriptor();
                Api.SearchMainViewApi().UserApi().ModifyUser(user, sessionDescriptor);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        public void UpdateUserPassword(int userID, string password)
        {
            try
            {
                // A blank or whitespace password raises InvalidOperationException here, not the
                // ArgumentNullException the other methods use.
                if (string.IsNullOrWhiteSpace(password)) throw new InvalidOperationException();

                // retrieve user to update
                var user = Api.SearchMainViewApi().UserApi().GetUsers().Where(userItem => userItem.ID == userID).Single();

                var sessionDescriptor = Api.SearchMainViewApi().UserApi().SessionDescriptor();
                // Uses the same Encryption.EncryptedString as AddUser. The user was found with
                // Single, so an unknown ID has already thrown before anything is encrypted or
                // sent.
                var encryptedString = Encryption.EncryptedString(password);
                user.SetPassword(encryptedString);
                Api.SearchMainViewApi().UserApi().ModifyUser(user, sessionDescriptor);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Same demo-session query as SettingDataService.IsDemoSession.
        /// </summary>
        public bool IsDemoSession()
        {
            try
            {
                return Api.SearchMainViewApi().UserApi().SessionType().IsDemo;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

    }
}
