/*
 * Builds the user-facing messages for failed user-name and password checks. Each call returns a
 * new UserMessage whose Text is the full explanation and whose Caption is a short title.
 * UserInfoValidator copies these into a result's long and short descriptions.
 */
namespace Solletra.IncuCyte.Models.Domain.Users
{
    using Solletra.Apps;

    public class UserMessageProvider
    {
        /// <summary>
        /// The minimum length is filled into the text, so UserNameTooShort(3) reads "User IDs must
        /// be at least 3 characters long.", followed by a blank line and a request to reenter.
        /// </summary>
        public UserMessage UserNameTooShort(int userNameMinimumLength)
        {
            return new UserMessage
                       {
                           Text = string.Format("User IDs must be at least {0} characters long.\n\nPlease reenter the user name.", userNameMinimumLength), 
                           Caption = "User ID Not Long Enough"
                       };
        }

        public UserMessage PasswordTooShort(int passwordMinimumLength)
        {
            return new UserMessage
                       {
                           Text = string.Format("Passwords must be at least {0} characters long.\n\nPlease reenter the passwords.", passwordMinimumLength), 
                           Caption = "Password Not Long Enough"
                       };
        }

        public UserMessage PasswordsDoNotMatch()
        {
            return new UserMessage
                       {
                           Text = "The passwords do not match.\n\nPlease reenter the passwords.", 
                           Caption = "Passwords Do Not Match"
                       };
        }

        /// <summary>
        /// Quotes the single offending character chosen by the caller.
        /// </summary>
        public UserMessage UserNameContainsProhibitedCharacter(char prohibitedUserNameChar)
        {
            return new UserMessage
                       {
                           Text = string.Format("User IDs must not contain the '{0}' character.", prohibitedUserNameChar), 
                           Caption = "User ID contains illegal character"
                       };
        }

        /// <summary>
        /// The text speaks of creating a user, whichever check calls it.
        /// </summary>
        public UserMessage ExistingUserName(string existingUserName)
        {
            return new UserMessage
                       {
                           Text = string.Format("An error occurred while attempting to create user '{0}':\nThe specified user ID already exists.", existingUserName),
                           Caption = "Error Creating User"
                       };
        }

        /// <summary>
        /// Quotes the name as passed in, so the caller's letter case shows rather than that of the
        /// reserved entry.
        /// </summary>
        public UserMessage ReservedUserName(string reservedUserName)
        {
            return new UserMessage
                       {
                           Text = string.Format("The User ID '{0}' is reserved.", reservedUserName),
                           Caption = "Reserved User ID"
                       };
        }
    }
}
