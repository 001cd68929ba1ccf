/*
 * A DevExpress user control for creating, modifying or viewing a user's permission level, user ID
 * and password, driven by a UserPropertiesViewModel taken from its MVVM context. The constructor
 * styles and limits the editors, wires Enter-key saving, then fetches the view model, registers
 * the view as a service, binds the editors to view-model properties and binds the save button to
 * SaveUser. Three view-model triggers react to mode changes: view mode disables the editors,
 * create and edit mode swap labels, button text and the read-only state of the ID field, and then
 * move focus. Both modes also rebuild the password tooltip, whose wording depends on EditMode.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    [DevExpress.Utils.MVVM.UI.ViewType("Manage.SaveUser")]
    public class UserPropertiesView : UserPropertiesViewBase
    {
        #region variables
        /// <summary>
        /// Declared apart from the other designer fields but created in InitializeComponent like
        /// them.
        /// </summary>
        private ComboBoxEdit _permissionLevelComboBoxEdit;
        #endregion

        #region constructors
        public UserPropertiesView()
        {
            // The controls must already be created by InitializeComponent when this body runs.
            // Combo items are added here, before the SelectedIndex binding, so the bound index
            // points at a real item.
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // Until this assignment ViewModel is null, which is why the key handler and
            // SetPasswordTooltipText both check it.
            ViewModel = _mvvmContext.GetViewModel<UserPropertiesViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<UserPropertiesViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }
        #endregion

        #region methods
        private void InitializeStyles()
        {
            _permissionLevelComboBoxEdit.ApplyStandardLookAndFeel();
            _userNameTextEdit.ApplyStandardLookAndFeel(false);
            _passwordTextEdit.ApplyStandardLookAndFeel(false);
            _passwordRepeatTextEdit.ApplyStandardLookAndFeel(false);
            _saveUserSimpleButton.ApplyStandardLookAndFeel(_createUserLayoutControlItem, true);
        }
        private void InitializeProperties()
        {
            // The combo's SelectedIndex is bound to PermissionLevelIndex, so index N means the Nth
            // entry of UserPermissionLevel.All in enumeration order.
            _permissionLevelComboBoxEdit.Properties.Items.AddRange(UserPermissionLevel.All.ToList());

            // Lengths come from the Users table column limits, so the editors cannot accept more
            // characters than the columns hold.
            _userNameTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.UserName.MaxLen;
            _passwordTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
            _passwordTextEdit.Properties.UseSystemPasswordChar = true;
            _passwordRepeatTextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
            _passwordRepeatTextEdit.Properties.UseSystemPasswordChar = true;

            // The user ID rules do not depend on mode, so this tooltip is built only once.
            SetUserNameTooltipText();
        }
        private void InitializeEventing()
        {
            // All four editors share one handler, so pressing Enter in any of them attempts a
            // save.
            _permissionLevelComboBoxEdit.KeyDown += UserPropertiesView_KeyDown;
            _userNameTextEdit.KeyDown += UserPropertiesView_KeyDown;
            _passwordTextEdit.KeyDown += UserPropertiesView_KeyDown;
            _passwordRepeatTextEdit.KeyDown += UserPropertiesView_KeyDown;
        }
        private void InitializeBindings(DevExpress.Utils.MVVM.MVVMContextFluentAPI<UserPropertiesViewModel> fluentApi)
        {
            fluentApi.SetBinding(_permissionLevelComboBoxEdit, popup => popup.SelectedIndex, vm => vm.PermissionLevelIndex);
            fluentApi.SetBinding(_userNameTextEdit, popup => popup.Text, vm => vm.UserName);
            fluentApi.SetBinding(_passwordTextEdit, popup => popup.Text, vm => vm.Password1);
            fluentApi.SetBinding(_passwordRepeatTextEdit, popup => popup.Text, vm => vm.Password2);
            // Each trigger passes the property's new bool value to its handler.
            fluentApi.SetTrigger(vm => vm.ViewMode, ViewMode_Changed);
            fluentApi.SetTrigger(vm => vm.CreateMode, CreateMode_Changed);
            fluentApi.SetTrigger(vm => vm.EditMode, EditMode_Changed);
        }
        private void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<UserPropertiesViewModel> fluentApi)
        {
            // The button runs the same SaveUser that the Enter key calls.
            fluentApi.BindCommand(_saveUserSimpleButton, vm => vm.SaveUser());
        }
        #endregion

        #region event handling
        private void UserPropertiesView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter saves only when the view model exists and reports CanSaveUser; other keys pass
            // through untouched.
            if (e.KeyCode == Keys.Return && ViewModel != null && ViewModel.CanSaveUser())
            {
                ViewModel.SaveUser();
            }
        }
        #endregion

        #region property change handling
        /// <summary>
        /// Disables every editor in view mode but leaves the save button's state to the command
        /// binding.
        /// </summary>
        private void ViewMode_Changed(bool viewMode)
        {
            _permissionLevelComboBoxEdit.Enabled = !viewMode;
            _userNameTextEdit.Enabled = !viewMode;
            _passwordTextEdit.Enabled = !viewMode;
            _passwordRepeatTextEdit.Enabled = !viewMode;
            SetPasswordTooltipText();
        }
        /// <summary>
        /// A false value does nothing; the labels and read-only state are only reset when the other
        /// mode's handler runs with true.
        /// </summary>
        private void CreateMode_Changed(bool createMode)
        {
            if (createMode)
            {
                _userNameTextEdit.Properties.ReadOnly = false;
                _saveUserSimpleButton.Text = "Create User";
                _passwordLayoutControlItem.Text = "Password";
                _passwordRepeatLayoutControlItem.Text = "Repeat Password";

                Focus();
                // BeginInvoke delays setting the active control until queued messages run, so it
                // happens after the Focus call has taken effect.
                _rootLayoutControl.BeginInvoke((Action)(() => { _rootLayoutControl.ActiveControl = _userNameTextEdit; }));
            }
        }
        private void EditMode_Changed(bool editMode)
        {
            if (editMode)
            {
                // In edit mode the user ID cannot be changed, so only the password and permission
                // level are editable.
                _userNameTextEdit.Properties.ReadOnly = true;
                _saveUserSimpleButton.Text = "Modify User";
                _passwordLayoutControlItem.Text = "New Password";
                _passwordRepeatLayoutControlItem.Text = "Repeat New Password";

                Focus();
                _rootLayoutControl.BeginInvoke((Action)(() => { _rootLayoutControl.ActiveControl = _passwordTextEdit; }));
            }

            // Called for both true and false, so leaving edit mode drops the blank-fields note
            // from the tooltip.
            SetPasswordTooltipText();
        }
        #endregion

        #region helpers
        private void SetUserNameTooltipText()
        {
            var sbUserNameTooltipText = new StringBuilder();
            // The minimum of 3 is a literal written into the text, not read from a constant.
            sbUserNameTooltipText.AppendLine(string.Format("User IDs must be at least {0} characters long.", 3));
            sbUserNameTooltipText.AppendLine("User IDs are not case sensitive.");
            sbUserNameTooltipText.Append("User IDs cannot contain any of the following characters: ");
            foreach (char c in IncuCyteConstants.UserNameIllegalCharacters)
            {
                // Each illegal character is followed by a space, e.g. two characters a and b give
                // "a b ".
                sbUserNameTooltipText.Append(c).Append(" ");
            }
            sbUserNameTooltipText.AppendLine();
            sbUserNameTooltipText.AppendLine("User IDs are unique and cannot match any existing user.");

            _userNameTextEdit.SetSuperTip(sbUserNameTooltipText.ToString(), "User ID Rules", ToolTipIconType.None);
        }
        private void SetPasswordTooltipText()
        {
            var sbPasswordTooltipText = new StringBuilder();
            // While ViewModel is null the edit-mode note is omitted.
            if (ViewModel != null && ViewModel.EditMode)
            {
                sbPasswordTooltipText.AppendLine("Leave both password fields blank if not changing the user's password.");
                sbPasswordTooltipText.AppendLine();
            }

            // The minimum of 5 is a literal written into the text, not read from a constant.
            sbPasswordTooltipText.AppendLine(string.Format("Passwords must be at least {0} characters long.", 5));
            sbPasswordTooltipText.AppendLine("Passwords are case sensitive.");
            sbPasswordTooltipText.AppendLine("The password fields must match.");

            // The tooltip is set only on the first password field, not on the repeat field.
            _passwordTextEdit.SetSuperTip(sbPasswordTooltipText.ToString(), "Password Rules", ToolTipIconType.None);
        }
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // The components container owns the MVVM context, so disposing it also releases
                // the context.
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Rows stack at y 0, 24, 48 and 72 as permission level, user ID, password and repeat
        /// password. The button sits at the right of the bottom row, next to an empty space item
        /// that fills the rest of that row. Tab indices run from 4 to 8 in the order user ID,
        /// password, repeat, permission level, button, which is not the top-to-bottom order on
        /// screen.
        /// </summary>
        protected override void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(components);
            _rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            _saveUserSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            _permissionLevelComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            _passwordRepeatTextEdit = new DevExpress.XtraEditors.TextEdit();
            _passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            _userNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _userNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _passwordRepeatLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _permissionLevelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _createUserLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControl).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_permissionLevelComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_passwordRepeatTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_passwordTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_userNameTextEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_userNameLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_passwordLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_passwordRepeatLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_permissionLevelLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_createUserLayoutControlItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(UserPropertiesViewModel);
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add(_saveUserSimpleButton);
            _rootLayoutControl.Controls.Add(_permissionLevelComboBoxEdit);
            _rootLayoutControl.Controls.Add(_passwordRepeatTextEdit);
            _rootLayoutControl.Controls.Add(_passwordTextEdit);
            _rootLayoutControl.Controls.Add(_userNameTextEdit);
            _rootLayoutControl.Dock = DockStyle.Fill;
            _rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2560, 491, 250, 350);
            _rootLayoutControl.Root = (DevExpress.XtraLayout.LayoutControlGroup)(_rootLayoutControlGroup);
            _rootLayoutControl.Size = new System.Drawing.Size(1280, 720);
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _saveUserSimpleButton
            // 
            _saveUserSimpleButton.AutoWidthInLayoutControl = true;
            _saveUserSimpleButton.Location = new System.Drawing.Point(1201, 108);
            _saveUserSimpleButton.Name = "_saveUserSimpleButton";
            _saveUserSimpleButton.Size = new System.Drawing.Size(67, 22);
            _saveUserSimpleButton.StyleController = _rootLayoutControl;
            _saveUserSimpleButton.TabIndex = 8;
            _saveUserSimpleButton.Text = "Create User";
            // 
            // _permissionLevelComboBoxEdit
            // 
            _permissionLevelComboBoxEdit.Location = new System.Drawing.Point(152, 12);
            _permissionLevelComboBoxEdit.Name = "_permissionLevelComboBoxEdit";
            _permissionLevelComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            _permissionLevelComboBoxEdit.Size = new System.Drawing.Size(1116, 20);
            _permissionLevelComboBoxEdit.StyleController = _rootLayoutControl;
            _permissionLevelComboBoxEdit.TabIndex = 7;
            // 
            // _passwordRepeatTextEdit
            // 
            _passwordRepeatTextEdit.Location = new System.Drawing.Point(152, 84);
            _passwordRepeatTextEdit.Name = "_passwordRepeatTextEdit";
            _passwordRepeatTextEdit.Size = new System.Drawing.Size(1116, 20);
            _passwordRepeatTextEdit.StyleController = _rootLayoutControl;
            _passwordRepeatTextEdit.TabIndex = 6;
            // 
            // _passwordTextEdit
            // 
            _passwordTextEdit.Location = new System.Drawing.Point(152, 60);
            _passwordTextEdit.Name = "_passwordTextEdit";
            _passwordTextEdit.Size = new System.Drawing.Size(1116, 20);
            _passwordTextEdit.StyleController = _rootLayoutControl;
            _passwordTextEdit.TabIndex = 5;
            // 
            // _userNameTextEdit
            // 
            _userNameTextEdit.Location = new System.Drawing.Point(152, 36);
            _userNameTextEdit.Name = "_userNameTextEdit";
            _userNameTextEdit.Size = new System.Drawing.Size(1116, 20);
            _userNameTextEdit.StyleController = _rootLayoutControl;
            _userNameTextEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _userNameLayoutControlItem, _passwordLayoutControlItem, _passwordRepeatLayoutControlItem, _permissionLevelLayoutControlItem, _createUserLayoutControlItem, emptySpaceItem1 });
            _rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            _rootLayoutControlGroup.Name = "Root";
            _rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 30;
            _rootLayoutControlGroup.Size = new System.Drawing.Size(1280, 720);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _userNameLayoutControlItem
            // 
            _userNameLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            _userNameLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            _userNameLayoutControlItem.Control = _userNameTextEdit;
            _userNameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            _userNameLayoutControlItem.Name = "_userNameLayoutControlItem";
            _userNameLayoutControlItem.Size = new System.Drawing.Size(1260, 24);
            _userNameLayoutControlItem.Text = "User ID";
            _userNameLayoutControlItem.TextSize = new System.Drawing.Size(110, 16);
            // 
            // _passwordLayoutControlItem
            // 
            _passwordLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            _passwordLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            _passwordLayoutControlItem.Control = _passwordTextEdit;
            _passwordLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            _passwordLayoutControlItem.Name = "_passwordLayoutControlItem";
            _passwordLayoutControlItem.Size = new System.Drawing.Size(1260, 24);
            _passwordLayoutControlItem.Text = "Password";
            _passwordLayoutControlItem.TextSize = new System.Drawing.Size(110, 16);
            // 
            // _passwordRepeatLayoutControlItem
            // 
            _passwordRepeatLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            _passwordRepeatLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            _passwordRepeatLayoutControlItem.Control = _passwordRepeatTextEdit;
            _passwordRepeatLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            _passwordRepeatLayoutControlItem.Name = "_passwordRepeatLayoutControlItem";
            _passwordRepeatLayoutControlItem.Size = new System.Drawing.Size(1260, 24);
            _passwordRepeatLayoutControlItem.Text = "Repeat Password";
            _passwordRepeatLayoutControlItem.TextSize = new System.Drawing.Size(110, 16);
            // 
            // _permissionLevelLayoutControlItem
            // 
            _permissionLevelLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            _permissionLevelLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            _permissionLevelLayoutControlItem.Control = _permissionLevelComboBoxEdit;
            _permissionLevelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            _permissionLevelLayoutControlItem.Name = "_permissionLevelLayoutControlItem";
            _permissionLevelLayoutControlItem.Size = new System.Drawing.Size(1260, 24);
            _permissionLevelLayoutControlItem.Text = "Permission Level";
            _permissionLevelLayoutControlItem.TextSize = new System.Drawing.Size(110, 16);
            // 
            // _createUserLayoutControlItem
            // 
            _createUserLayoutControlItem.Control = _saveUserSimpleButton;
            _createUserLayoutControlItem.Location = new System.Drawing.Point(1189, 96);
            _createUserLayoutControlItem.Name = "_createUserLayoutControlItem";
            _createUserLayoutControlItem.Size = new System.Drawing.Size(71, 604);
            _createUserLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            _createUserLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(1189, 604);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // UserPropertiesView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_rootLayoutControl);
            Name = "UserPropertiesView";
            Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)_mvvmContext).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rootLayoutControl).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_permissionLevelComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_passwordRepeatTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_passwordTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_userNameTextEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)_userNameLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_passwordLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_passwordRepeatLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_permissionLevelLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)_createUserLayoutControlItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraEditors.TextEdit _passwordRepeatTextEdit;
        private DevExpress.XtraEditors.TextEdit _passwordTextEdit;
        private DevExpress.XtraEditors.TextEdit _userNameTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _userNameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _passwordLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _passwordRepeatLayoutControlItem;
        private Solletra.Win.Controls.SnSimpleButton _saveUserSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem _permissionLevelLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _createUserLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        #endregion designer
    }
}
