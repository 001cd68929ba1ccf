namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    partial class SetDeviceTimeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDeviceTimeControl));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lblServerTimeZone = new DevExpress.XtraEditors.LabelControl();
            this.timeLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cbxServerDaylightSavings = new Solletra.Win.Controls.SnCheckEdit();
            this.cbxLocalDaylightSavings = new Solletra.Win.Controls.SnCheckEdit();
            this.lblServerTime = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalTimeZone = new DevExpress.XtraEditors.LabelControl();
            this.btnSynchronize = new Solletra.Win.Controls.SnSimpleButton();
            this.lblLocalTime = new DevExpress.XtraEditors.LabelControl();
            this.timeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblServerTimeText = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lblLocalTimeText = new DevExpress.XtraLayout.SimpleLabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.timeLayoutControl)).BeginInit();
            this.timeLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxServerDaylightSavings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLocalDaylightSavings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerTimeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLocalTimeText)).BeginInit();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // lblServerTimeZone
            // 
            this.lblServerTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblServerTimeZone.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.lblServerTimeZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblServerTimeZone.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblServerTimeZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServerTimeZone.Location = new System.Drawing.Point(100, 150);
            this.lblServerTimeZone.Name = "lblServerTimeZone";
            this.lblServerTimeZone.Size = new System.Drawing.Size(150, 16);
            this.lblServerTimeZone.StyleController = this.timeLayoutControl;
            this.lblServerTimeZone.TabIndex = 70;
            this.lblServerTimeZone.Text = "Eastern";
            // 
            // timeLayoutControl
            // 
            this.timeLayoutControl.Controls.Add(this.cbxServerDaylightSavings);
            this.timeLayoutControl.Controls.Add(this.cbxLocalDaylightSavings);
            this.timeLayoutControl.Controls.Add(this.lblServerTimeZone);
            this.timeLayoutControl.Controls.Add(this.lblServerTime);
            this.timeLayoutControl.Controls.Add(this.lblLocalTimeZone);
            this.timeLayoutControl.Controls.Add(this.btnSynchronize);
            this.timeLayoutControl.Controls.Add(this.lblLocalTime);
            this.timeLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.timeLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.timeLayoutControl.Name = "timeLayoutControl";
            this.timeLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(797, 12, 553, 350);
            this.timeLayoutControl.Root = this.timeLayoutControlGroup;
            this.timeLayoutControl.Size = new System.Drawing.Size(270, 248);
            this.timeLayoutControl.TabIndex = 74;
            this.timeLayoutControl.Text = "layoutControl1";
            // 
            // cbxServerDaylightSavings
            // 
            this.cbxServerDaylightSavings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxServerDaylightSavings.AutoSizeInLayoutControl = true;
            this.cbxServerDaylightSavings.Enabled = false;
            this.cbxServerDaylightSavings.Location = new System.Drawing.Point(100, 173);
            this.cbxServerDaylightSavings.Name = "cbxServerDaylightSavings";
            this.cbxServerDaylightSavings.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.cbxServerDaylightSavings.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbxServerDaylightSavings.Properties.Appearance.Options.UseFont = true;
            this.cbxServerDaylightSavings.Properties.Appearance.Options.UseForeColor = true;
            this.cbxServerDaylightSavings.Properties.Caption = "Daylight Savings";
            this.cbxServerDaylightSavings.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("cbxServerDaylightSavings.Properties.PictureChecked")));
            this.cbxServerDaylightSavings.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("cbxServerDaylightSavings.Properties.PictureUnchecked")));
            this.cbxServerDaylightSavings.Properties.ReadOnly = true;
            this.cbxServerDaylightSavings.Size = new System.Drawing.Size(116, 20);
            this.cbxServerDaylightSavings.StyleController = this.timeLayoutControl;
            this.cbxServerDaylightSavings.TabIndex = 73;
            // 
            // cbxLocalDaylightSavings
            // 
            this.cbxLocalDaylightSavings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxLocalDaylightSavings.AutoSizeInLayoutControl = true;
            this.cbxLocalDaylightSavings.Enabled = false;
            this.cbxLocalDaylightSavings.Location = new System.Drawing.Point(100, 74);
            this.cbxLocalDaylightSavings.Name = "cbxLocalDaylightSavings";
            this.cbxLocalDaylightSavings.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.cbxLocalDaylightSavings.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.cbxLocalDaylightSavings.Properties.Appearance.Options.UseFont = true;
            this.cbxLocalDaylightSavings.Properties.Appearance.Options.UseForeColor = true;
            this.cbxLocalDaylightSavings.Properties.Caption = "Daylight Savings";
            this.cbxLocalDaylightSavings.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("cbxLocalDaylightSavings.Properties.PictureChecked")));
            this.cbxLocalDaylightSavings.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("cbxLocalDaylightSavings.Properties.PictureUnchecked")));
            this.cbxLocalDaylightSavings.Properties.ReadOnly = true;
            this.cbxLocalDaylightSavings.Size = new System.Drawing.Size(116, 20);
            this.cbxLocalDaylightSavings.StyleController = this.timeLayoutControl;
            this.cbxLocalDaylightSavings.TabIndex = 72;
            // 
            // lblServerTime
            // 
            this.lblServerTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblServerTime.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.lblServerTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblServerTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblServerTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblServerTime.Location = new System.Drawing.Point(100, 127);
            this.lblServerTime.Name = "lblServerTime";
            this.lblServerTime.Size = new System.Drawing.Size(150, 16);
            this.lblServerTime.StyleController = this.timeLayoutControl;
            this.lblServerTime.TabIndex = 64;
            this.lblServerTime.Text = "4/8/2004 10:31:23 AM";
            // 
            // lblLocalTimeZone
            // 
            this.lblLocalTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLocalTimeZone.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.lblLocalTimeZone.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblLocalTimeZone.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLocalTimeZone.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLocalTimeZone.Location = new System.Drawing.Point(100, 51);
            this.lblLocalTimeZone.Name = "lblLocalTimeZone";
            this.lblLocalTimeZone.Size = new System.Drawing.Size(165, 16);
            this.lblLocalTimeZone.StyleController = this.timeLayoutControl;
            this.lblLocalTimeZone.TabIndex = 68;
            this.lblLocalTimeZone.Text = "Eastern";
            // 
            // btnSynchronize
            // 
            this.btnSynchronize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSynchronize.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.btnSynchronize.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnSynchronize.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSynchronize.Appearance.Options.UseBackColor = true;
            this.btnSynchronize.Appearance.Options.UseFont = true;
            this.btnSynchronize.Appearance.Options.UseForeColor = true;
            this.btnSynchronize.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSynchronize.Location = new System.Drawing.Point(172, 203);
            this.btnSynchronize.MaximumSize = new System.Drawing.Size(88, 25);
            this.btnSynchronize.MinimumSize = new System.Drawing.Size(88, 25);
            this.btnSynchronize.Name = "btnSynchronize";
            this.btnSynchronize.Size = new System.Drawing.Size(88, 25);
            this.btnSynchronize.StyleController = this.timeLayoutControl;
            this.btnSynchronize.TabIndex = 65;
            this.btnSynchronize.Text = "Synchronize";
            this.btnSynchronize.Click += new System.EventHandler(this.btnSynchronize_Click);
            // 
            // lblLocalTime
            // 
            this.lblLocalTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLocalTime.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.lblLocalTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblLocalTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLocalTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLocalTime.Location = new System.Drawing.Point(100, 28);
            this.lblLocalTime.Name = "lblLocalTime";
            this.lblLocalTime.Size = new System.Drawing.Size(165, 16);
            this.lblLocalTime.StyleController = this.timeLayoutControl;
            this.lblLocalTime.TabIndex = 63;
            this.lblLocalTime.Text = "4/8/2004 10:31:23 AM";
            // 
            // timeLayoutControlGroup
            // 
            this.timeLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.timeLayoutControlGroup.GroupBordersVisible = false;
            this.timeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.lblServerTimeText,
            this.lblLocalTimeText});
            this.timeLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.timeLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.timeLayoutControlGroup.Name = "timeLayoutControlGroup";
            this.timeLayoutControlGroup.OptionsItemText.TextToControlDistance = 5;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this.timeLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 23D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 26D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 23D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 27D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 23D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition6.Height = 26D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition7.Height = 23D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 27D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition9.Height = 50D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.timeLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9});
            this.timeLayoutControlGroup.Size = new System.Drawing.Size(270, 248);
            this.timeLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSynchronize;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.OptionsTableLayoutItem.RowIndex = 8;
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 5, 10);
            this.layoutControlItem1.Size = new System.Drawing.Size(270, 50);
            this.layoutControlItem1.Text = "Synchronize IncuCyte Device Time";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblLocalTime;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 5, 5, 5);
            this.layoutControlItem2.Size = new System.Drawing.Size(270, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblLocalTimeZone;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 49);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 5, 2, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(270, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbxLocalDaylightSavings;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 5, 2, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(270, 27);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblServerTime;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 20, 5, 5);
            this.layoutControlItem6.Size = new System.Drawing.Size(270, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblServerTimeZone;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 148);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.OptionsTableLayoutItem.RowIndex = 6;
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 20, 2, 5);
            this.layoutControlItem7.Size = new System.Drawing.Size(270, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cbxServerDaylightSavings;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 171);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.OptionsTableLayoutItem.RowIndex = 7;
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(100, 20, 2, 5);
            this.layoutControlItem8.Size = new System.Drawing.Size(270, 27);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lblServerTimeText
            // 
            this.lblServerTimeText.AllowHotTrack = false;
            this.lblServerTimeText.Location = new System.Drawing.Point(0, 99);
            this.lblServerTimeText.Name = "lblServerTimeText";
            this.lblServerTimeText.OptionsTableLayoutItem.RowIndex = 4;
            this.lblServerTimeText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 20, 5, 5);
            this.lblServerTimeText.Size = new System.Drawing.Size(270, 23);
            this.lblServerTimeText.Text = "Server Time";
            this.lblServerTimeText.TextSize = new System.Drawing.Size(57, 13);
            // 
            // lblLocalTimeText
            // 
            this.lblLocalTimeText.AllowHotTrack = false;
            this.lblLocalTimeText.Location = new System.Drawing.Point(0, 0);
            this.lblLocalTimeText.Name = "lblLocalTimeText";
            this.lblLocalTimeText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 5, 5, 5);
            this.lblLocalTimeText.Size = new System.Drawing.Size(270, 23);
            this.lblLocalTimeText.Text = "Local Time";
            this.lblLocalTimeText.TextSize = new System.Drawing.Size(57, 13);
            // 
            // SetDeviceTimeControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.timeLayoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SetDeviceTimeControl";
            this.Size = new System.Drawing.Size(270, 248);
            ((System.ComponentModel.ISupportInitialize)(this.timeLayoutControl)).EndInit();
            this.timeLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbxServerDaylightSavings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLocalDaylightSavings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerTimeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLocalTimeText)).EndInit();
            this.ResumeLayout(false);

        }

        private Solletra.Win.Controls.SnSimpleButton btnSynchronize;
        private DevExpress.XtraEditors.LabelControl lblServerTime;
        private DevExpress.XtraEditors.LabelControl lblLocalTime;
        private DevExpress.XtraEditors.LabelControl lblLocalTimeZone;
        private DevExpress.XtraEditors.LabelControl lblServerTimeZone;
        private System.Windows.Forms.Timer timer;
        private Solletra.Win.Controls.SnCheckEdit cbxLocalDaylightSavings;
        private Solletra.Win.Controls.SnCheckEdit cbxServerDaylightSavings;
        private DevExpress.XtraLayout.LayoutControl timeLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup timeLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleLabelItem lblServerTimeText;
        private DevExpress.XtraLayout.SimpleLabelItem lblLocalTimeText;
    }
}
