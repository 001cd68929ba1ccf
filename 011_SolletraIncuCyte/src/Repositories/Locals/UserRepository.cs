/*
 * Reads and changes user rows in the main database, converting each row to UserState with
 * IcDbTypeConverter. Lookups by ID go through the table wrap, while logins and listings query
 * MainEntityDB.Users and keep only rows whose Available is true. Deletion is soft: it clears
 * Available instead of removing the row. Only AddUser submits changes itself. ChangePassword,
 * ModifyUser and DeleteUser only change the tracked entity and log the change, so they persist
 * only if the same context is submitted later.
 */
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Domain.Users;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class UserRepository : LocalRepository
	{
		public UserRepository(LocalRepositorySet aRepository)
			: base(aRepository)
		{
		}

		public UsersTableWrap TableWrap
		{
			get { return IcDbTableWraps.Users; }
		}

		/// <summary>
		/// Admin, System and ArchiveUser look up fixed IDs 1, 2 and 3 on every read; nothing is
		/// cached.
		/// </summary>
		public UserState Admin
		{
			get { return GetUser(1); }
		}
		public UserState System
		{
			get { return GetUser(2); }
		}
		public UserState ArchiveUser
		{
			get { return GetUser(3); }
		}

		/// <summary>
		/// Reads through the table wrap without filtering on Available, so a soft-deleted user is
		/// still returned by ID.
		/// </summary>
		public UserState GetUser(int id)
		{
			var dbUser = TableWrap.GetUser(id);
			return IcDbTypeConverter.Convert(dbUser);
		}

        public UserLoginState DoJobProcessorLogin()
        {
            // Uses the same ID as the System property; no password is checked, and the result is
            // null only when GetUser returns null.
            int jobProcessID = 2;
            UserState user = GetUser(jobProcessID);
            if (user == null)
                return null;
            return new UserLoginState{User = user};
        }

        #region Login

        // returns null if no "UserName" user is found or if the passwords do not match
        public UserLoginState DoUserLogin(string userName, string password)
        {
            // Wraps the user found by GetUser(userName, password) in a UserLoginState; no login
            // state is created when the lookup returns null.
            UserState user = GetUser(userName, password);
            if (user == null)
                return null;
            return new UserLoginState{User = user};
        }
        // returns null if no "UserName" user is found or if the passwords do not match
        public UserState GetUser(string userName, string password)
        {
            // The graph service user (SavedGraphUser) must match its password as well.
            Models.Data.EntityFramework.User lUsers = MainEntityDB.Users.Where(u => (u.UserName == userName && u.Password == password && u.Available == true)).FirstOrDefault();

            // FirstOrDefault yields null when no row has this exact user name, password and
            // Available flag, and that result is passed straight to the converter.
            return IcDbTypeConverter.Convert(lUsers);
        }

        #endregion

        public IEnumerable<UserState> GetUsers()
        {
            // The query is deferred, so each enumeration reruns it against the context; cloaked
            // users are included here.
            return MainEntityDB.Users.Where(u => u.Available).Select(u => IcDbTypeConverter.Convert(u));
        }

        public IEnumerable<UserState> GetUsersUncloaked()
        {
            // Same as GetUsers, but rows with Cloaked set are also left out.
            return MainEntityDB.Users.Where(u => u.Available && !u.Cloaked).Select(u => IcDbTypeConverter.Convert(u));
        }

        #region object manipulation


        public void ChangePassword(UserState user, string newPassword)
        {
            // Every rejected case returns silently: null user, empty password, a change the
            // validator refuses, or no matching row.
            if (user == null || string.IsNullOrEmpty(newPassword))
                return;
            var validator = new UserInfoValidator();
            // The validator gets the user name and whether the user is above Guest level.
            if (!validator.IsPasswordChangeAllowed(user.UserName, user.PermissionLevel != UserPermissionLevelTypeCode.Guest))
                return;
            
            Models.Data.EntityFramework.User lGetSingleUser = MainEntityDB.Users.Where(u => u.UserID == user.ID).FirstOrDefault();

            if (lGetSingleUser == null)
                return;
            lGetSingleUser.Password = newPassword;
            RepositorySet.Logs.AddClientEntry("'{0}' changed password", user.UserName);
        }

        /// <summary>
        /// Static, so AddUser calls from every repository instance in the process are serialized,
        /// and validation plus insert happen as one step.
        /// </summary>
        private static readonly object AddUserLock = new object();  // some code was added to prevent adding of new entries with duplicate UserName's

        public void AddUser(UserState user)
        {
            SnAssert.NotNull(user);
            lock(AddUserLock)
            {
                var validator = new UserInfoValidator();
                var users = GetUsers();
                // Cloaked names go to the validator separately from visible names; both lists
                // include only available users.
                var cloakedUserNames = users.Where(ru => ru.Cloaked).Select(ru => ru.UserName).ToArray();
                var acceptedUserNames = users.Where(eu => !eu.Cloaked).Select(eu => eu.UserName).ToList();
                // The same password is passed twice, so a password-confirmation mismatch can never
                // occur here.
                var validity = validator.ValidateUserInfo(cloakedUserNames, user.UserName, user.Password, user.Password, acceptedUserNames);
                if (!validity.Value)
                {
                    // Every failed validation is raised as this exception type and carries the
                    // validator's long description.
                    throw new UserNameInUseException(validity.LongDescription);
                }
                // New users always start as available; Cloaked is not set here.
                var u = new Models.Data.EntityFramework.User
                {
                    UserName = user.UserName,
                    Password = user.Password,
                    UserPermissionLevelTypeID = IcDbTypeConverter.Convert(user.PermissionLevel),
                    Available = true
                };
                MainEntityDB.Users.InsertOnSubmit(u);
                // Submitting inside the lock means the next AddUser call already sees the new name
                // when it validates.
                MainEntityDB.SubmitChanges();
                RepositorySet.Logs.AddClientEntry("New user '{0}' created with '{1}' permissions", user.UserName, user.PermissionLevel.ToString());
            }
        }

        /// <summary>
        /// Overwrites password and permission level without any validation; the user name is not
        /// changed, and a missing row returns silently.
        /// </summary>
        public void ModifyUser(UserState user)
        {
            SnAssert.NotNull(user);

            Models.Data.EntityFramework.User lGetSingleUser = MainEntityDB.Users.Where(u => u.UserID == user.ID).FirstOrDefault();
            
            if (lGetSingleUser == null)
            {
                return;
            }
            lGetSingleUser.Password = user.Password;
            lGetSingleUser.UserPermissionLevelTypeID = IcDbTypeConverter.Convert(user.PermissionLevel);
            RepositorySet.Logs.AddClientEntry("User '{0}' modified with '{1}' permissions", user.UserName, user.PermissionLevel.ToString());
        }

        // Cannot delete users which are view in jobs created by new software version. This function just sets Available=false
        // indicating that they do not really exist.
        public void DeleteUser(UserState user, bool makeLogEntry = true)
        {
            // A user without a name is ignored as well, because the validator decides by name.
            if (user == null || user.UserName == null)
                return;
            var validator = new UserInfoValidator();
            if (!validator.IsDeleteAllowed(user.UserName))
                return;

            Models.Data.EntityFramework.User lGetSingleUser = MainEntityDB.Users.Where(u => u.UserID == user.ID).FirstOrDefault();

            if (lGetSingleUser == null)
                return;
            lGetSingleUser.Available = false;   // <-CAN NOT CALL MainDB.SubmitChanges();
            if (makeLogEntry)
                RepositorySet.Logs.AddClientEntry("Deleted User: '{0}'", user.UserName);
        }

        #endregion

        /// <summary>
        /// Maps the stored permission ID first to its type code and then to a permission level;
        /// returns null when no row has that ID.
        /// </summary>
        public UserPermissionLevel GetUserPermissionLevel(int userID)
        {
            var user = IcDbTableWraps.Users.GetUser(userID);
            if (user == null)
                return null;
            var dbEnum = user.UserPermissionLevelTypeID;
            var enumValue = dbEnum.ToUserPermissionLevelTypeCode().ToPermissionLevel();
            return enumValue;
        }
    }
}
