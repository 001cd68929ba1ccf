using DevExpress.XtraLayout;

namespace Solletra.Win.Forms {
    partial class SnProgressForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._cancelSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._pleaseWaitSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._descriptionSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._progressLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._statusSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._timeEstimateSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._actionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._cancelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pleaseWaitSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._progressLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimateSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cancelLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.AutoSize = true;
            this._tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Controls.Add(this._layoutControl, 0, 0);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 1;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(750, 120);
            this._tableLayoutPanel.TabIndex = 3;
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.AutoSize = true;
            this._layoutControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._layoutControl.Controls.Add(this._cancelSimpleButton);
            this._layoutControl.Controls.Add(this._progressBarControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(3, 3);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2545, 287, 538, 501);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(744, 117);
            this._layoutControl.TabIndex = 2;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _cancelSimpleButton
            // 
            this._cancelSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._cancelSimpleButton.Location = new System.Drawing.Point(334, 83);
            this._cancelSimpleButton.Name = "_cancelSimpleButton";
            this._cancelSimpleButton.Size = new System.Drawing.Size(76, 22);
            this._cancelSimpleButton.TabIndex = 10;
            this._cancelSimpleButton.Text = "Cancel";
            // 
            // _progressBarControl
            // 
            this._progressBarControl.Location = new System.Drawing.Point(12, 46);
            this._progressBarControl.Name = "_progressBarControl";
            this._progressBarControl.Properties.AutoHeight = true;
            this._progressBarControl.Properties.FlowAnimationEnabled = true;
            this._progressBarControl.Properties.Maximum = 200;
            this._progressBarControl.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this._progressBarControl.Properties.ShowTitle = true;
            this._progressBarControl.Size = new System.Drawing.Size(720, 16);
            this._progressBarControl.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._pleaseWaitSimpleLabelItem,
            this._descriptionSimpleLabelItem,
            this._progressLayoutControlItem,
            this._statusSimpleLabelItem,
            this._timeEstimateSimpleLabelItem,
            this._actionLayoutControlGroup});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.AutoSize, Width = 362D},
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.Percent, Width = 100D}});
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() {Height = 17D, SizeType = System.Windows.Forms.SizeType.AutoSize},
            new DevExpress.XtraLayout.RowDefinition() {Height = 17D, SizeType = System.Windows.Forms.SizeType.AutoSize},
            new DevExpress.XtraLayout.RowDefinition() {Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent},
            new DevExpress.XtraLayout.RowDefinition() {Height = 17D, SizeType = System.Windows.Forms.SizeType.AutoSize},
            new DevExpress.XtraLayout.RowDefinition() {Height = 26D, SizeType = System.Windows.Forms.SizeType.AutoSize}});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(744, 117);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _pleaseWaitSimpleLabelItem
            // 
            this._pleaseWaitSimpleLabelItem.AllowHotTrack = false;
            this._pleaseWaitSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._pleaseWaitSimpleLabelItem.Name = "_pleaseWaitSimpleLabelItem";
            this._pleaseWaitSimpleLabelItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._pleaseWaitSimpleLabelItem.Size = new System.Drawing.Size(724, 17);
            this._pleaseWaitSimpleLabelItem.Text = "Please Wait";
            this._pleaseWaitSimpleLabelItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _descriptionSimpleLabelItem
            // 
            this._descriptionSimpleLabelItem.AllowHotTrack = false;
            this._descriptionSimpleLabelItem.Location = new System.Drawing.Point(0, 17);
            this._descriptionSimpleLabelItem.Name = "_descriptionSimpleLabelItem";
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._descriptionSimpleLabelItem.Size = new System.Drawing.Size(724, 17);
            this._descriptionSimpleLabelItem.Text = "Loading...";
            this._descriptionSimpleLabelItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _progressLayoutControlItem
            // 
            this._progressLayoutControlItem.Control = this._progressBarControl;
            this._progressLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this._progressLayoutControlItem.Name = "_progressLayoutControlItem";
            this._progressLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._progressLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._progressLayoutControlItem.Size = new System.Drawing.Size(724, 20);
            this._progressLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._progressLayoutControlItem.TextVisible = false;
            // 
            // _statusSimpleLabelItem
            // 
            this._statusSimpleLabelItem.AllowHotTrack = false;
            this._statusSimpleLabelItem.Location = new System.Drawing.Point(0, 54);
            this._statusSimpleLabelItem.Name = "_statusSimpleLabelItem";
            this._statusSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 3;
            this._statusSimpleLabelItem.Size = new System.Drawing.Size(362, 17);
            this._statusSimpleLabelItem.Text = "[status]";
            this._statusSimpleLabelItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _timeEstimateSimpleLabelItem
            // 
            this._timeEstimateSimpleLabelItem.AllowHotTrack = false;
            this._timeEstimateSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._timeEstimateSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this._timeEstimateSimpleLabelItem.Location = new System.Drawing.Point(362, 54);
            this._timeEstimateSimpleLabelItem.Name = "_timeEstimateSimpleLabelItem";
            this._timeEstimateSimpleLabelItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._timeEstimateSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 3;
            this._timeEstimateSimpleLabelItem.Size = new System.Drawing.Size(362, 17);
            this._timeEstimateSimpleLabelItem.Text = "[time estimate]";
            this._timeEstimateSimpleLabelItem.TextSize = new System.Drawing.Size(72, 13);
            // 
            // _actionLayoutControlGroup
            // 
            this._actionLayoutControlGroup.GroupBordersVisible = false;
            this._actionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._cancelLayoutControlItem});
            this._actionLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._actionLayoutControlGroup.Location = new System.Drawing.Point(0, 71);
            this._actionLayoutControlGroup.Name = "_actionLayoutControlGroup";
            this._actionLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.Percent, Width = 50D},
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.Absolute, Width = 80D},
            new DevExpress.XtraLayout.ColumnDefinition() {SizeType = System.Windows.Forms.SizeType.Percent, Width = 50D}});
            this._actionLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() {Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent}});
            this._actionLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 2;
            this._actionLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 4;
            this._actionLayoutControlGroup.Size = new System.Drawing.Size(724, 26);
            // 
            // _cancelLayoutControlItem
            // 
            this._cancelLayoutControlItem.Control = this._cancelSimpleButton;
            this._cancelLayoutControlItem.Location = new System.Drawing.Point(322, 0);
            this._cancelLayoutControlItem.Name = "_cancelLayoutControlItem";
            this._cancelLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._cancelLayoutControlItem.Size = new System.Drawing.Size(80, 26);
            this._cancelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cancelLayoutControlItem.TextVisible = false;
            // 
            // SnProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(750, 120);
            this.Controls.Add(this._tableLayoutPanel);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(750, 200);
            this.MinimumSize = new System.Drawing.Size(750, 120);
            this.Name = "SnProgressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this._tableLayoutPanel.ResumeLayout(false);
            this._tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pleaseWaitSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._progressLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeEstimateSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cancelLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.ProgressBarControl _progressBarControl;
		private Controls.SnLayoutControl _layoutControl;
		private LayoutControlGroup _rootLayoutControlGroup;
		private SimpleLabelItem _pleaseWaitSimpleLabelItem;
		private SimpleLabelItem _descriptionSimpleLabelItem;
		private LayoutControlItem _progressLayoutControlItem;
		private SimpleLabelItem _statusSimpleLabelItem;
		private SimpleLabelItem _timeEstimateSimpleLabelItem;
		private LayoutControlGroup _actionLayoutControlGroup;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private Controls.SnSimpleButton _cancelSimpleButton;
		private LayoutControlItem _cancelLayoutControlItem;
	}
}
