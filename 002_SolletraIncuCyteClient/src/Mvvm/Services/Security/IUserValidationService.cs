using Solletra.IncuCyte.Models.Domain.Users;
using System.Linq;
using Solletra.Validation;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Security
{
    /// <summary>
    /// Service for validating values that come from the UI when users are being created or edited
    /// </summary>
    public interface IUserValidationService
    {
        /// <summary>
        /// Validates the data for a new User.
        /// This will include the userName, password, repeat password and the login type
        /// </summary>
        /// <param name="userName">The name of the User being validated</param>
        /// <param name="password">The password of the User being validated</param>
        /// <param name="repeatPassword">The confirmation of the password for the User being validated</param>
        /// <param name="userLoginType">The type of login for the user</param>
        /// <returns>A validation result dependent on characteristics of the parameters</returns>
        DescribedBooleanResult ValidateNewUser(string userName, string password, string repeatPassword, UserLoginTypeCode userLoginType);

        /// <summary>
        /// Validates the data for a new domain User.
        /// This will include checking that the username has a domain correctly specified and if so that
        /// it can resolve that username in the Active Directory.
        /// </summary>
        /// <param name="userName">The name of the Actgive Directory User being validated</param>
        /// <returns>A validation result dependent on characteristics of the parameters</returns>
        DescribedBooleanResult ValidateNewDomainUser(string userName);

        /// <summary>
        /// Validates the password and repeat password string prior to performing an action on them
        /// from the UI
        /// </summary>
        /// <param name="newPassword">Text of password being assigned to User</param>
        /// <param name="repeatPassword">Text of match password for new password</param>
        /// <param name="userLoginType">The type of login for the user</param>
        /// <returns>A validation result dependent on characteristics of the parameters</returns>
        DescribedBooleanResult ValidateUserPasswords(string newPassword, string repeatPassword, UserLoginTypeCode userLoginType);

        /// <summary>
        /// Validates whether the user entered is a valid BioQC admin.
        /// </summary>
        /// <param name="userName">The user name entered by user in UI</param>
        /// <param name="permissionLevel">The permission level being used by user.  Typically you would only look at when admin</param>
        /// <returns>True = is valid admin; False otherwise</returns>
        bool ValidateBioQcAdmin(string userName, string permissionLevel);
    }
}
