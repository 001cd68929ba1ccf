/*
 * Checks new user names and passwords and answers permission questions about named users.
 * ValidateUserInfo trims the name, runs its checks in a fixed order and returns the first failure
 * as a DescribedBooleanResult with texts from UserMessageProvider. A name that passes goes on to
 * ValidatePasswords. The login-type overloads send Windows accounts to a name-only check, and
 * every name comparison goes through NamesMatch, ignoring case.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Solletra.Validation;
    using Solletra.Apps;

    public partial class UserInfoValidator
    {
        /// <summary>
        /// Taken from IncuCyteConstants; the name check reports the first of these characters it
        /// finds in the name.
        /// </summary>
        public static readonly char[] IllegalUserNameCharacters = IncuCyteConstants.UserNameIllegalCharacters;
    
        /// <summary>
        /// Matched ignoring case, so "admin" or "SYSTEM" counts as reserved too; the list includes
        /// the names of the built-in archive and saved-graph users.
        /// </summary>
        public static readonly String[] ReservedUserNames = new[]
            {
                "Admin",
                "ArchiveUser",
                "SavedGraphUser",
                "System",
                "Solletra"
            };

        public const int UserNameMinimumLength = 3;

        public const int PasswordMinimumLength = 5;

        UserMessageProvider _messageProvider = null;

        public UserInfoValidator()
        {
        }

        /// <summary>
        /// Created on first use and reused for every later message.
        /// </summary>
        UserMessageProvider MessageProvider
        {
            get
            {
                if (_messageProvider == null)
                {
                    _messageProvider = new UserMessageProvider();
                }

                return _messageProvider;
            }
        }

        /// <returns>the first problem found with the user name or the passwords; success if there is none.</returns>
        public DescribedBooleanResult ValidateUserInfo(
            string[] reservedUserNames,
            string userName,
            string password1, string password2,
            List<string> existingUserNames)
        {
            // Leading and trailing spaces are dropped before any check, and the existence and
            // reserved checks see the trimmed name; passwords are not trimmed. Example: " ab "
            // becomes "ab", length 2, and fails as too short.
            if (userName != null)
            {
                userName = userName.Trim();
            }

            DescribedBooleanResult userNameResult = new DescribedBooleanResult();

            // Checks run in order: length, illegal characters, existing names, reserved names, and
            // only the first failure is reported. A name that is both in use and reserved is
            // therefore reported as in use.
            if (userName == null || userName.Length < UserNameMinimumLength)
            {
                userNameResult.Value = false;
                UserMessage message = MessageProvider.UserNameTooShort(UserNameMinimumLength);
                userNameResult.LongDescription = message.Text;
                userNameResult.ShortDescription = message.Caption;
            }
            else if (userName.IndexOfAny(IllegalUserNameCharacters) > -1)
            {
                userNameResult.Value = false;
                // IndexOfAny runs again to fetch the offending character, the leftmost one in the
                // name.
                UserMessage message = MessageProvider.UserNameContainsProhibitedCharacter(userName[userName.IndexOfAny(IllegalUserNameCharacters)]);
                userNameResult.LongDescription = message.Text;
                userNameResult.ShortDescription = message.Caption;
            }
            else if (IsExistingUserName(userName, existingUserNames))
            {
                userNameResult.Value = false;
                UserMessage message = MessageProvider.ExistingUserName(userName);
                userNameResult.LongDescription = message.Text;
                userNameResult.ShortDescription = message.Caption;
            }
            else if (IsReservedName(userName))
            {
                userNameResult.Value = false;
                UserMessage message = MessageProvider.ReservedUserName(userName);
                userNameResult.LongDescription = message.Text;
                userNameResult.ShortDescription = message.Caption;
            }
            
            // A result that no check has touched is the success result, so the password checks run
            // only for an acceptable name.
            if (!userNameResult.Value)
            {
                return userNameResult;
            }

            return ValidatePasswords(password1, password2);
        }

        public DescribedBooleanResult ValidatePasswords(
            string password1, string password2)
        {
            DescribedBooleanResult result = new DescribedBooleanResult();
            // Mismatch is tested before length, so "abc" against "abd" reports a mismatch, not a
            // short password. Two nulls are equal and then fail as too short; a single null fails
            // as a mismatch.
            if (password1 != password2)
            {
                result.Value = false;
                UserMessage message = MessageProvider.PasswordsDoNotMatch();
                result.LongDescription = message.Text;
                result.ShortDescription = message.Caption;
            }
            else if (password1 == null || password1.Length < PasswordMinimumLength)
            {
                result.Value = false;
                UserMessage message = MessageProvider.PasswordTooShort(PasswordMinimumLength);
                result.LongDescription = message.Text;
                result.ShortDescription = message.Caption;
            }

            return result;
        }

        /// <summary>
        /// A Windows user logs in with its account's own password, so only its name is checked.
        /// </summary>
        public DescribedBooleanResult ValidateUserInfo(
            string[] reservedUserNames,
            string userName,
            string password1, string password2,
            List<string> existingUserNames,
            UserLoginTypeCode loginType)
        {
            // Windows accounts skip the length, illegal-character, reserved-name and password
            // checks.
            if (loginType == UserLoginTypeCode.Windows)
                return ValidateDomainUserInfo(userName, existingUserNames);
            return ValidateUserInfo(reservedUserNames, userName, password1, password2, existingUserNames);
        }

        public DescribedBooleanResult ValidatePasswords(
            string password1, string password2, UserLoginTypeCode loginType)
        {
            // Windows accounts always pass, whatever the two passwords are.
            return loginType == UserLoginTypeCode.Windows ? new DescribedBooleanResult() : ValidatePasswords(password1, password2);
        }

        /// <summary>
        /// A Windows account's name ("DOMAIN\user") keeps its own characters; it only must not be
        /// a user already.
        /// </summary>
        public DescribedBooleanResult ValidateDomainUserInfo(string principalUserName, List<string> existingUserNames)
        {
            DescribedBooleanResult result = new DescribedBooleanResult();
            // The name is not trimmed here, unlike in ValidateUserInfo.
            if (IsExistingUserName(principalUserName, existingUserNames))
            {
                result.Value = false;
                UserMessage message = MessageProvider.ExistingUserName(principalUserName);
                result.LongDescription = message.Text;
                result.ShortDescription = message.Caption;
            }

            return result;
        }

        public bool IsPasswordChangeAllowed(string userName, bool isNotGuest)
        {
            // Guests may never change a password; others may unless the name is reserved.
            if (!isNotGuest)
            {
                return false;
            }

            return !IsReservedName(userName);
        }
        
        public bool IsReservedName(string userName)
        {
            foreach (string reservedName in ReservedUserNames)
            {
                if (NamesMatch(userName, reservedName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compared like the reserved names; a null list holds no names.
        /// </summary>
        public bool IsExistingUserName(string userName, IEnumerable<string> existingUserNames)
        {
            // A null list means no name exists. Matching ignores case, so "Bob" is found in a list
            // holding "bob".
            return existingUserNames != null && existingUserNames.Any(n => NamesMatch(userName, n));
        }

        bool NamesMatch(string left, string right)
        {
            // OrdinalIgnoreCase compares characters without culture rules; two nulls count as a
            // match.
            return String.Compare(left, right, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Only administrators may manage users; no other rule applies here.
        /// </summary>
        public bool IsUserManagementAllowed(bool isAdmin)
        {
            return isAdmin;
        }

        /// <summary>
        /// A reserved name cannot be deleted in any letter case.
        /// </summary>
        public bool IsDeleteAllowed(string userName)
        {
            return !IsReservedName(userName);
        }
    }
}
