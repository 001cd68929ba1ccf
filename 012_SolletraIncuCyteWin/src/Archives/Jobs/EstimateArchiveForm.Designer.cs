namespace Solletra.IncuCyte.Win.Archives.Jobs
{
    partial class EstimateArchiveForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            this._statusLabel = new DevExpress.XtraEditors.LabelControl();
            this._progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this._backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this._archiveSizeEstimateLabel = new DevExpress.XtraEditors.LabelControl();
            this._ContinueButton = new Solletra.Win.Controls.SnSimpleButton();
            this._timeEstimateLabel = new DevExpress.XtraEditors.LabelControl();
            this._sizeValueAndBestUnitTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._timeEstimate1 = new DevExpress.XtraEditors.TextEdit();
            this._timeEstimate2 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeValueAndBestUnitTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimate1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimate2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _statusLabel
            // 
            this._statusLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._statusLabel.Appearance.Options.UseFont = true;
            this._statusLabel.Location = new System.Drawing.Point(23, 48);
            this._statusLabel.Name = "_statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(146, 16);
            this._statusLabel.TabIndex = 1;
            this._statusLabel.Text = "Estimating Vessel  1 of n";
            // 
            // _progressBar
            // 
            this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._progressBar.Location = new System.Drawing.Point(23, 85);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._progressBar.Size = new System.Drawing.Size(537, 23);
            this._progressBar.TabIndex = 2;
            // 
            // _backgroundWorker
            // 
            this._backgroundWorker.WorkerReportsProgress = true;
            this._backgroundWorker.WorkerSupportsCancellation = true;
            this._backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._backgroundWorker_DoWork);
            this._backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._backgroundWorker_ProgressChanged);
            this._backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._backgroundWorker_RunWorkerCompleted);
            // 
            // _archiveSizeEstimateLabel
            // 
            this._archiveSizeEstimateLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._archiveSizeEstimateLabel.Appearance.Options.UseFont = true;
            this._archiveSizeEstimateLabel.Location = new System.Drawing.Point(23, 128);
            this._archiveSizeEstimateLabel.Name = "_archiveSizeEstimateLabel";
            this._archiveSizeEstimateLabel.Size = new System.Drawing.Size(128, 16);
            this._archiveSizeEstimateLabel.TabIndex = 3;
            this._archiveSizeEstimateLabel.Text = "Archive Size Estimate";
            // 
            // _ContinueButton
            // 
            this._ContinueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._ContinueButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._ContinueButton.Appearance.Options.UseFont = true;
            this._ContinueButton.Location = new System.Drawing.Point(448, 211);
            this._ContinueButton.MinimumSize = new System.Drawing.Size(112, 0);
            this._ContinueButton.Name = "_ContinueButton";
            this._ContinueButton.Size = new System.Drawing.Size(112, 22);
            this._ContinueButton.TabIndex = 6;
            this._ContinueButton.Text = "Create Archive";
            this._ContinueButton.Click += new System.EventHandler(this._ContinueButton_Click);
            // 
            // _timeEstimateLabel
            // 
            this._timeEstimateLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._timeEstimateLabel.Appearance.Options.UseFont = true;
            this._timeEstimateLabel.Location = new System.Drawing.Point(23, 154);
            this._timeEstimateLabel.Name = "_timeEstimateLabel";
            this._timeEstimateLabel.Size = new System.Drawing.Size(130, 16);
            this._timeEstimateLabel.TabIndex = 8;
            this._timeEstimateLabel.Text = "Archive Time Estimate";
            // 
            // _sizeValueAndBestUnitTextEdit
            // 
            this._sizeValueAndBestUnitTextEdit.Location = new System.Drawing.Point(176, 126);
            this._sizeValueAndBestUnitTextEdit.Name = "_sizeValueAndBestUnitTextEdit";
            this._sizeValueAndBestUnitTextEdit.Size = new System.Drawing.Size(384, 20);
            this._sizeValueAndBestUnitTextEdit.TabIndex = 12;
            // 
            // _timeEstimate1
            // 
            this._timeEstimate1.Location = new System.Drawing.Point(176, 152);
            this._timeEstimate1.Name = "_timeEstimate1";
            this._timeEstimate1.Size = new System.Drawing.Size(384, 20);
            this._timeEstimate1.TabIndex = 16;
            // 
            // _timeEstimate2
            // 
            this._timeEstimate2.Location = new System.Drawing.Point(176, 178);
            this._timeEstimate2.Name = "_timeEstimate2";
            this._timeEstimate2.Size = new System.Drawing.Size(384, 20);
            this._timeEstimate2.TabIndex = 18;
            // 
            // EstimateArchiveForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(579, 245);
            this.Controls.Add(this._timeEstimate2);
            this.Controls.Add(this._timeEstimate1);
            this.Controls.Add(this._sizeValueAndBestUnitTextEdit);
            this.Controls.Add(this._timeEstimateLabel);
            this.Controls.Add(this._ContinueButton);
            this.Controls.Add(this._archiveSizeEstimateLabel);
            this.Controls.Add(this._progressBar);
            this.Controls.Add(this._statusLabel);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EstimateArchiveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estimating Archive ...";
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeValueAndBestUnitTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimate1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimate2.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl _statusLabel;
        private DevExpress.XtraEditors.ProgressBarControl _progressBar;
        private System.ComponentModel.BackgroundWorker _backgroundWorker;
        private DevExpress.XtraEditors.LabelControl _archiveSizeEstimateLabel;
        private Solletra.Win.Controls.SnSimpleButton _ContinueButton;
        private DevExpress.XtraEditors.LabelControl _timeEstimateLabel;
        private DevExpress.XtraEditors.TextEdit _sizeValueAndBestUnitTextEdit;
        private DevExpress.XtraEditors.TextEdit _timeEstimate1;
        private DevExpress.XtraEditors.TextEdit _timeEstimate2;
    }
}
