/*
 * Tests the user management view models against a mocked user API and message service. The API
 * reports an administrator as the current user and returns four users: that administrator, a
 * standard user, a user named Admin, and one with its last flag set. The tests cover who may be
 * deleted, the checks made before a new user is added, and the checks made before a password
 * change. Each test verifies which message is shown and whether the API call is made.
 */
using System;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Mvvm.Services;
using Solletra.Security;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class UserAdminViewModelTests
    {
        private readonly Mock<IUserApi> _api = new Mock<IUserApi>();
        private readonly Mock<IManagementMessageService> _messages = new Mock<IManagementMessageService>();
        /// <summary>
        /// The tests compare stored passwords with EncryptedString of the plain text, so equal
        /// input must give equal encrypted output.
        /// </summary>
        private readonly User _admin = new User(1, "alice", Encryption.EncryptedString("secret1"), UserPermissionLevelTypeCode.Admin, true, false);
        private readonly User _bob = new User(2, "bob", Encryption.EncryptedString("bobpass"), UserPermissionLevelTypeCode.StandardUser, true, false);

        public UserAdminViewModelTests()
        {
            _api.Setup(a => a.User()).Returns(_admin);
            // The last two users are built fresh on each call; the first two are the shared
            // fields, so verifications can match them by reference.
            _api.Setup(a => a.GetUsers()).Returns(() => new[]
            {
                _admin, _bob,
                new User(3, "Admin", "", UserPermissionLevelTypeCode.Admin, true, false),
                new User(4, "hidden", "", UserPermissionLevelTypeCode.Admin, true, true),
            });
        }

        /// <summary>
        /// Registers the shared message mock and a mocked view service; Initialize is left to each
        /// test.
        /// </summary>
        private T Create<T>() where T : class
        {
            var vm = ViewModelSource.Create<T>();
            var services = ((ISupportServices)vm).ServiceContainer;
            services.RegisterService(_messages.Object);
            services.RegisterService(new Mock<IViewService>().Object);
            return vm;
        }

        [Fact]
        public void An_administrator_may_delete_other_users_but_not_themselves_or_reserved_users()
        {
            var admin = Create<UserAdminViewModel>();
            admin.Initialize(_api.Object);
            // The fourth user, created with its last flag true, never appears in the list.
            Assert.DoesNotContain(admin.Users, u => u.UserName == "hidden");

            // Neither the current user nor the user named Admin may be deleted.
            foreach (var name in new[] { "alice", "Admin" })
            {
                admin.SelectUser(name);
                Assert.False(admin.CanDeleteUser());
            }

            admin.SelectUser("bob");
            // Deletion goes ahead only after the confirmation returns true.
            _messages.Setup(m => m.ConfirmDeleteUser(It.IsAny<object>(), "bob")).Returns(true);
            admin.DeleteUser();
            _api.Verify(a => a.DeleteUser(_bob, It.IsAny<string>()), Times.Once);

            // With the standard user logged in, admin mode is off and nobody can be deleted.
            _api.Setup(a => a.User()).Returns(_bob);
            var standard = Create<UserAdminViewModel>();
            standard.Initialize(_api.Object);
            standard.SelectUser("alice");
            Assert.False(standard.AdminMode || standard.CanDeleteUser());
        }

        [Fact]
        public void A_new_user_needs_a_free_name_and_matching_passwords_and_is_stored_with_the_password_encrypted()
        {
            var props = Create<UserPropertiesViewModel>();
            props.Initialize(_api.Object);
            string saved = null;
            props.UserSaved += (s, e) => saved = e.UserName;
            props.SetCreateMode();

            // Three refused attempts follow: a name matching an existing user apart from case,
            // mismatched passwords, and a password too short. Each one shows a validation error.
            foreach (var (name, p1, p2) in new[] { ("BOB", "newpass", "newpass"), ("carol", "newpass", "other"), ("carol", "abc", "abc") })
            {
                props.UserName = name;
                props.Password1 = p1;
                props.Password2 = p2;
                props.SaveUser();
            }
            _messages.Verify(m => m.ValidateUserError(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>()), Times.Exactly(3));
            _api.Verify(a => a.AddUser(It.IsAny<User>()), Times.Never);
            // UserSaved is not raised when a save is refused.
            Assert.Null(saved);

            // The name from the last attempt stays; only the passwords are changed.
            props.Password1 = props.Password2 = "newpass";
            props.SaveUser();
            // The new user is stored with the encrypted password and the standard permission
            // level.
            _api.Verify(a => a.AddUser(It.Is<User>(u => u.UserName == "carol" && u.Password == Encryption.EncryptedString("newpass")
                && u.PermissionLevel.TypeCode == UserPermissionLevelTypeCode.StandardUser)), Times.Once);
            Assert.Equal("carol", saved);
        }

        [Fact]
        public void A_password_change_needs_the_current_password_and_a_matching_long_enough_new_one()
        {
            var change = Create<ChangeUserPasswordViewModel>();
            change.Initialize(_api.Object);
            // An administrator may change their own password here.
            Assert.True(change.IsAllowed);

            change.ChangeUserPassWd0 = "wrong";
            change.ChangeUserPassWd1 = change.ChangeUserPassWd2 = "longenough";
            change.ChangeUserPassword();
            _messages.Verify(m => m.ChangePasswordFailureInvalidOriginal(It.IsAny<object>()), Times.Once);
            // After a wrong current password, the current-password box is flagged to select all
            // its text.
            Assert.True(change.ChangeUserPassWd0SelectAll);

            change.ChangeUserPassWd0 = "secret1";
            change.ChangeUserPassWd1 = change.ChangeUserPassWd2 = "abc";
            change.ChangeUserPassword();
            _messages.Verify(m => m.ChangePasswordFailureMinimumLength(It.IsAny<object>()), Times.Once);
            // Neither failure reaches the API.
            _api.Verify(a => a.ChangePassword(It.IsAny<User>(), It.IsAny<string>()), Times.Never);

            change.ChangeUserPassWd1 = change.ChangeUserPassWd2 = "longenough";
            change.ChangeUserPassword();
            // The new password is passed to the API in encrypted form for the current user.
            _api.Verify(a => a.ChangePassword(_admin, Encryption.EncryptedString("longenough")), Times.Once);
            _messages.Verify(m => m.ChangePasswordConfirm(It.IsAny<object>()), Times.Once);
        }
    }
}
