/*
 * Dialog that asks whether to reboot or shut down the controller, with an optional delay notice.
 * The public constructor sets the title and message and re-spaces the action buttons after their
 * images are applied, so InitializeComponent must have created the controls by then. Each action
 * button sends a power-down request through ControllerUpdateActions and traces any exception. It
 * then switches the dialog to a progress state in which all three buttons are hidden and disabled
 * and a marquee bar takes their place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using Solletra.IncuCyte.UpdateActions;
namespace Solletra.IncuCyte.Win.UpdateActions
{
    public class RebootShutdownForm : IcFormBase
    {
        /// <summary>
        /// Delay in milliseconds, taken from the constructor's seconds; zero or less means no delay
        /// notice is shown.
        /// </summary>
        private int _delay_ms;

        private IContainer components;
        private PictureBox _pictureBox;
        private SimpleButton _rebootButton;
        private SimpleButton _shutdownButton;
        private SimpleButton _cancelButton;
        private MemoEdit _messageTextBox;
        private MarqueeProgressBarControl _progressBar;

        private RebootShutdownForm()
        {
        }


        public RebootShutdownForm(string title, int delay_sec) : this()
        {
            // A null or empty title falls back to a name built from the description of the
            // application's product version.
            if ( !String.IsNullOrEmpty(title) )
            {
                Text = title;
            }
            else
            {
                Text = "IncuCyte {0} Controller".FormatSafe(new IncuCyteVersion(Application.ProductVersion).Description);
            }

            // Example: delay_sec 30 gives 30000 ms, and the message gains a 30-second notice.
            _delay_ms = delay_sec * 1000;
            _messageTextBox.Text = "Do you want to reboot or shutdown the {0}?".FormatSafe(Text);
            if ( _delay_ms > 0 )
            {
                _messageTextBox.Text += "{0}{0}After the reboot or shutdown starts, you will have {1} seconds to save your changes and close all open applications.".FormatSafe(Environment.NewLine, delay_sec);
            }

            // The gap is measured first because SetImageByText may change the reboot button's
            // width; the shutdown button is then placed the same gap after it.
            var spaceBetween = _shutdownButton.Left - _rebootButton.Right;
            _rebootButton.SetImageByText(true);
            _shutdownButton.SetImageByText(true);

            _shutdownButton.Left = _rebootButton.Right + spaceBetween;
        }//ctor

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e) ;
            // Focus starts on Cancel, so pressing Enter does not start a power action.
            _cancelButton.Select();
        }

        private void _rebootButton_Click(object sender, EventArgs e)
        {
            using ( new Solletra.Win.Forms.ControlDisableEnabler(this) )
            {
                try
                {
                    // Routes the update actions' output lines to the console writer before the
                    // request is issued.
                    ControllerUpdateActions.LineWriterHandler = ControllerUpdateActionsForm.ConsoleWriteLine;
                    ControllerUpdateActions.Reboot(new PowerDownRequest()
                                                   {
                                                       Delay_MS = _delay_ms,
                                                       Mode = PowerDownModeCode.Restart,
                                                       UserName = "#console#"
                                                   });
                }
                catch ( Exception ee )
                {
                    // A failure is traced and written to the error console but not shown in the
                    // dialog, and the progress state below is still entered.
                    Solletra.SnTrace.WriteLine(ee);
                    ControllerUpdateActionsForm.ConsoleErrorWriteLine(ee.AllMessages());
                }

                SetProgressMode("Reboot started.");
            }
        }


        private void _shutdownButton_Click(object sender, EventArgs e)
        {
            using ( new Solletra.Win.Forms.ControlDisableEnabler(this) )
            {
                try
                {
                    ControllerUpdateActions.LineWriterHandler = ControllerUpdateActionsForm.ConsoleWriteLine;
                    // Same flow as reboot, but with the ShutDown mode and the Shutdown call.
                    ControllerUpdateActions.Shutdown(new PowerDownRequest()
                                                     {
                                                         Delay_MS = _delay_ms,
                                                         Mode = PowerDownModeCode.ShutDown,
                                                         UserName = "#console#"
                                                     });
                }
                catch ( Exception ee )
                {
                    Solletra.SnTrace.WriteLine(ee);
                    ControllerUpdateActionsForm.ConsoleErrorWriteLine(ee.AllMessages());
                }

                SetProgressMode("Shutdown started.");
            }
        }


        /// <summary>
        /// Cancel is also the form's CancelButton and has DialogResult.Cancel, so Escape closes the
        /// dialog the same way.
        /// </summary>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Replaces the question with the status text and repeats the delay in whole seconds
        /// (_delay_ms/1000). The progress bar sits at the buttons' row (y 127), so the buttons must
        /// be hidden for it to show cleanly.
        /// </summary>
        private void SetProgressMode(string text)
        {
            _messageTextBox.Text = text;
            if ( _delay_ms > 0 )
            {
                _messageTextBox.Text += "{0}{0}You have {1} seconds to save your changes and close all open applications.".FormatSafe(Environment.NewLine, _delay_ms/1000);
            }

            _rebootButton.Enabled =_rebootButton.Visible = _shutdownButton.Enabled =_shutdownButton.Visible = _cancelButton.Enabled =_cancelButton.Visible = false;
            _progressBar.Enabled = _progressBar.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress bar starts hidden and disabled in the buttons' row and spans their width
        /// until SetProgressMode swaps it in. The "[set by code]" texts are placeholders that the
        /// constructor replaces.
        /// </summary>
        protected override void InitializeComponent()
        {
            _pictureBox = new PictureBox();
            _rebootButton = new SimpleButton();
            _shutdownButton = new SimpleButton();
            _cancelButton = new SimpleButton();
            _messageTextBox = new MemoEdit();
            _progressBar = new MarqueeProgressBarControl();
            ((ISupportInitialize) _pictureBox).BeginInit();
            ((ISupportInitialize) _messageTextBox.Properties).BeginInit();
            SuspendLayout();
            //
            // _pictureBox
            //
            _pictureBox.Image = Resources.Shutdown_48x48;
            _pictureBox.Location = new Point(12, 12);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new Size(48, 48);
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            //
            // _rebootButton
            //
            _rebootButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _rebootButton.Location = new Point(12, 127);
            _rebootButton.Name = "_rebootButton";
            _rebootButton.Size = new Size(100, 23);
            _rebootButton.TabIndex = 1;
            _rebootButton.Text = "Reboot";
            _rebootButton.Click += _rebootButton_Click;
            //
            // _shutdownButton
            //
            _shutdownButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _shutdownButton.Location = new Point(118, 127);
            _shutdownButton.Name = "_shutdownButton";
            _shutdownButton.Size = new Size(100, 23);
            _shutdownButton.TabIndex = 2;
            _shutdownButton.Text = "Shutdown";
            _shutdownButton.Click += _shutdownButton_Click;
            //
            // _cancelButton
            //
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new Point(372, 127);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(100, 23);
            _cancelButton.TabIndex = 3;
            _cancelButton.Text = "Cancel";
            _cancelButton.Click += _cancelButton_Click;
            //
            // _messageTextBox
            //
            _messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _messageTextBox.EditValue = "[set by code]";
            _messageTextBox.Location = new Point(66, 12);
            _messageTextBox.Name = "_messageTextBox";
            _messageTextBox.Properties.Appearance.BackColor = SystemColors.Control;
            _messageTextBox.Properties.Appearance.Options.UseBackColor = true;
            _messageTextBox.Properties.Appearance.Options.UseTextOptions = true;
            _messageTextBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            _messageTextBox.Properties.BorderStyle = BorderStyles.NoBorder;
            _messageTextBox.Properties.ScrollBars = ScrollBars.None;
            _messageTextBox.Size = new Size(406, 109);
            _messageTextBox.TabIndex = 0;
            _messageTextBox.TabStop = false;
            //
            // _progressBar
            //
            _progressBar.Enabled = false;
            _progressBar.Location = new Point(12, 127);
            _progressBar.Name = "_progressBar";
            _progressBar.Size = new Size(460, 23);
            _progressBar.TabIndex = 4;
            _progressBar.Visible = false;
            //
            // RebootShutdownForm
            //
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = _cancelButton;
            ClientSize = new Size(484, 162);
            Controls.Add(_messageTextBox);
            Controls.Add(_cancelButton);
            Controls.Add(_shutdownButton);
            Controls.Add(_rebootButton);
            Controls.Add(_pictureBox);
            Controls.Add(_progressBar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RebootShutdownForm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "[set by code]";
            ((ISupportInitialize) _pictureBox).EndInit();
            ((ISupportInitialize) _messageTextBox.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
