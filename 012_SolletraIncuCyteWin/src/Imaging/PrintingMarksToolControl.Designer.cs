namespace Solletra.IncuCyte.Win.Imaging {
    partial class PrintingMarksToolControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._showPrintingMarksChk = new DevExpress.XtraEditors.CheckEdit();
            this._markVesselBtn = new DevExpress.XtraEditors.SimpleButton();
            this._gridButton = new DevExpress.XtraEditors.SimpleButton();
            this._circlePmChk = new Solletra.Win.Controls.SnCheckButton();
            this._squarePmChk = new Solletra.Win.Controls.SnCheckButton();
            this._manageMarksInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._printingMarksInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            ((System.ComponentModel.ISupportInitialize)(this._showPrintingMarksChk.Properties)).BeginInit();
            this.SuspendLayout();

            // 
            // _showPrintingMarksChk
            // 
            this._showPrintingMarksChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._showPrintingMarksChk.EditValue = true;
            this._showPrintingMarksChk.Location = new System.Drawing.Point(3, 41);
            this._showPrintingMarksChk.Name = "_showPrintingMarksChk";
            this._showPrintingMarksChk.Properties.AutoWidth = true;
            this._showPrintingMarksChk.Properties.Caption = "Show Marks";
            this._showPrintingMarksChk.Size = new System.Drawing.Size(79, 19);
            this._showPrintingMarksChk.TabIndex = 18;

            // 
            // _markVesselBtn
            // 
            this._markVesselBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._markVesselBtn.Location = new System.Drawing.Point(141, 4);
            this._markVesselBtn.Name = "_markVesselBtn";
            this._markVesselBtn.Size = new System.Drawing.Size(111, 23);
            this._markVesselBtn.TabIndex = 8;
            this._markVesselBtn.Text = "Mark Vessel";
            this._markVesselBtn.Click += new System.EventHandler(this._markVesselBtn_Click);

            // 
            // _gridButton
            // 
            this._gridButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._gridButton.Location = new System.Drawing.Point(142, 33);
            this._gridButton.Name = "_gridButton";
            this._gridButton.Size = new System.Drawing.Size(111, 23);
            this._gridButton.TabIndex = 8;
            this._gridButton.Text = "Manage Marks";
            this._gridButton.Click += new System.EventHandler(this._gridButton_Click);

            // 
            // _circlePmChk
            // 
            this._circlePmChk.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Circle_24x24;
            this._circlePmChk.Location = new System.Drawing.Point(37, 4);
            this._circlePmChk.Name = "_circlePmChk";
            this._circlePmChk.Size = new System.Drawing.Size(32, 32);
            this._circlePmChk.TabIndex = 6;

            // 
            // _squarePmChk
            // 
            this._squarePmChk.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Square_24x24;
            this._squarePmChk.Location = new System.Drawing.Point(3, 4);
            this._squarePmChk.Name = "_squarePmChk";
            this._squarePmChk.Size = new System.Drawing.Size(32, 32);
            this._squarePmChk.TabIndex = 5;

            // 
            // _manageMarksInfoBalloon
            // 
            this._manageMarksInfoBalloon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._manageMarksInfoBalloon.BalloonText = "";
            this._manageMarksInfoBalloon.BalloonTitle = "";
            this._manageMarksInfoBalloon.CustomIcon = null;
            this._manageMarksInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._manageMarksInfoBalloon.Location = new System.Drawing.Point(254, 36);
            this._manageMarksInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._manageMarksInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._manageMarksInfoBalloon.Name = "_manageMarksInfoBalloon";
            this._manageMarksInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._manageMarksInfoBalloon.TabIndex = 19;

            // 
            // _printingMarksInfoBalloon
            // 
            this._printingMarksInfoBalloon.BalloonText = "";
            this._printingMarksInfoBalloon.BalloonTitle = "";
            this._printingMarksInfoBalloon.CustomIcon = null;
            this._printingMarksInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._printingMarksInfoBalloon.Location = new System.Drawing.Point(72, 14);
            this._printingMarksInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._printingMarksInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._printingMarksInfoBalloon.Name = "_printingMarksInfoBalloon";
            this._printingMarksInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._printingMarksInfoBalloon.TabIndex = 20;

            // 
            // PrintingMarksToolControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._printingMarksInfoBalloon);
            this.Controls.Add(this._manageMarksInfoBalloon);
            this.Controls.Add(this._gridButton);
            this.Controls.Add(this._circlePmChk);
            this.Controls.Add(this._showPrintingMarksChk);
            this.Controls.Add(this._squarePmChk);
            this.Controls.Add(this._markVesselBtn);
            this.Name = "PrintingMarksToolControl";
            this.Size = new System.Drawing.Size(273, 62);
            ((System.ComponentModel.ISupportInitialize)(this._showPrintingMarksChk.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Solletra.Win.Controls.SnCheckButton _circlePmChk;
        private Solletra.Win.Controls.SnCheckButton _squarePmChk;
        private DevExpress.XtraEditors.CheckEdit _showPrintingMarksChk;
        private DevExpress.XtraEditors.SimpleButton _markVesselBtn;
        private DevExpress.XtraEditors.SimpleButton _gridButton;
        private Solletra.Win.Controls.InformationBalloon _manageMarksInfoBalloon;
        private Solletra.Win.Controls.InformationBalloon _printingMarksInfoBalloon;

    }
}
