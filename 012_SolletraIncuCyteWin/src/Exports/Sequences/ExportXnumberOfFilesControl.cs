/*
 * Provides a small panel with a Continue button and an export button whose caption shows how many
 * files will be written. LoadContext fills in that caption and picks the icon. Each text change
 * centres the export button again, and Continue clicks are raised to listeners through
 * ContinueClicked.
 */
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class ExportXnumberOfFilesControl : IcControlBase
    {
        /// <summary>
        /// Starting with an empty handler means raising the event never meets a null delegate, even
        /// with no subscribers.
        /// </summary>
        public event System.Action<object, System.EventArgs> ContinueClicked = (a, b) => { };

        public ExportXnumberOfFilesControl()
        {
            _exportNumberOfFiles.TextChanged += _exportNumberOfFiles_TextChanged;
        }

        private void _exportNumberOfFiles_TextChanged(object sender, System.EventArgs e)
        {
            // Centres horizontally and keeps Y. With the designer sizes of a 144-wide control and
            // a 114-wide button, this gives (144 - 114) / 2 = 15.
            _exportNumberOfFiles.Location = new Point((this.Width - _exportNumberOfFiles.Width) / 2, _exportNumberOfFiles.Location.Y);
        }

        public void LoadContext(int fileCount, bool fileCountEstimated)
        {
            // The ampersand makes E the keyboard mnemonic for the button.
            string text = "&Export";
            if (fileCount > 0)
            {
                // For fileCount 3 with an estimate this gives "&Export +/-3 files", and for 1 it
                // gives "&Export 1 file". A count of zero or less leaves the text as "&Export".
                text += string.Format(" {0}{1} file{2}", fileCountEstimated ? "+/-" : string.Empty, fileCount, fileCount > 1 ? "s" : string.Empty);
            }
            _exportNumberOfFiles.Text = text;
            // Only counts above one get the multi-file image, so zero or one fall through to the
            // single "export" image.
            if (fileCount > 1)
            {
                _exportNumberOfFiles.SetImageByText("export multi", true);
                return;
            }
            _exportNumberOfFiles.SetImageByText("export", true);
        }

        private void _continueButton_Click(object sender, System.EventArgs e)
        {
            this.ContinueClicked(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton _continueButton;
        private DevExpress.XtraEditors.SimpleButton _exportNumberOfFiles;

        protected override void InitializeComponent()
        {
            this._continueButton = new DevExpress.XtraEditors.SimpleButton();
            this._exportNumberOfFiles = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _continueButton
            // 
            this._continueButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._continueButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Continue_16x16;
            this._continueButton.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._continueButton.Location = new System.Drawing.Point(26, -1);
            this._continueButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this._continueButton.Name = "_continueButton";
            this._continueButton.Size = new System.Drawing.Size(93, 37);
            this._continueButton.TabIndex = 0;
            this._continueButton.Text = "&Continue";
            this._continueButton.Click += new System.EventHandler(this._continueButton_Click);
            // 
            // _exportNumberOfFiles
            // 
            this._exportNumberOfFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._exportNumberOfFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this._exportNumberOfFiles.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._exportNumberOfFiles.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Export_16x16;
            this._exportNumberOfFiles.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._exportNumberOfFiles.Location = new System.Drawing.Point(15, 36);
            this._exportNumberOfFiles.Name = "_exportNumberOfFiles";
            this._exportNumberOfFiles.Size = new System.Drawing.Size(114, 23);
            this._exportNumberOfFiles.TabIndex = 1;
            this._exportNumberOfFiles.Text = "Export 9999 Files";
            // 
            // ExportXnumberOfFilesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._exportNumberOfFiles);
            this.Controls.Add(this._continueButton);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "ExportXnumberOfFilesControl";
            this.Size = new System.Drawing.Size(144, 62);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
