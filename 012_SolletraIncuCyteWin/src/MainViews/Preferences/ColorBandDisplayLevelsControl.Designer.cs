namespace Solletra.IncuCyte.Win.MainViews.Preferences {
    partial class ColorBandDisplayLevelsControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem = new DevExpress.Utils.ToolTipTitleItem();
            this.displayLevelsLayout = new DevExpress.XtraLayout.LayoutControl();
            this._displayLevelsDefaultCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._displayLevelsApplyButton = new DevExpress.XtraEditors.SimpleButton();
            this._displayLevelsWhiteNumericUpDown = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._displayLevelsDarkLabel = new DevExpress.XtraEditors.LabelControl();
            this._displayLevelsBrightLabel = new DevExpress.XtraEditors.LabelControl();
            this.displayLevelsHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            this._displayLevelsBlackSnTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._displayLevelsColorBandComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.displayLevelsLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.blackLevelLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.displayLevelsLayout)).BeginInit();
            this.displayLevelsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsDefaultCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsWhiteNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsColorBandComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayLevelsLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackLevelLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // displayLevelsLayout
            // 
            this.displayLevelsLayout.Controls.Add(this._displayLevelsDefaultCheckEdit);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsApplyButton);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsWhiteNumericUpDown);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsDarkLabel);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsBrightLabel);
            this.displayLevelsLayout.Controls.Add(this.displayLevelsHeaderLabel);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsBlackSnTrackBar);
            this.displayLevelsLayout.Controls.Add(this._displayLevelsColorBandComboBox);
            this.displayLevelsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayLevelsLayout.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.displayLevelsLayout.Location = new System.Drawing.Point(0, 0);
            this.displayLevelsLayout.Margin = new System.Windows.Forms.Padding(0);
            this.displayLevelsLayout.Name = "displayLevelsLayout";
            this.displayLevelsLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(349, 141, 793, 350);
            this.displayLevelsLayout.Root = this.displayLevelsLayoutGroup;
            this.displayLevelsLayout.Size = new System.Drawing.Size(320, 143);
            this.displayLevelsLayout.TabIndex = 15;
            this.displayLevelsLayout.Text = "layoutControl1";
            // 
            // _displayLevelsDefaultCheckEdit
            // 
            this._displayLevelsDefaultCheckEdit.Location = new System.Drawing.Point(268, 88);
            this._displayLevelsDefaultCheckEdit.MaximumSize = new System.Drawing.Size(20, 20);
            this._displayLevelsDefaultCheckEdit.MinimumSize = new System.Drawing.Size(20, 20);
            this._displayLevelsDefaultCheckEdit.Name = "_displayLevelsDefaultCheckEdit";
            this._displayLevelsDefaultCheckEdit.Properties.Caption = "";
            this._displayLevelsDefaultCheckEdit.Size = new System.Drawing.Size(20, 20);
            this._displayLevelsDefaultCheckEdit.StyleController = this.displayLevelsLayout;
            this._displayLevelsDefaultCheckEdit.TabIndex = 17;
            this._displayLevelsDefaultCheckEdit.CheckedChanged += new System.EventHandler(this._displayLevelsDefaultCheckEdit_CheckedChanged);
            // 
            // _displayLevelsApplyButton
            // 
            this._displayLevelsApplyButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._displayLevelsApplyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._displayLevelsApplyButton.Location = new System.Drawing.Point(226, 118);
            this._displayLevelsApplyButton.MaximumSize = new System.Drawing.Size(75, 23);
            this._displayLevelsApplyButton.MinimumSize = new System.Drawing.Size(75, 23);
            this._displayLevelsApplyButton.Name = "_displayLevelsApplyButton";
            this._displayLevelsApplyButton.Size = new System.Drawing.Size(75, 23);
            this._displayLevelsApplyButton.StyleController = this.displayLevelsLayout;
            this._displayLevelsApplyButton.TabIndex = 16;
            this._displayLevelsApplyButton.Text = "Apply";
            this._displayLevelsApplyButton.Visible = false;
            this._displayLevelsApplyButton.Click += new System.EventHandler(this._displayLevelsApplyButton_Click);
            // 
            // _displayLevelsWhiteNumericUpDown
            // 
            this._displayLevelsWhiteNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._displayLevelsWhiteNumericUpDown.IsFloatValue = true;
            this._displayLevelsWhiteNumericUpDown.Location = new System.Drawing.Point(200, 86);
            this._displayLevelsWhiteNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            this._displayLevelsWhiteNumericUpDown.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this._displayLevelsWhiteNumericUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this._displayLevelsWhiteNumericUpDown.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._displayLevelsWhiteNumericUpDown.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._displayLevelsWhiteNumericUpDown.Name = "_displayLevelsWhiteNumericUpDown";
            this._displayLevelsWhiteNumericUpDown.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._displayLevelsWhiteNumericUpDown.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._displayLevelsWhiteNumericUpDown.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._displayLevelsWhiteNumericUpDown.Properties.Appearance.Options.UseBorderColor = true;
            this._displayLevelsWhiteNumericUpDown.Properties.Appearance.Options.UseFont = true;
            this._displayLevelsWhiteNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._displayLevelsWhiteNumericUpDown.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this._displayLevelsWhiteNumericUpDown.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._displayLevelsWhiteNumericUpDown.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._displayLevelsWhiteNumericUpDown.Properties.Mask.ShowPlaceHolders = false;
            this._displayLevelsWhiteNumericUpDown.Properties.Name = "Properties";
            this._displayLevelsWhiteNumericUpDown.Properties.NullValuePromptShowForEmptyValue = true;
            this._displayLevelsWhiteNumericUpDown.Properties.ValidateOnEnterKey = true;
            this._displayLevelsWhiteNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this._displayLevelsWhiteNumericUpDown.StyleController = this.displayLevelsLayout;
            this._displayLevelsWhiteNumericUpDown.TabIndex = 16;
            this._displayLevelsWhiteNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _displayLevelsDarkLabel
            // 
            this._displayLevelsDarkLabel.Location = new System.Drawing.Point(2, 167);
            this._displayLevelsDarkLabel.Name = "_displayLevelsDarkLabel";
            this._displayLevelsDarkLabel.Padding = new System.Windows.Forms.Padding(115, 0, 0, 0);
            this._displayLevelsDarkLabel.Size = new System.Drawing.Size(137, 13);
            this._displayLevelsDarkLabel.StyleController = this.displayLevelsLayout;
            this._displayLevelsDarkLabel.TabIndex = 4;
            this._displayLevelsDarkLabel.Text = "Dark";
            // 
            // _displayLevelsBrightLabel
            // 
            this._displayLevelsBrightLabel.Location = new System.Drawing.Point(255, 167);
            this._displayLevelsBrightLabel.Name = "_displayLevelsBrightLabel";
            this._displayLevelsBrightLabel.Size = new System.Drawing.Size(28, 13);
            this._displayLevelsBrightLabel.StyleController = this.displayLevelsLayout;
            this._displayLevelsBrightLabel.TabIndex = 5;
            this._displayLevelsBrightLabel.Text = "Bright";
            // 
            // displayLevelsHeaderLabel
            // 
            this.displayLevelsHeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.displayLevelsHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.displayLevelsHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this.displayLevelsHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this.displayLevelsHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this.displayLevelsHeaderLabel.Name = "displayLevelsHeaderLabel";
            this.displayLevelsHeaderLabel.Size = new System.Drawing.Size(303, 36);
            this.displayLevelsHeaderLabel.StyleController = this.displayLevelsLayout;
            this.displayLevelsHeaderLabel.TabIndex = 15;
            this.displayLevelsHeaderLabel.Text = "Color Image Display Levels";
            // 
            // _displayLevelsBlackSnTrackBar
            // 
            this._displayLevelsBlackSnTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._displayLevelsBlackSnTrackBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._displayLevelsBlackSnTrackBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._displayLevelsBlackSnTrackBar.LargeChange = 5;
            this._displayLevelsBlackSnTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._displayLevelsBlackSnTrackBar.Location = new System.Drawing.Point(88, 120);
            this._displayLevelsBlackSnTrackBar.Margin = new System.Windows.Forms.Padding(0);
            this._displayLevelsBlackSnTrackBar.MaximumSize = new System.Drawing.Size(205, 30);
            this._displayLevelsBlackSnTrackBar.MinimumSize = new System.Drawing.Size(0, 30);
            this._displayLevelsBlackSnTrackBar.Name = "_displayLevelsBlackSnTrackBar";
            this._displayLevelsBlackSnTrackBar.ShowValueInline = false;
            this._displayLevelsBlackSnTrackBar.ShowValueToolTip = false;
            this._displayLevelsBlackSnTrackBar.Size = new System.Drawing.Size(205, 30);
            toolTipTitleItem.Text = "Black Level";
            superToolTip.Items.Add(toolTipTitleItem);
            this._displayLevelsBlackSnTrackBar.SuperTip = superToolTip;
            this._displayLevelsBlackSnTrackBar.TabIndex = 3;
            this._displayLevelsBlackSnTrackBar.ThumbColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._displayLevelsBlackSnTrackBar.TickFrequency = 1;
            this._displayLevelsBlackSnTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._displayLevelsBlackSnTrackBar.ToolTipController = null;
            this._displayLevelsBlackSnTrackBar.TrackBarMax = 50;
            this._displayLevelsBlackSnTrackBar.TrackBarMin = 0;
            this._displayLevelsBlackSnTrackBar.TrackbarThickness = 2;
            this._displayLevelsBlackSnTrackBar.TrackbarThumbDiameter = 12;
            this._displayLevelsBlackSnTrackBar.Value = 1;
            this._displayLevelsBlackSnTrackBar.ValueChanged += new System.Action<object, System.EventArgs>(this._displayLevelsBlackSnTrackBar_ValueChanged);
            // 
            // _displayLevelsColorBandComboBox
            // 
            this._displayLevelsColorBandComboBox.Location = new System.Drawing.Point(183, 51);
            this._displayLevelsColorBandComboBox.MaximumSize = new System.Drawing.Size(100, 0);
            this._displayLevelsColorBandComboBox.MinimumSize = new System.Drawing.Size(100, 0);
            this._displayLevelsColorBandComboBox.Name = "_displayLevelsColorBandComboBox";
            this._displayLevelsColorBandComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._displayLevelsColorBandComboBox.Properties.DropDownRows = 1;
            this._displayLevelsColorBandComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._displayLevelsColorBandComboBox.Size = new System.Drawing.Size(100, 20);
            this._displayLevelsColorBandComboBox.StyleController = this.displayLevelsLayout;
            this._displayLevelsColorBandComboBox.TabIndex = 0;
            this._displayLevelsColorBandComboBox.SelectedIndexChanged += new System.EventHandler(this._displayLevelsColorBandComboBox_SelectedIndexChanged);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this._displayLevelsWhiteNumericUpDown;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 8, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(320, 30);
            this.layoutControlItem2.Text = "White Level";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInCustomization;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this._displayLevelsApplyButton;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(303, 27);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // displayLevelsLayoutGroup
            // 
            this.displayLevelsLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.displayLevelsLayoutGroup.GroupBordersVisible = false;
            this.displayLevelsLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem1,
            this.blackLevelLayout,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.displayLevelsLayoutGroup.Location = new System.Drawing.Point(0, 0);
            this.displayLevelsLayoutGroup.Name = "Root";
            this.displayLevelsLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.displayLevelsLayoutGroup.Size = new System.Drawing.Size(303, 200);
            this.displayLevelsLayoutGroup.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.displayLevelsHeaderLabel;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem12.Size = new System.Drawing.Size(303, 36);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this._displayLevelsColorBandComboBox;
            this.layoutControlItem1.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 36);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(18, 20, 15, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(303, 37);
            this.layoutControlItem1.Text = "Color Band";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(56, 13);
            // 
            // blackLevelLayout
            // 
            this.blackLevelLayout.Control = this._displayLevelsBlackSnTrackBar;
            this.blackLevelLayout.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.blackLevelLayout.Location = new System.Drawing.Point(0, 110);
            this.blackLevelLayout.Name = "blackLevelLayout";
            this.blackLevelLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 10, 10, 2);
            this.blackLevelLayout.Size = new System.Drawing.Size(303, 42);
            this.blackLevelLayout.Text = "Black Level";
            this.blackLevelLayout.TextLocation = DevExpress.Utils.Locations.Top;
            this.blackLevelLayout.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this._displayLevelsDarkLabel;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 20);
            this.layoutControlItem4.Size = new System.Drawing.Size(141, 48);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this._displayLevelsBrightLabel;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.layoutControlItem5.Location = new System.Drawing.Point(141, 152);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 20, 15, 20);
            this.layoutControlItem5.Size = new System.Drawing.Size(162, 48);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this._displayLevelsDefaultCheckEdit;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 15, 15, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(303, 37);
            this.layoutControlItem6.Text = "Use Default";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(56, 13);
            // 
            // ColorBandDisplayLevelsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.displayLevelsLayout);
            this.Name = "ColorBandDisplayLevelsControl";
            this.Size = new System.Drawing.Size(320, 143);
            ((System.ComponentModel.ISupportInitialize)(this.displayLevelsLayout)).EndInit();
            this.displayLevelsLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsDefaultCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsWhiteNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._displayLevelsColorBandComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.displayLevelsLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackLevelLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Solletra.Win.Controls.SnComboBoxEdit _displayLevelsColorBandComboBox;
        private DevExpress.XtraEditors.LabelControl _displayLevelsDarkLabel;
        private Solletra.Win.Controls.SnSimpleTrackBarControl _displayLevelsBlackSnTrackBar;
        private DevExpress.XtraEditors.LabelControl _displayLevelsBrightLabel;
        private DevExpress.XtraLayout.LayoutControl displayLevelsLayout;
        private DevExpress.XtraEditors.LabelControl displayLevelsHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup displayLevelsLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem blackLevelLayout;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _displayLevelsWhiteNumericUpDown;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton _displayLevelsApplyButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private Solletra.Win.Controls.SnCheckEdit _displayLevelsDefaultCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
