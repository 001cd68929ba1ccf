/*
 * Checks user input before users are created or passwords are changed. Most rules are passed to
 * UserInfoValidator, which receives the current user names from the session's user API. New local
 * and domain users are checked against all existing names, and the cloaked names are also passed
 * as a separate array. Password changes are trimmed first. ValidateBioQcAdmin guards the reserved
 * QC account name, which may hold only the admin level. Every method throws ArgumentNullException
 * on blank input, then logs any exception and rethrows it.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Log;
using Solletra.Validation;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;

namespace Solletra.IncuCyte.Client.Mvvm.DataService.Security
{
    public class UserValidationService : DataServiceBase, IUserValidationService
    {
        public UserValidationService(IIncuCyteSession session) : base(session)
        {
        }

        public DescribedBooleanResult ValidateNewUser(string userName, string password, string repeatPassword
            , UserLoginTypeCode userLoginType)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(userName)) throw new ArgumentNullException();
                if (string.IsNullOrWhiteSpace(password)) throw new ArgumentNullException();
                if (string.IsNullOrWhiteSpace(repeatPassword)) throw new ArgumentNullException();

                // GetUsers is called once, and its result feeds both name lists below.
                var users = Api.SearchMainViewApi().UserApi().GetUsers();
                var existingUserNames = users.Select(f => f.UserName).ToList();
                // Cloaked names appear in both arguments: the full list holds every user, and this
                // array holds only the cloaked ones.
                var existingCloakedUserNames = users.Where(p => p.Cloaked)
                    .Select(f => f.UserName).ToArray();

                return new UserInfoValidator().ValidateUserInfo(existingCloakedUserNames, userName, password, repeatPassword, existingUserNames, userLoginType);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        public DescribedBooleanResult ValidateUserPasswords(
            string newPassword, string repeatPassword
            , UserLoginTypeCode userLoginType)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(newPassword)) throw new ArgumentNullException();
                if (string.IsNullOrWhiteSpace(repeatPassword)) throw new ArgumentNullException();

                // The validator gets the trimmed passwords, so leading and trailing spaces take no
                // part in the comparison. An all-space password was already rejected above.
                var newPwdTrim = newPassword.Trim();
                var repeatPwdTrim = repeatPassword.Trim();

                return new UserInfoValidator().ValidatePasswords(newPwdTrim, repeatPwdTrim, userLoginType);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns false only when the name equals the reserved BioQC user name (case-insensitive
        /// via ToUpper) and the level is not admin; any other name returns true. Example:
        /// "alviroqcuser" with a non-admin level gives false.
        /// </summary>
        public bool ValidateBioQcAdmin(string userName, string permissionLevel)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(userName)) throw new ArgumentNullException();
                if (string.IsNullOrWhiteSpace(permissionLevel)) throw new ArgumentNullException();

                var okIfValueNotMatch = true;

                string userValue = userName.ToUpper();
                // The reserved name is upper-cased, like the input, so the comparison ignores
                // case; the emptiness check matters only if the constant becomes blank.
                string biqQCUserValue = "AlviRoQCUser".Trim()?.ToUpper();

                // The level lookup runs before the name check, so an unknown permission string
                // throws from Single even for ordinary user names.
                var permissionLevelTypeCode = UserPermissionLevel.All.Where(p => $"{p}" == permissionLevel)
                    .Select(f => f.TypeCode).Single();

                // only check if this is equal to the BioQC username
                if (!string.IsNullOrEmpty(biqQCUserValue) && userValue.Equals(biqQCUserValue))
                {
                    // and make sure the permission levelIs admin, otherwise return false
                    okIfValueNotMatch = permissionLevelTypeCode == UserPermissionLevelTypeCode.Admin;
                }

                return okIfValueNotMatch;
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Domain users are checked only against the existing names, with no password or
        /// cloaked-name lists.
        /// </summary>
        public DescribedBooleanResult ValidateNewDomainUser(string principalUserName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(principalUserName)) throw new ArgumentNullException();
                var existingUserNames = Api.SearchMainViewApi().UserApi().GetUsers().Select(f => f.UserName)
                    .ToList();
                return new UserInfoValidator()
                    .ValidateDomainUserInfo(principalUserName, existingUserNames);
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
