/*
 * Backs a form for changing your own password, with three text fields: the current password, the
 * new one and the new one repeated. Initialize must run first: it stores the user API and sets
 * IsAllowed from the signed-in user's name and guest status, and without it CanChangeUserPassword
 * stays false. ChangeUserPassword runs its checks in a fixed order. Each failure is reported
 * through the management message service and flags one field for select-all. Only when every check
 * passes does it send the encrypted new password to the API, update the local user and clear the
 * fields.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Security;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage
{
    /// <summary>
    /// The "change my password" panel: the signed-in user gives the current password and the new
    /// one twice. Guests and reserved users may not change theirs.
    /// </summary>
    public class ChangeUserPasswordViewModel : IcViewModelBase
    {
        private readonly UserInfoValidator _validator = new UserInfoValidator();
        private IUserApi _api;

        public virtual bool IsAllowed { get; protected set; }

        public virtual string ChangeUserPassWd0 { get; set; }

        public virtual string ChangeUserPassWd1 { get; set; }

        public virtual string ChangeUserPassWd2 { get; set; }

        public virtual bool ChangeUserPassWd0SelectAll { get; protected set; }

        public virtual bool ChangeUserPassWd1SelectAll { get; protected set; }

        public virtual bool ChangeUserPassWd2SelectAll { get; protected set; }

        [ServiceProperty(false)]
        protected virtual IManagementMessageService ManagementMessageService => this.GetRequiredService<IManagementMessageService>();

        [Command(false)]
        public void Initialize(IUserApi api)
        {
            _api = api;
            // A null API leaves user null, so IsAllowed is false and the command stays disabled.
            var user = api?.User();
            IsAllowed = user != null
                && _validator.IsPasswordChangeAllowed(user.UserName, user.PermissionLevel.TypeCode != UserPermissionLevelTypeCode.Guest);
        }

        public bool CanChangeUserPassword()
        {
            // The repeat field is not required here; if it is left empty, it fails the match check
            // in ChangeUserPassword instead.
            return IsAllowed && !string.IsNullOrEmpty(ChangeUserPassWd0) && !string.IsNullOrEmpty(ChangeUserPassWd1);
        }

        /// <summary>
        /// Checks the current password, then that the new one is long enough and typed the same
        /// twice; the field at fault is selected for re-entry.
        /// </summary>
        public void ChangeUserPassword()
        {
            if (!CanChangeUserPassword())
                return;
            var view = ViewService.GetView();
            var user = _api.User();
            // The stored password is held encrypted, so the typed current password is encrypted
            // the same way and the two encrypted strings are compared.
            if (Encryption.EncryptedString(ChangeUserPassWd0) != user.Password)
            {
                ManagementMessageService.ChangePasswordFailureInvalidOriginal(view);
                Reselect(0);
                return;
            }
            // Matching is checked before the validator, so two different entries always report the
            // mismatch and flag the repeat field, whatever the validator would say about them.
            if (ChangeUserPassWd1 != ChangeUserPassWd2)
            {
                ManagementMessageService.ChangePasswordFailurePasswordsDoNotMatch(view);
                Reselect(2);
                return;
            }
            if (!_validator.ValidatePasswords(ChangeUserPassWd1, ChangeUserPassWd2).Value)
            {
                ManagementMessageService.ChangePasswordFailureMinimumLength(view);
                Reselect(1);
                return;
            }
            try
            {
                string encrypted = Encryption.EncryptedString(ChangeUserPassWd1);
                _api.ChangePassword(user, encrypted);
                // The local user copy takes the new encrypted password only after the API call
                // returns, so the next change compares against it; if the call throws, this line
                // is skipped and the local password stays as it was.
                user.SetPassword(encrypted);
            }
            catch (Exception ex)
            {
                ManagementMessageService.ChangePasswordFailureIncuCyte(view, ex);
                return;
            }
            // Clearing the fields also makes CanChangeUserPassword false until the user types
            // again.
            ChangeUserPassWd0 = ChangeUserPassWd1 = ChangeUserPassWd2 = string.Empty;
            ManagementMessageService.ChangePasswordConfirm(view);
        }

        private void Reselect(int field)
        {
            // Every flag is reset to false before one is set, so the chosen field's flag goes from
            // false to true and raises a change notification even when the previous failure had
            // already left it true.
            ChangeUserPassWd0SelectAll = false;
            ChangeUserPassWd1SelectAll = false;
            ChangeUserPassWd2SelectAll = false;
            ChangeUserPassWd0SelectAll = field == 0;
            ChangeUserPassWd1SelectAll = field == 1;
            ChangeUserPassWd2SelectAll = field == 2;
        }
    }
}
