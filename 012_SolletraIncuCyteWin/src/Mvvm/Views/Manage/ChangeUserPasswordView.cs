/*
 * Hosts three masked password fields and a button, and links them to ChangeUserPasswordViewModel
 * through the designer's MVVMContext. The constructor sets styles, limits and key handlers first,
 * then gets the view model, registers the view as a service and sets up bindings and the command.
 * Text and Enabled flow between each field and the view model. Enter in any field and the button
 * both lead to ChangeUserPassword. View-model select-all triggers move focus back to a chosen
 * field.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;

using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;
using Solletra.IncuCyte.Win.Mvvm.Services;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    /// <summary>
    /// View for ChangeUserPasswordViewModel
    /// </summary>
    [ViewType("Manage.ChangeUserPassword")]
    public partial class ChangeUserPasswordView : ChangeUserPasswordViewBase
    {

        #region Creation and cleanup


        /// <summary>
        /// Constructor.
        /// </summary>
        public ChangeUserPasswordView()
        {
            // These three steps touch only the controls, so they run before any view model exists.
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            // The view model is stored before bindings are made; the KeyDown handlers are already
            // attached, which is why they check ViewModel for null.
            ViewModel = _mvvmContext.GetViewModel<ChangeUserPasswordViewModel>();

            _mvvmContext.RegisterService(this);

            // The typed fluent API lets the binding lambdas below name view-model members in a
            // type-checked way.
            var fluentApi = _mvvmContext.OfType<ChangeUserPasswordViewModel>();

            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }



        private void InitializeStyles()
        {
            _password0TextEdit.ApplyStandardLookAndFeel(false);
            _password1TextEdit.ApplyStandardLookAndFeel(false);
            _password2TextEdit.ApplyStandardLookAndFeel(false);
            // Unlike the text edits, the button's styling is given its layout item as well.
            _changeMyPasswordSimpleButton.ApplyStandardLookAndFeel(_changeMyPasswordLayoutControlItem, true);
        }


        private void InitializeProperties()
        {
            // Each field takes no more characters than the Users table's Password column limit, so
            // entered text always fits that column.
            _password0TextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
            _password0TextEdit.Properties.UseSystemPasswordChar = true;
            
            _password1TextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
            _password1TextEdit.Properties.UseSystemPasswordChar = true;

            _password2TextEdit.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
            _password2TextEdit.Properties.UseSystemPasswordChar = true;

            // Sets the rules text only on the new and repeat fields; the current-password field
            // gets no tooltip.
            SetPasswordTooltipText();
        }


        private void InitializeEventing()
        {
            _password0TextEdit.KeyDown += ChangeUserPasswordView_KeyDown;
            _password1TextEdit.KeyDown += ChangeUserPasswordView_KeyDown;
            _password2TextEdit.KeyDown += ChangeUserPasswordView_KeyDown;
        }


        /// <summary>
        /// Each field's Enabled follows IsAllowed, so all three lock or unlock together, and each
        /// Text goes to its own ChangeUserPassWd property.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<ChangeUserPasswordViewModel> fluentApi)
        {
            fluentApi.SetBinding(_password0TextEdit, f => f.Enabled, vm => vm.IsAllowed);
            fluentApi.SetBinding(_password0TextEdit, f => f.Text, vm => vm.ChangeUserPassWd0);

            fluentApi.SetBinding(_password1TextEdit, f => f.Enabled, vm => vm.IsAllowed);
            fluentApi.SetBinding(_password1TextEdit, f => f.Text, vm => vm.ChangeUserPassWd1);

            fluentApi.SetBinding(_password2TextEdit, f => f.Enabled, vm => vm.IsAllowed);
            fluentApi.SetBinding(_password2TextEdit, f => f.Text, vm => vm.ChangeUserPassWd2);

            // Each trigger runs its handler when the matching SelectAll property changes.
            fluentApi.SetTrigger(vm => vm.ChangeUserPassWd0SelectAll, ChangeUserPassWd0SelectAll_Changed);
            fluentApi.SetTrigger(vm => vm.ChangeUserPassWd1SelectAll, ChangeUserPassWd1SelectAll_Changed);
            fluentApi.SetTrigger(vm => vm.ChangeUserPassWd2SelectAll, ChangeUserPassWd2SelectAll_Changed);
        }


        private void BindCommands(MVVMContextFluentAPI<ChangeUserPasswordViewModel> fluentApi)
        {
            fluentApi.BindCommand(_changeMyPasswordSimpleButton, vm => vm.ChangeUserPassword());
        }



        #endregion


        #region Event Implementations

        /// <summary>
        /// Shared by all three fields so Enter submits from any of them.
        /// </summary>
        private void ChangeUserPasswordView_KeyDown(object sender, KeyEventArgs e)
        {
            // The key press bypasses the button's command binding, so the handler checks
            // CanChangeUserPassword itself before calling ChangeUserPassword.
            if (e.KeyCode == Keys.Enter && ViewModel != null && ViewModel.CanChangeUserPassword())
            {
                ViewModel.ChangeUserPassword();
            }
        }


        private void ChangeUserPassWd0SelectAll_Changed(bool selectAll)
        {
            // A false value does nothing, so only a change to true moves focus.
            if (selectAll)
            {
                Focus();
                // BeginInvoke queues the focus and selection to run after the current handler
                // returns, once Focus on the view has been handled.
                _rootLayoutControl.BeginInvoke(new Action(() =>
                {
                    _rootLayoutControl.ActiveControl = _password0TextEdit;
                    _password0TextEdit.SelectAll();
                }));
            }
        }

        private void ChangeUserPassWd1SelectAll_Changed(bool selectAll)
        {
            if (selectAll)
            {
                Focus();
                _rootLayoutControl.BeginInvoke(new Action(() =>
                {
                    _rootLayoutControl.ActiveControl = _password1TextEdit;
                    _password1TextEdit.SelectAll();
                }));
            }
        }

        private void ChangeUserPassWd2SelectAll_Changed(bool selectAll)
        {
            if (selectAll)
            {
                Focus();
                _rootLayoutControl.BeginInvoke(new Action(() =>
                {
                    _rootLayoutControl.ActiveControl = _password2TextEdit;
                    _password2TextEdit.SelectAll();
                }));
            }
        }


        #endregion

        #region Support code

        private void SetPasswordTooltipText()
        {
            var sb = new StringBuilder();
            // The interpolated number is a fixed literal, so the text always reads "at least 5
            // characters" and does not follow any other limit.
            sb.AppendLine($"Passwords must be at least {5} characters long.");
            sb.AppendLine("Passwords are case sensitive.");
            sb.AppendLine("The password fields must match.");

            _password1TextEdit.SetSuperTip(sb.ToString(), "Password Rules", ToolTipIconType.Information);
            _password2TextEdit.SetSuperTip(sb.ToString(), "Password Rules", ToolTipIconType.Information);
        }


        /// <summary>
        /// Releases the components owned by this view.
        /// </summary>
        /// <param name="disposing">True when called from Dispose()</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container the designer passed to the MVVMContext, so disposing it
            // also disposes the context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #endregion
    }
}
