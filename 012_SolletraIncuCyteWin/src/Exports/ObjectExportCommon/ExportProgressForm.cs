/*
 * Shows an export progress window with two bars: the overall bar counts files, and the individual
 * bar tracks data retrieval and writing within the current file. ResetProgress should run before
 * the update methods, because it sets the bar ranges and the FileCount and SwellCount values that
 * the label texts read. Each public update method calls itself again on the UI thread when it is
 * called from another thread. The Cancel button passes the click to Manager.CancelExport.
 */
using System;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Exports.ObjectExportCommon
{
    public class ExportProgressForm : IcFormBase
    {
        /// <summary>
        /// Set only by ResetProgress and used as the "of N" total in the individual label.
        /// </summary>
        private int SwellCount;
        private int FileCount;
        public ExportWizardManagerViewModelBase Manager;

        public ExportProgressForm()
        {
            InitializeStyles();
            _cancelButton.Click += _cancelButton_Click;
        }

        /// <summary>
        /// Manager has to be assigned before the user can click Cancel;
        /// ExportProgressService.ShowForm sets it right after it creates the form.
        /// </summary>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            Manager.CancelExport();
        }

        private void InitializeStyles()
        {
            _overallBar.ApplyStandardLookAndFeel();
            _individualBar.ApplyStandardLookAndFeel();
            _cancelButton.ApplyStandardLookAndFeel();
        }

        public void ResetProgress(int fileCount, int swellCount)
        {
            // When the call comes from a worker thread, Invoke runs the same method synchronously
            // on the UI thread and the return skips the body here, so the controls are only
            // touched on the thread that owns them.
            if (InvokeRequired)
            {
                Invoke(new Action<int, int>(ResetProgress), fileCount, swellCount);
                return;
            }
            FileCount = fileCount;
            SwellCount = swellCount;
            _overallBar.Position = 0;
            _overallBar.Properties.Step = 1;
            _overallBar.Properties.PercentView = true;
            _overallBar.Properties.Minimum = 0;
            // The overall bar runs from 0 to fileCount, so passing the 1-based file index to
            // UpdateOverallProgressBar reaches 100% on the last file.
            _overallBar.Properties.Maximum = fileCount;
            _individualBar.Position = 0;
            _individualBar.Properties.Step = 1;
            _individualBar.Properties.PercentView = true;
            _individualBar.Properties.Minimum = 0;
            // One slot beyond swellCount leaves room for the retrieval step, which sets position
            // 1. For swellCount 4 the range is 0 to 5.
            _individualBar.Properties.Maximum = swellCount + 1;
        }

        public void UpdateIndividualProgress(int swellIndex)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(UpdateIndividualProgress), swellIndex);
                return;
            }
            _individualBar.Position = swellIndex;
            // Shows the raw index against SwellCount, for example "Writing Data 2 of 4".
            _individualInfo.Text = "Writing Data " + swellIndex.ToString() + " of " + SwellCount.ToString();
        }

        public void UpdateOverallProgressText(int fileIndex)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(UpdateOverallProgressText), fileIndex);
                return;
            }
            // The third placeholder takes the result of FileCount.s() and appends it straight
            // after the count.
            _overallInfo.Text = string.Format("Exporting File {0} of {1}{2}", fileIndex, FileCount, FileCount.s());
        }

        public void UpdateOverallProgressBar(int fileIndex)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<int>(UpdateOverallProgressBar), fileIndex);
                return;
            }
            _overallBar.Position = fileIndex;
        }

        public void UpdateDataRetrievalProgress()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateDataRetrievalProgress));
                return;
            }
            // Position 1 is the first slot of the range that ResetProgress made.
            _individualBar.Position = 1;
            _individualInfo.Text = "Retrieving Data";
        }

        public void DisplayError(IGeneralMessageService service, Exception ex)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<IGeneralMessageService, Exception>(DisplayError), service, ex);
                return;
            }
            // Runs on the UI thread and passes this form as the owner of the error display.
            service.ShowError(this, ex, "Export Error", "There was an unexpected error trying to retrieve the object data for export.");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private SnSimpleButton _cancelButton;
        private DevExpress.XtraEditors.LabelControl _titleLabel;
        private DevExpress.XtraEditors.LabelControl _overallInfo;
        private DevExpress.XtraEditors.ProgressBarControl _individualBar;
        private DevExpress.XtraEditors.ProgressBarControl _overallBar;
        private DevExpress.XtraEditors.LabelControl _individualInfo;

        protected override void InitializeComponent()
        {
            this._cancelButton = new Solletra.Win.Controls.SnSimpleButton();
            this._titleLabel = new DevExpress.XtraEditors.LabelControl();
            this._overallInfo = new DevExpress.XtraEditors.LabelControl();
            this._individualBar = new DevExpress.XtraEditors.ProgressBarControl();
            this._overallBar = new DevExpress.XtraEditors.ProgressBarControl();
            this._individualInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._individualBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._overallBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.Location = new System.Drawing.Point(169, 178);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 10;
            this._cancelButton.Text = "Cancel";
            // 
            // _titleLabel
            // 
            this._titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._titleLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._titleLabel.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._titleLabel.Appearance.Options.UseBackColor = true;
            this._titleLabel.Appearance.Options.UseFont = true;
            this._titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._titleLabel.Location = new System.Drawing.Point(12, 12);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Size = new System.Drawing.Size(113, 18);
            this._titleLabel.TabIndex = 11;
            this._titleLabel.Text = "Export Progress";
            // 
            // _overallInfo
            // 
            this._overallInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._overallInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._overallInfo.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overallInfo.Appearance.Options.UseBackColor = true;
            this._overallInfo.Appearance.Options.UseFont = true;
            this._overallInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._overallInfo.Location = new System.Drawing.Point(12, 49);
            this._overallInfo.Name = "_overallInfo";
            this._overallInfo.Size = new System.Drawing.Size(0, 16);
            this._overallInfo.TabIndex = 12;
            // 
            // _individualBar
            // 
            this._individualBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._individualBar.Location = new System.Drawing.Point(12, 140);
            this._individualBar.Name = "_individualBar";
            this._individualBar.Properties.AutoHeight = true;
            this._individualBar.Properties.FlowAnimationEnabled = true;
            this._individualBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._individualBar.Properties.ShowTitle = true;
            this._individualBar.Size = new System.Drawing.Size(378, 16);
            this._individualBar.TabIndex = 13;
            // 
            // _overallBar
            // 
            this._overallBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._overallBar.Location = new System.Drawing.Point(12, 72);
            this._overallBar.Name = "_overallBar";
            this._overallBar.Properties.AutoHeight = true;
            this._overallBar.Properties.FlowAnimationEnabled = true;
            this._overallBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._overallBar.Properties.ShowTitle = true;
            this._overallBar.Size = new System.Drawing.Size(378, 16);
            this._overallBar.TabIndex = 14;
            // 
            // _individualInfo
            // 
            this._individualInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._individualInfo.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._individualInfo.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._individualInfo.Appearance.Options.UseBackColor = true;
            this._individualInfo.Appearance.Options.UseFont = true;
            this._individualInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._individualInfo.Location = new System.Drawing.Point(12, 117);
            this._individualInfo.Name = "_individualInfo";
            this._individualInfo.Size = new System.Drawing.Size(0, 16);
            this._individualInfo.TabIndex = 15;
            // 
            // SsaExportProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(402, 213);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._overallInfo);
            this.Controls.Add(this._overallBar);
            this.Controls.Add(this._individualInfo);
            this.Controls.Add(this._individualBar);
            this.Controls.Add(this._cancelButton);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.Name = "SsaExportProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Object Export Progress";
            ((System.ComponentModel.ISupportInitialize)(this._individualBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._overallBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
