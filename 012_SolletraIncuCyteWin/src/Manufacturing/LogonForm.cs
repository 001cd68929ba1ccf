/*
 * Shows a password dialog in front of another form: a matching password makes the given
 * ApplicationContext run MainForm, which is shown before this dialog closes, and a wrong one shows
 * a message and clears the box for another try.
 */
using System;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.Manufacturing {
    public partial class LogonForm : IcFormBase {
        public LogonForm() {
        }

        public ApplicationContext Context { get; set; }

        public Form MainForm { get; set; }

        void _logonButton_Click(object sender, EventArgs e) {
            if (_passwordTextBox.Text == "<manufacturing-password>") {
                // Context and MainForm must be set before the button is clicked, because a match
                // uses both.
                Context.MainForm = MainForm;
                Context.MainForm.Show();
                Close();
            } else {
                ServiceContainer.Default.GetRequiredService<IManufacturingMessageService>(ServiceSearchMode.PreferLocal).IncorrectPassword(this);
                _passwordTextBox.Text = null;
                _passwordTextBox.Focus();
            }
        }
    }
}
