namespace Solletra.IncuCyte.Win.MainViews.Admin {
    partial class DeviceExportControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
			this.supportLayout = new DevExpress.XtraLayout.LayoutControl();
			this._btnExportGUI = new Solletra.Win.Controls.SnSimpleButton();
			this._btnExportAll = new Solletra.Win.Controls.SnSimpleButton();
			this.supportHeaderLabel = new System.Windows.Forms.Label();
			this._btnExportTestLogs = new Solletra.Win.Controls.SnSimpleButton();
			this._btnExportSetupFiles = new Solletra.Win.Controls.SnSimpleButton();
			this._btnExportApplicationEvents = new Solletra.Win.Controls.SnSimpleButton();
			this.supportLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.databaseLayout = new DevExpress.XtraLayout.LayoutControl();
			this._btnExportDatabase = new Solletra.Win.Controls.SnSimpleButton();
			this.databaseHeaderLabel = new System.Windows.Forms.Label();
			this.databaseLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
			this.scanLayout = new DevExpress.XtraLayout.LayoutControl();
			this._btnExportScanDiagnostics = new Solletra.Win.Controls.SnSimpleButton();
			this.scanHeaderLabel = new System.Windows.Forms.Label();
			this.scanLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.supportLayout)).BeginInit();
			this.supportLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.supportLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.databaseLayout)).BeginInit();
			this.databaseLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.databaseLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scanLayout)).BeginInit();
			this.scanLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scanLayoutGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
			this.SuspendLayout();
			// 
			// supportLayout
			// 
			this.supportLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.supportLayout.Controls.Add(this._btnExportGUI);
			this.supportLayout.Controls.Add(this._btnExportAll);
			this.supportLayout.Controls.Add(this.supportHeaderLabel);
			this.supportLayout.Controls.Add(this._btnExportTestLogs);
			this.supportLayout.Controls.Add(this._btnExportSetupFiles);
			this.supportLayout.Controls.Add(this._btnExportApplicationEvents);
			this.supportLayout.Location = new System.Drawing.Point(39, 31);
			this.supportLayout.Margin = new System.Windows.Forms.Padding(0);
			this.supportLayout.Name = "supportLayout";
			this.supportLayout.Root = this.supportLayoutGroup;
			this.supportLayout.Size = new System.Drawing.Size(370, 231);
			this.supportLayout.TabIndex = 27;
			this.supportLayout.Text = "layoutControl1";
			// 
			// _btnExportGUI
			// 
			this._btnExportGUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportGUI.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportGUI.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportGUI.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportGUI.Appearance.Options.UseBackColor = true;
			this._btnExportGUI.Appearance.Options.UseFont = true;
			this._btnExportGUI.Appearance.Options.UseForeColor = true;
			this._btnExportGUI.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportGUI.Location = new System.Drawing.Point(274, 148);
			this._btnExportGUI.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportGUI.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportGUI.Name = "_btnExportGUI";
			this._btnExportGUI.Size = new System.Drawing.Size(75, 23);
			this._btnExportGUI.StyleController = this.supportLayout;
			this._btnExportGUI.TabIndex = 28;
			this._btnExportGUI.Text = "GUI";
			this._btnExportGUI.Click += new System.EventHandler(this._btnExportGUI_Click);
			// 
			// _btnExportAll
			// 
			this._btnExportAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportAll.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportAll.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportAll.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportAll.Appearance.Options.UseBackColor = true;
			this._btnExportAll.Appearance.Options.UseFont = true;
			this._btnExportAll.Appearance.Options.UseForeColor = true;
			this._btnExportAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportAll.Location = new System.Drawing.Point(274, 180);
			this._btnExportAll.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportAll.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportAll.Name = "_btnExportAll";
			this._btnExportAll.Size = new System.Drawing.Size(75, 23);
			this._btnExportAll.StyleController = this.supportLayout;
			this._btnExportAll.TabIndex = 4;
			this._btnExportAll.Text = "All";
			this._btnExportAll.Click += new System.EventHandler(this._btnExportAll_Click);
			// 
			// supportHeaderLabel
			// 
			this.supportHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.supportHeaderLabel.Location = new System.Drawing.Point(1, 1);
			this.supportHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this.supportHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this.supportHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this.supportHeaderLabel.Name = "supportHeaderLabel";
			this.supportHeaderLabel.Size = new System.Drawing.Size(368, 36);
			this.supportHeaderLabel.TabIndex = 0;
			this.supportHeaderLabel.Text = "IncuCyte";
			// 
			// _btnExportTestLogs
			// 
			this._btnExportTestLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportTestLogs.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportTestLogs.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportTestLogs.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportTestLogs.Appearance.Options.UseBackColor = true;
			this._btnExportTestLogs.Appearance.Options.UseFont = true;
			this._btnExportTestLogs.Appearance.Options.UseForeColor = true;
			this._btnExportTestLogs.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportTestLogs.Location = new System.Drawing.Point(274, 116);
			this._btnExportTestLogs.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportTestLogs.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportTestLogs.Name = "_btnExportTestLogs";
			this._btnExportTestLogs.Size = new System.Drawing.Size(75, 23);
			this._btnExportTestLogs.StyleController = this.supportLayout;
			this._btnExportTestLogs.TabIndex = 3;
			this._btnExportTestLogs.Text = "Tests";
			this._btnExportTestLogs.Click += new System.EventHandler(this._btnExportTestLogs_Click);
			// 
			// _btnExportSetupFiles
			// 
			this._btnExportSetupFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportSetupFiles.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportSetupFiles.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportSetupFiles.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportSetupFiles.Appearance.Options.UseBackColor = true;
			this._btnExportSetupFiles.Appearance.Options.UseFont = true;
			this._btnExportSetupFiles.Appearance.Options.UseForeColor = true;
			this._btnExportSetupFiles.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportSetupFiles.Location = new System.Drawing.Point(274, 52);
			this._btnExportSetupFiles.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportSetupFiles.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportSetupFiles.Name = "_btnExportSetupFiles";
			this._btnExportSetupFiles.Size = new System.Drawing.Size(75, 23);
			this._btnExportSetupFiles.StyleController = this.supportLayout;
			this._btnExportSetupFiles.TabIndex = 1;
			this._btnExportSetupFiles.Text = "Setup";
			this._btnExportSetupFiles.Click += new System.EventHandler(this._btnExportSetupFiles_Click);
			// 
			// _btnExportApplicationEvents
			// 
			this._btnExportApplicationEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportApplicationEvents.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportApplicationEvents.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportApplicationEvents.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportApplicationEvents.Appearance.Options.UseBackColor = true;
			this._btnExportApplicationEvents.Appearance.Options.UseFont = true;
			this._btnExportApplicationEvents.Appearance.Options.UseForeColor = true;
			this._btnExportApplicationEvents.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportApplicationEvents.Location = new System.Drawing.Point(274, 84);
			this._btnExportApplicationEvents.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportApplicationEvents.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportApplicationEvents.Name = "_btnExportApplicationEvents";
			this._btnExportApplicationEvents.Size = new System.Drawing.Size(75, 23);
			this._btnExportApplicationEvents.StyleController = this.supportLayout;
			this._btnExportApplicationEvents.TabIndex = 2;
			this._btnExportApplicationEvents.Text = "Events";
			this._btnExportApplicationEvents.Click += new System.EventHandler(this._btnExportApplicationEvents_Click);
			// 
			// supportLayoutGroup
			// 
			this.supportLayoutGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.supportLayoutGroup.AppearanceGroup.Options.UseBackColor = true;
			this.supportLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.supportLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem4});
			this.supportLayoutGroup.MoveFocusDirection = DevExpress.XtraLayout.MoveFocusDirectionGroup.DownThenAcross;
			this.supportLayoutGroup.MoveFocusRightToLeft = DevExpress.Utils.DefaultBoolean.True;
			this.supportLayoutGroup.Name = "supportLayoutGroup";
			this.supportLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.supportLayoutGroup.Size = new System.Drawing.Size(370, 231);
			this.supportLayoutGroup.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.supportHeaderLabel;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem3.Size = new System.Drawing.Size(368, 36);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this._btnExportSetupFiles;
			this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 36);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 2);
			this.layoutControlItem2.Size = new System.Drawing.Size(368, 40);
			this.layoutControlItem2.Text = "Export setup files";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this._btnExportApplicationEvents;
			this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem5.CustomizationFormText = "Export events";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 76);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 7, 2);
			this.layoutControlItem5.Size = new System.Drawing.Size(368, 32);
			this.layoutControlItem5.Text = "Export events";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this._btnExportTestLogs;
			this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem6.Location = new System.Drawing.Point(0, 108);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 7, 2);
			this.layoutControlItem6.Size = new System.Drawing.Size(368, 32);
			this.layoutControlItem6.Text = "Export test logs";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem7
			// 
			this.layoutControlItem7.Control = this._btnExportAll;
			this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem7.Location = new System.Drawing.Point(0, 172);
			this.layoutControlItem7.Name = "layoutControlItem7";
			this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 7, 20);
			this.layoutControlItem7.Size = new System.Drawing.Size(368, 57);
			this.layoutControlItem7.Text = "Export all";
			this.layoutControlItem7.TextSize = new System.Drawing.Size(84, 13);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this._btnExportGUI;
			this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 140);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 7, 2);
			this.layoutControlItem4.Size = new System.Drawing.Size(368, 32);
			this.layoutControlItem4.Text = "Export GUI logs";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(84, 13);
			// 
			// databaseLayout
			// 
			this.databaseLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.databaseLayout.Controls.Add(this._btnExportDatabase);
			this.databaseLayout.Controls.Add(this.databaseHeaderLabel);
			this.databaseLayout.Location = new System.Drawing.Point(443, 31);
			this.databaseLayout.Margin = new System.Windows.Forms.Padding(0);
			this.databaseLayout.Name = "databaseLayout";
			this.databaseLayout.Root = this.databaseLayoutGroup;
			this.databaseLayout.Size = new System.Drawing.Size(370, 97);
			this.databaseLayout.TabIndex = 26;
			this.databaseLayout.Text = "layoutControl4";
			// 
			// _btnExportDatabase
			// 
			this._btnExportDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportDatabase.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportDatabase.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportDatabase.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportDatabase.Appearance.Options.UseBackColor = true;
			this._btnExportDatabase.Appearance.Options.UseFont = true;
			this._btnExportDatabase.Appearance.Options.UseForeColor = true;
			this._btnExportDatabase.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportDatabase.Location = new System.Drawing.Point(274, 52);
			this._btnExportDatabase.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportDatabase.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportDatabase.Name = "_btnExportDatabase";
			this._btnExportDatabase.Size = new System.Drawing.Size(75, 23);
			this._btnExportDatabase.StyleController = this.databaseLayout;
			this._btnExportDatabase.TabIndex = 5;
			this._btnExportDatabase.Text = "Export";
			this._btnExportDatabase.Click += new System.EventHandler(this._btnExportDatabase_Click);
			// 
			// databaseHeaderLabel
			// 
			this.databaseHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.databaseHeaderLabel.Location = new System.Drawing.Point(1, 1);
			this.databaseHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this.databaseHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this.databaseHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this.databaseHeaderLabel.Name = "databaseHeaderLabel";
			this.databaseHeaderLabel.Size = new System.Drawing.Size(368, 36);
			this.databaseHeaderLabel.TabIndex = 5;
			this.databaseHeaderLabel.Text = "Database";
			// 
			// databaseLayoutGroup
			// 
			this.databaseLayoutGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.databaseLayoutGroup.AppearanceGroup.Options.UseBackColor = true;
			this.databaseLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.databaseLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem10});
			this.databaseLayoutGroup.Name = "databaseLayoutGroup";
			this.databaseLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.databaseLayoutGroup.Size = new System.Drawing.Size(370, 97);
			this.databaseLayoutGroup.TextVisible = false;
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.databaseHeaderLabel;
			this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem9.Size = new System.Drawing.Size(368, 36);
			this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem9.TextVisible = false;
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this._btnExportDatabase;
			this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem10.Location = new System.Drawing.Point(0, 36);
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
			this.layoutControlItem10.Size = new System.Drawing.Size(368, 59);
			this.layoutControlItem10.Text = "Export database";
			this.layoutControlItem10.TextSize = new System.Drawing.Size(80, 13);
			// 
			// scanLayout
			// 
			this.scanLayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.scanLayout.Controls.Add(this._btnExportScanDiagnostics);
			this.scanLayout.Controls.Add(this.scanHeaderLabel);
			this.scanLayout.Location = new System.Drawing.Point(443, 164);
			this.scanLayout.Margin = new System.Windows.Forms.Padding(0);
			this.scanLayout.Name = "scanLayout";
			this.scanLayout.Root = this.scanLayoutGroup;
			this.scanLayout.Size = new System.Drawing.Size(370, 98);
			this.scanLayout.TabIndex = 25;
			this.scanLayout.Text = "layoutControl6";
			// 
			// _btnExportScanDiagnostics
			// 
			this._btnExportScanDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._btnExportScanDiagnostics.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
			this._btnExportScanDiagnostics.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._btnExportScanDiagnostics.Appearance.ForeColor = System.Drawing.Color.White;
			this._btnExportScanDiagnostics.Appearance.Options.UseBackColor = true;
			this._btnExportScanDiagnostics.Appearance.Options.UseFont = true;
			this._btnExportScanDiagnostics.Appearance.Options.UseForeColor = true;
			this._btnExportScanDiagnostics.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btnExportScanDiagnostics.Location = new System.Drawing.Point(274, 52);
			this._btnExportScanDiagnostics.MaximumSize = new System.Drawing.Size(75, 23);
			this._btnExportScanDiagnostics.MinimumSize = new System.Drawing.Size(75, 23);
			this._btnExportScanDiagnostics.Name = "_btnExportScanDiagnostics";
			this._btnExportScanDiagnostics.Size = new System.Drawing.Size(75, 23);
			this._btnExportScanDiagnostics.StyleController = this.scanLayout;
			this._btnExportScanDiagnostics.TabIndex = 6;
			this._btnExportScanDiagnostics.Text = "Export";
			this._btnExportScanDiagnostics.Click += new System.EventHandler(this._btnExportScanDiagnostics_Click);
			// 
			// scanHeaderLabel
			// 
			this.scanHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.scanHeaderLabel.Location = new System.Drawing.Point(1, 1);
			this.scanHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
			this.scanHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
			this.scanHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
			this.scanHeaderLabel.Name = "scanHeaderLabel";
			this.scanHeaderLabel.Size = new System.Drawing.Size(368, 36);
			this.scanHeaderLabel.TabIndex = 6;
			this.scanHeaderLabel.Text = "Scan";
			// 
			// scanLayoutGroup
			// 
			this.scanLayoutGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.scanLayoutGroup.AppearanceGroup.Options.UseBackColor = true;
			this.scanLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this.scanLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem8});
			this.scanLayoutGroup.Name = "scanLayoutGroup";
			this.scanLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.scanLayoutGroup.Size = new System.Drawing.Size(370, 98);
			this.scanLayoutGroup.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.scanHeaderLabel;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Size = new System.Drawing.Size(368, 36);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this._btnExportScanDiagnostics;
			this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
			this.layoutControlItem8.Location = new System.Drawing.Point(0, 36);
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
			this.layoutControlItem8.Size = new System.Drawing.Size(368, 60);
			this.layoutControlItem8.Text = "Export scan diagnostics";
			this.layoutControlItem8.TextSize = new System.Drawing.Size(113, 13);
			// 
			// DeviceExportControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Controls.Add(this.supportLayout);
			this.Controls.Add(this.databaseLayout);
			this.Controls.Add(this.scanLayout);
			this.Name = "DeviceExportControl";
			this.Size = new System.Drawing.Size(848, 373);
			((System.ComponentModel.ISupportInitialize)(this.supportLayout)).EndInit();
			this.supportLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.supportLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.databaseLayout)).EndInit();
			this.databaseLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.databaseLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scanLayout)).EndInit();
			this.scanLayout.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scanLayoutGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label databaseHeaderLabel;
        private System.Windows.Forms.Label supportHeaderLabel;
        private System.Windows.Forms.Label scanHeaderLabel;
        private DevExpress.XtraLayout.LayoutControl scanLayout;
        private DevExpress.XtraLayout.LayoutControlGroup scanLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControl supportLayout;
        private DevExpress.XtraLayout.LayoutControlGroup supportLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControl databaseLayout;
        private DevExpress.XtraLayout.LayoutControlGroup databaseLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private Solletra.Win.Controls.SnSimpleButton _btnExportGUI;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private Solletra.Win.Controls.SnSimpleButton _btnExportScanDiagnostics;
        private Solletra.Win.Controls.SnSimpleButton _btnExportApplicationEvents;
        private Solletra.Win.Controls.SnSimpleButton _btnExportSetupFiles;
        private Solletra.Win.Controls.SnSimpleButton _btnExportDatabase;
        private Solletra.Win.Controls.SnSimpleButton _btnExportTestLogs;
        private Solletra.Win.Controls.SnSimpleButton _btnExportAll;
    }
}
