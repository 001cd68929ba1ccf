namespace Solletra.IncuCyte.Win.JobCommons {
    partial class JobProcessorBaseForm {
        #region Windows Form Designer generated code

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        private Solletra.Win.Controls.SnCheckEdit _closeWhenFinishedBox;
        private DevExpress.XtraEditors.LabelControl _statusLabel;
        System.Drawing.Icon IJobProcessingView.Icon {
            get {
                return base.Icon;
            }
            set {
                base.Icon = value;
            }
        }
        private System.Windows.Forms.PictureBox _statusSpinner;
        private DevExpress.XtraEditors.LabelControl _timeLabel;
        private System.Windows.Forms.ImageList images;
        private DevExpress.XtraBars.Ribbon.RibbonPage _ribbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup _ribbonPageGroup;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobProcessorBaseForm));
            _closeWhenFinishedBox = new Solletra.Win.Controls.SnCheckEdit();
            _statusLabel = new DevExpress.XtraEditors.LabelControl();
            _statusSpinner = new System.Windows.Forms.PictureBox();
            _timeLabel = new DevExpress.XtraEditors.LabelControl();
            this.images = new System.Windows.Forms.ImageList(components);
            _ribbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            _ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(_closeWhenFinishedBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_statusSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // _closeWhenFinishedBox
            // 
            _closeWhenFinishedBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            _closeWhenFinishedBox.Location = new System.Drawing.Point(12, 163);
            _closeWhenFinishedBox.Name = "_closeWhenFinishedBox";
            _closeWhenFinishedBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _closeWhenFinishedBox.Properties.Appearance.Options.UseFont = true;
            _closeWhenFinishedBox.Properties.AutoWidth = true;
            _closeWhenFinishedBox.Properties.Caption = "[set by code]";
            _closeWhenFinishedBox.Size = new System.Drawing.Size(98, 20);
            _closeWhenFinishedBox.TabIndex = 2;
            // 
            // _statusLabel
            // 
            _statusLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _statusLabel.Appearance.Options.UseFont = true;
            _statusLabel.Location = new System.Drawing.Point(12, 62);
            _statusLabel.Name = "_statusLabel";
            _statusLabel.Size = new System.Drawing.Size(114, 16);
            _statusLabel.TabIndex = 1;
            _statusLabel.Text = "[Status set in code]";
            // 
            // _statusSpinner
            // 
            _statusSpinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            _statusSpinner.Image = ((System.Drawing.Image)(resources.GetObject("_statusSpinner.Image")));
            _statusSpinner.Location = new System.Drawing.Point(446, 144);
            _statusSpinner.Name = "_statusSpinner";
            _statusSpinner.Size = new System.Drawing.Size(36, 36);
            _statusSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _statusSpinner.TabIndex = 3;
            _statusSpinner.TabStop = false;
            _statusSpinner.Visible = false;
            // 
            // _timeLabel
            // 
            _timeLabel.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            _timeLabel.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            _timeLabel.Appearance.Options.UseFont = true;
            _timeLabel.Appearance.Options.UseForeColor = true;
            _timeLabel.Location = new System.Drawing.Point(12, 85);
            _timeLabel.Name = "_timeLabel";
            _timeLabel.Size = new System.Drawing.Size(104, 16);
            _timeLabel.TabIndex = 4;
            _timeLabel.Text = "[Time set in code]";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "Success");
            this.images.Images.SetKeyName(1, "Failure");
            // 
            // _ribbonPage
            // 
            _ribbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            _ribbonPageGroup});
            _ribbonPage.Name = "_ribbonPage";
            _ribbonPage.Text = "ribbonPage1";
            // 
            // _ribbonPageGroup
            // 
            _ribbonPageGroup.Name = "_ribbonPageGroup";
            _ribbonPageGroup.Text = "ribbonPageGroup1";
            // 
            // JobProcessorBaseForm
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(494, 192);
            this.Controls.Add(_timeLabel);
            this.Controls.Add(_statusSpinner);
            this.Controls.Add(_statusLabel);
            this.Controls.Add(_closeWhenFinishedBox);
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "JobProcessorBaseForm";
            this.Text = "[Title set in code]";
            ((System.ComponentModel.ISupportInitialize)(_closeWhenFinishedBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_statusSpinner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
