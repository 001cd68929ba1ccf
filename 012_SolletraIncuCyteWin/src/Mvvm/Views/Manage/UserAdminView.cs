/*
 * Administers user accounts: a grid of users on the left, panels for user properties and password
 * change on the right, and a toolbar of delete, create, edit and refresh buttons above them. The
 * constructor sets styles, options and event handlers, takes the view model from the MVVM context,
 * hands it the two child views' view models, then binds. The view model's Users list feeds the
 * grid, and its triggers tidy the columns and move the focused row. Moving focus in the grid
 * writes SelectedUser back. Mode flags drive button glyph skinning and the properties header text,
 * and a save in the properties panel refreshes the list.
 */
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    [ViewType("Manage.UserAdmin")]
    public partial class UserAdminView : UserAdminViewBase
    {
        public UserAdminView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // ViewModel must be assigned before the bindings below, because the mode triggers read
            // its AdminMode, ViewMode, CreateMode and EditMode flags.
            ViewModel = _mvvmContext.GetViewModel<UserAdminViewModel>();
            // The child views own their view models; passing them in lets the admin view model
            // reach the properties and password panels.
            ViewModel.UserPropertiesViewModel = _userPropertiesView.ViewModel;
            ViewModel.ChangeUserPasswordViewModel = _changeUserPasswordView.ViewModel;

            // Registers this view with the MVVM context as a service the view model can resolve.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<UserAdminViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }


        private void InitializeStyles()
        {
            _usersGridView.Appearance.Row.Assign(SolletraWinConstants.Grid.Row.Appearance);
            _usersGridView.Appearance.FocusedRow.Assign(SolletraWinConstants.Grid.FocusedRow.Appearance);
            _usersGridView.Appearance.HeaderPanel.Assign(SolletraWinConstants.Grid.HeaderPanel.Appearance);
        }


        private void InitializeProperties()
        {
            _deleteSimpleButton.SetSuperTip("Delete selected user");
            _createUserSimpleButton.SetSuperTip("Create new user");
            _editUserSimpleButton.SetSuperTip("Modify selected user");
            _refreshSimpleButton.SetSuperTip("Refresh users grid data");
            
            // The designer sets this to None; CellFocus is set here instead, while the other
            // options match the grid's read-only, menu-free use.
            _usersGridView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            _usersGridView.OptionsBehavior.Editable = false;
            _usersGridView.OptionsMenu.EnableColumnMenu = false;
            _usersGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            _usersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            _usersGridView.OptionsView.ShowGroupPanel = false;
            _usersGridView.OptionsView.ShowIndicator = false;
        }


        private void InitializeEventing()
        {
            _usersGridView.RowStyle += _usersGridView_RowStyle;
            _usersGridView.FocusedRowChanged += _usersGridView_FocusedRowChanged;
            // This subscribes to the child view model directly, not through the MVVM context, so
            // saves in the properties panel reach this view.
            _userPropertiesView.ViewModel.UserSaved += UserPropertiesViewModel_UserSaved;
        }


        private void InitializeBindings(MVVMContextFluentAPI<UserAdminViewModel> fluentApi)
        {
            fluentApi.SetBinding(_createUserSimpleButton, f => f.Checked, vm => vm.CreateMode);
            fluentApi.SetBinding(_createUserSimpleButton, f => f.Enabled, vm => vm.AdminMode);

            fluentApi.SetBinding(_editUserSimpleButton, f => f.Checked, vm => vm.EditMode);
            fluentApi.SetBinding(_editUserSimpleButton, f => f.Enabled, vm => vm.EditModeEnabled);

            // The grid builds its columns from the bound list, and Users_Changed then finds them
            // by field name.
            fluentApi.SetBinding(_usersGrid, f => f.DataSource, vm => vm.Users);

            fluentApi.SetTrigger(vm => vm.Users, Users_Changed);
            fluentApi.SetTrigger(vm => vm.SelectedUser, SelectedUser_Changed);

            fluentApi.SetTrigger(vm => vm.AdminMode, AdminMode_Changed);

            fluentApi.SetTrigger(vm => vm.ViewMode, ViewMode_Changed);
            fluentApi.SetTrigger(vm => vm.CreateMode, CreateMode_Changed);
            fluentApi.SetTrigger(vm => vm.EditMode, EditMode_Changed);
        }


        private void BindCommands(MVVMContextFluentAPI<UserAdminViewModel> fluentApi)
        {
            fluentApi.BindCommand(_deleteSimpleButton, vm => vm.DeleteUser());
            fluentApi.BindCommand(_refreshSimpleButton, vm => vm.RetrieveAllUsers());
        }


        /// <summary>
        /// Runs whenever Users changes. It hides every column and then shows only UserName at index
        /// 0 and PermissionLevel at index 1. A column that is missing from the data is skipped
        /// without error, so an empty grid just has no visible columns.
        /// </summary>
        private void Users_Changed(System.Collections.Generic.List<User> users)
        {
            // start off by hiding all columns.
            _usersGridView.Columns.ToList().ForEach(col => col.Visible = false);

            GridColumn permissionLevelCol;
            permissionLevelCol = _usersGridView.Columns.Where(p => p.FieldName == "PermissionLevel").FirstOrDefault();
            if (permissionLevelCol != null)
            {
                permissionLevelCol.Visible = true;
                permissionLevelCol.VisibleIndex = 1;
                // This sets the column's Name, not its Caption.
                permissionLevelCol.Name = "Permission Level";
            }

            GridColumn userNameCol;
            userNameCol = _usersGridView.Columns.Where(p => p.FieldName == "UserName").FirstOrDefault();
            if (userNameCol != null)
            {
                userNameCol.Visible = true;
                userNameCol.VisibleIndex = 0;
                userNameCol.Name = "User Name";
            }

            _usersGridView.LeftAlignColumns();
        }


        /// <summary>
        /// A null selection leaves the focused row as it is. Rows are matched by UserName alone,
        /// and a name not found in the grid changes nothing.
        /// </summary>
        private void SelectedUser_Changed(User selectedUser)
        {
            if (selectedUser != null)
            {
                var selectedRowHandle = _usersGridView.LocateByValue("UserName", selectedUser.UserName);
                if (selectedRowHandle != GridControl.InvalidRowHandle)
                {
                    _usersGridView.FocusedRowHandle = selectedRowHandle;
                }
            }
        }


        private void AdminMode_Changed(bool adminMode)
        {
            SetButtonGlyphSkinning();
        }


        private void ViewMode_Changed(bool viewMode)
        {
            SetButtonGlyphSkinning();
            SetUserPropertiesHeaderText();
        }


        private void CreateMode_Changed(bool createMode)
        {
            SetButtonGlyphSkinning();
            SetUserPropertiesHeaderText();
        }


        private void EditMode_Changed(bool editMode)
        {
            SetUserPropertiesHeaderText();
        }


        /// <summary>
        /// Rows the grid reports as selected get the focused-row colours, and every other row gets
        /// the normal row colours. This keeps the highlight independent of the skin.
        /// </summary>
        private void _usersGridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (sender is GridView gridView && gridView.IsRowSelected(e.RowHandle))
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                e.Appearance.ForeColor = SolletraWinConstants.Grid.FocusedRow.ForeColor;
            }
            else
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.Row.BackColor;
                e.Appearance.ForeColor = SolletraWinConstants.Grid.Row.ForeColor;
            }
        }


        /// <summary>
        /// A handle that is not a user row, such as an empty grid, gives null, so SelectedUser
        /// becomes null.
        /// </summary>
        private void _usersGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            User togglableSample = (sender as GridView)?.GetRow(e.FocusedRowHandle) as User;
            ViewModel.SelectedUser = togglableSample;
        }


        /// <summary>
        /// The sender check ignores UserSaved events from any other view model instance.
        /// </summary>
        private void UserPropertiesViewModel_UserSaved(object sender, UserPropertiesViewModelUserSavedEventArgs e)
        {
            // One of the 'Save' buttons may have been pressed in the user properties panel. Re-retrieve the list and select the matching user.
            if (sender == _userPropertiesView.ViewModel)
            {
                // The order is: return to view mode, reload the list, and only then ask for the
                // saved user by name, so a newly created user can be found in the refreshed data.
                ViewModel.SetViewUserMode();
                ViewModel.RetrieveAllUsers();
                ViewModel.SelectUser(e.UserName);
            }
        }


        /// <summary>
        /// Glyph skinning depends on the modes. With admin and view mode, both buttons are skinned.
        /// With admin and create or edit mode, only the create button is skinned and refresh is
        /// not. Without admin mode, neither button is skinned. The branches are checked in that
        /// order, so the first mode that is true wins.
        /// </summary>
        private void SetButtonGlyphSkinning()
        {
            if (ViewModel.AdminMode && ViewModel.ViewMode)
            {
                _createUserSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
                _refreshSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            }
            else if (ViewModel.AdminMode && ViewModel.CreateMode)
            {
                _createUserSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
                _refreshSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            }
            else if (ViewModel.AdminMode && ViewModel.EditMode)
            {
                _createUserSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
                _refreshSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            }
            else
            {
                _createUserSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
                _refreshSimpleButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            }
        }


        /// <summary>
        /// The modes are checked in the order view, create, edit. If none is true the header keeps
        /// its current text, which the designer starts as "User Properties".
        /// </summary>
        private void SetUserPropertiesHeaderText()
        {
            if (ViewModel.ViewMode)
            {
                _userPropertiesLabelControl.Text = "User Properties";
            }
            else if (ViewModel.CreateMode)
            {
                _userPropertiesLabelControl.Text = "New User Properties";
            }
            else if (ViewModel.EditMode)
            {
                _userPropertiesLabelControl.Text = "Modify User Properties";
            }
        }


        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
