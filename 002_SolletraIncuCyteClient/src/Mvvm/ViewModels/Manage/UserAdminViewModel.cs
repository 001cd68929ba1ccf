/*
 * Drives the user administration page: a sorted user list, the selected user, and three mutually
 * exclusive modes (view, create, edit) that decide what the child properties panel shows.
 * Initialize stores the API, decides admin rights, initializes both child view models, loads the
 * users and enters view mode. The mode flags change only through SetMode, and its _settingMode
 * guard stops the CreateMode and EditMode change handlers from reacting to SetMode's own writes.
 * Deleting asks the user to confirm, calls the API and then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage
{
    /// <summary>
    /// The user administration page: the list of users, and for an administrator creating,
    /// modifying and deleting them; every user can change their own password.
    /// </summary>
    public class UserAdminViewModel : IcViewModelBase
    {
        private readonly UserInfoValidator _validator = new UserInfoValidator();
        private IUserApi _api;

        public virtual List<User> Users { get; protected set; }

        public virtual User SelectedUser { get; set; }

        public virtual bool AdminMode { get; protected set; }

        public virtual bool ViewMode { get; protected set; } = true;

        public virtual bool CreateMode { get; set; }

        public virtual bool EditMode { get; set; }

        public virtual bool EditModeEnabled { get; protected set; }

        [BindableProperty(false)]
        public UserPropertiesViewModel UserPropertiesViewModel { get; set; }

        [BindableProperty(false)]
        public ChangeUserPasswordViewModel ChangeUserPasswordViewModel { get; set; }

        [ServiceProperty(false)]
        protected virtual IManagementMessageService ManagementMessageService => this.GetRequiredService<IManagementMessageService>();

        [Command(false)]
        public void Initialize(IUserApi api)
        {
            _api = api;
            // AdminMode is set before the users load because selecting a user runs
            // OnSelectedUserChanged, which reads AdminMode to decide whether editing is enabled.
            AdminMode = _validator.IsUserManagementAllowed(api.User().PermissionLevel.IsAdmin);
            UserPropertiesViewModel?.Initialize(api);
            ChangeUserPasswordViewModel?.Initialize(api);
            // The list is loaded before view mode is entered, so the properties panel receives the
            // selected user rather than null.
            RetrieveAllUsers();
            SetViewUserMode();
        }

        /// <summary>Reloads the users, leaving out hidden (cloaked) ones.</summary>
        public void RetrieveAllUsers()
        {
            // The selection is remembered by name because the list is replaced; after the reload
            // the same name is selected again, or the first user if that name has gone.
            string selected = SelectedUser?.UserName;
            // Sorting ignores case, so "bob" sorts between "Alice" and "Carl".
            Users = _api.GetUsers().Where(u => !u.Cloaked).OrderBy(u => u.UserName, StringComparer.OrdinalIgnoreCase).ToList();
            SelectUser(selected);
        }

        [Command(false)]
        public void SelectUser(string userName)
        {
            // Falls back to the first user when the name is not found or is null, and gives null
            // when the list is empty or not yet loaded.
            SelectedUser = Users?.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase))
                ?? Users?.FirstOrDefault();
        }

        [Command(false)]
        public void SetViewUserMode()
        {
            SetMode(view: true, create: false, edit: false);
            UserPropertiesViewModel?.SetViewMode(SelectedUser);
        }

        protected void OnSelectedUserChanged()
        {
            // Editing is possible only for an administrator with a user selected; while creating,
            // picking another user does not leave the create form.
            EditModeEnabled = AdminMode && SelectedUser != null;
            if (ViewMode || EditMode)
                SetViewUserMode();
        }

        /// <summary>The create button toggles between creating a user and viewing the list.</summary>
        protected void OnCreateModeChanged()
        {
            if (_settingMode)
                return;
            // This branch also runs when the create toggle is turned off, which returns to viewing
            // the selected user.
            if (!CreateMode || !AdminMode)
            {
                SetViewUserMode();
                return;
            }
            SetMode(view: false, create: true, edit: false);
            UserPropertiesViewModel?.SetCreateMode();
        }

        protected void OnEditModeChanged()
        {
            if (_settingMode)
                return;
            // EditModeEnabled already includes AdminMode and a selected user, so this one check
            // covers both.
            if (!EditMode || !EditModeEnabled)
            {
                SetViewUserMode();
                return;
            }
            SetMode(view: false, create: false, edit: true);
            UserPropertiesViewModel?.SetEditMode(SelectedUser);
        }

        /// <summary>
        /// An administrator may delete any user but themselves and the reserved ones.
        /// </summary>
        public bool CanDeleteUser()
        {
            // Allowed only in view mode, so no user can be deleted while a create or edit form is
            // open; the check against your own account ignores case.
            return AdminMode && ViewMode && SelectedUser != null
                && _validator.IsDeleteAllowed(SelectedUser.UserName)
                && !string.Equals(SelectedUser.UserName, _api?.User().UserName, StringComparison.OrdinalIgnoreCase);
        }

        public void DeleteUser()
        {
            if (!CanDeleteUser())
                return;
            var view = ViewService.GetView();
            if (!ManagementMessageService.ConfirmDeleteUser(view, SelectedUser.UserName))
                return;
            try
            {
                _api.DeleteUser(SelectedUser, _api.SessionDescriptor());
            }
            catch (Exception)
            {
                ManagementMessageService.DeleteUserFailureIncuCyte(view);
                return;
            }
            ManagementMessageService.DeleteUserComplete(view);
            // Clearing the selection first makes the reload fall back to the first remaining user
            // instead of looking up the deleted name.
            SelectedUser = null;
            RetrieveAllUsers();
        }

        private bool _settingMode;

        private void SetMode(bool view, bool create, bool edit)
        {
            // A call that arrives while the flags are being written is ignored, not allowed to
            // overwrite them.
            if (_settingMode)
                return;
            _settingMode = true;
            try
            {
                ViewMode = view;
                CreateMode = create;
                EditMode = edit;
            }
            finally
            {
                // The finally block clears the guard even if a change handler throws, so later
                // mode changes are not silently ignored.
                _settingMode = false;
            }
        }
    }
}
