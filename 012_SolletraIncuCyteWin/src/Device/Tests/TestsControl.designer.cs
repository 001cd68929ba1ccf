using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Device.Tests
{
    partial class TestsControl
    {
        private System.ComponentModel.IContainer components = null;
        private Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests.FLRCalTests _flrCalTests1;
        private Solletra.IncuCyte.Win.MainViews.Admin.OpticsTests _opticsTests1;
        private Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests.SpatialCalTests _spatialCalTests1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl _headerPnl;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private DevExpress.XtraEditors.SimpleButton _viewCalTests;
        private DevExpress.XtraEditors.SimpleButton _allTestBtn;
        private DevExpress.XtraEditors.SimpleButton _flrCalBtn;
        private DevExpress.XtraEditors.SimpleButton _spatialCalBtn;
        private DevExpress.XtraEditors.SimpleButton _opticsTestBtn;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override
            void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override
            void InitializeComponent()
        {
            this._opticsTests1 = new Solletra.IncuCyte.Win.MainViews.Admin.OpticsTests();
            this._spatialCalTests1 = new Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests.SpatialCalTests();
            this._flrCalTests1 = new Solletra.IncuCyte.Win.MainViews.Admin.DeviceTests.FLRCalTests();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._headerPnl = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._viewCalTests = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this._opticsTestBtn = new DevExpress.XtraEditors.SimpleButton();
            this._spatialCalBtn = new DevExpress.XtraEditors.SimpleButton();
            this._flrCalBtn = new DevExpress.XtraEditors.SimpleButton();
            this._allTestBtn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._headerPnl)).BeginInit();
            this._headerPnl.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _opticsTests1
            // 
            this._opticsTests1.Location = new System.Drawing.Point(510, 193);
            this._opticsTests1.Name = "opticsTests1";
            this._opticsTests1.Size = new System.Drawing.Size(429, 182);
            this._opticsTests1.TabIndex = 4;
            // 
            // _spatialCalTests1
            // 
            this._spatialCalTests1.Appearance.BorderColor = System.Drawing.Color.Maroon;
            this._spatialCalTests1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this._spatialCalTests1.Appearance.Options.UseBorderColor = true;
            this._spatialCalTests1.Appearance.Options.UseForeColor = true;
            this._spatialCalTests1.Location = new System.Drawing.Point(1, 5);
            this._spatialCalTests1.Name = "spatialCalTests1";
            this._spatialCalTests1.Size = new System.Drawing.Size(507, 376);
            this._spatialCalTests1.TabIndex = 3;
            // 
            // _flrCalTests1
            // 
            this._flrCalTests1.Location = new System.Drawing.Point(510, 5);
            this._flrCalTests1.Name = "flrCalTests1";
            this._flrCalTests1.Size = new System.Drawing.Size(429, 182);
            this._flrCalTests1.TabIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this._flrCalTests1);
            this.panelControl1.Controls.Add(this._opticsTests1);
            this.panelControl1.Controls.Add(this._spatialCalTests1);
            this.panelControl1.Location = new System.Drawing.Point(26, 72);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(951, 382);
            this.panelControl1.TabIndex = 9;
            // 
            // _headerPnl
            // 
            this._headerPnl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._headerPnl.Appearance.Options.UseBackColor = true;
            this._headerPnl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._headerPnl.Controls.Add(this.flowLayoutPanel1);
            this._headerPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPnl.Location = new System.Drawing.Point(0, 0);
            this._headerPnl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._headerPnl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._headerPnl.Name = "_headerPnl";
            this._headerPnl.Size = new System.Drawing.Size(980, 52);
            this._headerPnl.TabIndex = 10;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._refreshButton);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this._viewCalTests);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this._opticsTestBtn);
            this.flowLayoutPanel1.Controls.Add(this._spatialCalBtn);
            this.flowLayoutPanel1.Controls.Add(this._flrCalBtn);
            this.flowLayoutPanel1.Controls.Add(this._allTestBtn);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(312, 39);
            this.flowLayoutPanel1.TabIndex = 32;
            // 
            // _refreshButton
            // 
            this._refreshButton.AllowFocus = false;
            this._refreshButton.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._refreshButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._refreshButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._refreshButton.Appearance.Options.UseBackColor = true;
            this._refreshButton.Appearance.Options.UseForeColor = true;
            this._refreshButton.AutoWidthInLayoutControl = true;
            this._refreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._refreshButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._refreshButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._refreshButton.Location = new System.Drawing.Point(3, 3);
            this._refreshButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._refreshButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._refreshButton.Size = new System.Drawing.Size(36, 32);
            this._refreshButton.TabIndex = 22;
            this._refreshButton.ToolTip = "Refresh calibration results";
            this._refreshButton.Click += new System.EventHandler(this._refreshButton_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(45, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 32);
            this.panel1.TabIndex = 31;
            // 
            // _viewCalTests
            // 
            this._viewCalTests.AllowFocus = false;
            this._viewCalTests.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._viewCalTests.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._viewCalTests.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._viewCalTests.Appearance.ForeColor = System.Drawing.Color.White;
            this._viewCalTests.Appearance.Options.UseBackColor = true;
            this._viewCalTests.Appearance.Options.UseForeColor = true;
            this._viewCalTests.AutoWidthInLayoutControl = true;
            this._viewCalTests.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._viewCalTests.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._viewCalTests.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_view_static2_white;
            this._viewCalTests.Location = new System.Drawing.Point(52, 3);
            this._viewCalTests.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._viewCalTests.LookAndFeel.UseDefaultLookAndFeel = false;
            this._viewCalTests.Name = "_viewCalTests";
            this._viewCalTests.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._viewCalTests.Size = new System.Drawing.Size(40, 32);
            this._viewCalTests.TabIndex = 26;
            this._viewCalTests.ToolTip = "View detailed calibration results";
            this._viewCalTests.Click += new System.EventHandler(this._viewCalTests_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(98, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 32);
            this.panel2.TabIndex = 32;
            // 
            // _opticsTestBtn
            // 
            this._opticsTestBtn.AllowFocus = false;
            this._opticsTestBtn.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._opticsTestBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._opticsTestBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._opticsTestBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._opticsTestBtn.Appearance.Options.UseBackColor = true;
            this._opticsTestBtn.Appearance.Options.UseForeColor = true;
            this._opticsTestBtn.AutoWidthInLayoutControl = true;
            this._opticsTestBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._opticsTestBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._opticsTestBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.OpticsTest;
            this._opticsTestBtn.Location = new System.Drawing.Point(105, 3);
            this._opticsTestBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._opticsTestBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._opticsTestBtn.Name = "_opticsTestBtn";
            this._opticsTestBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._opticsTestBtn.Size = new System.Drawing.Size(40, 32);
            this._opticsTestBtn.TabIndex = 27;
            this._opticsTestBtn.ToolTip = "Run Optics Test";
            this._opticsTestBtn.Click += new System.EventHandler(this._opticsTestBtn_Click);
            // 
            // _spatialCalBtn
            // 
            this._spatialCalBtn.AllowFocus = false;
            this._spatialCalBtn.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._spatialCalBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._spatialCalBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._spatialCalBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._spatialCalBtn.Appearance.Options.UseBackColor = true;
            this._spatialCalBtn.Appearance.Options.UseForeColor = true;
            this._spatialCalBtn.AutoWidthInLayoutControl = true;
            this._spatialCalBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._spatialCalBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._spatialCalBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SpatialCalibration;
            this._spatialCalBtn.Location = new System.Drawing.Point(151, 3);
            this._spatialCalBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._spatialCalBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._spatialCalBtn.Name = "_spatialCalBtn";
            this._spatialCalBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._spatialCalBtn.Size = new System.Drawing.Size(40, 32);
            this._spatialCalBtn.TabIndex = 28;
            this._spatialCalBtn.ToolTip = "Run Spatial Calibration";
            this._spatialCalBtn.Click += new System.EventHandler(this._spatialCalBtn_Click);
            // 
            // _flrCalBtn
            // 
            this._flrCalBtn.AllowFocus = false;
            this._flrCalBtn.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._flrCalBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._flrCalBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._flrCalBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._flrCalBtn.Appearance.Options.UseBackColor = true;
            this._flrCalBtn.Appearance.Options.UseForeColor = true;
            this._flrCalBtn.AutoWidthInLayoutControl = true;
            this._flrCalBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._flrCalBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._flrCalBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Flourescence;
            this._flrCalBtn.Location = new System.Drawing.Point(197, 3);
            this._flrCalBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._flrCalBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._flrCalBtn.Name = "_flrCalBtn";
            this._flrCalBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._flrCalBtn.Size = new System.Drawing.Size(40, 32);
            this._flrCalBtn.TabIndex = 29;
            this._flrCalBtn.ToolTip = "Run Fluorescence Calibration";
            this._flrCalBtn.Click += new System.EventHandler(this._flrCalBtn_Click);
            // 
            // _allTestBtn
            // 
            this._allTestBtn.AllowFocus = false;
            this._allTestBtn.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._allTestBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._allTestBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._allTestBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this._allTestBtn.Appearance.Options.UseBackColor = true;
            this._allTestBtn.Appearance.Options.UseForeColor = true;
            this._allTestBtn.AutoWidthInLayoutControl = true;
            this._allTestBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._allTestBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this._allTestBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RunAllTests;
            this._allTestBtn.Location = new System.Drawing.Point(243, 3);
            this._allTestBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this._allTestBtn.LookAndFeel.UseDefaultLookAndFeel = false;
            this._allTestBtn.Name = "_allTestBtn";
            this._allTestBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._allTestBtn.Size = new System.Drawing.Size(40, 32);
            this._allTestBtn.TabIndex = 30;
            this._allTestBtn.ToolTip = "Run All Tests";
            this._allTestBtn.Click += new System.EventHandler(this._allTestBtn_Click);
            // 
            // TestsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._headerPnl);
            this.Controls.Add(this.panelControl1);
            this.Name = "TestsControl";
            this.Size = new System.Drawing.Size(980, 680);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._headerPnl)).EndInit();
            this._headerPnl.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
