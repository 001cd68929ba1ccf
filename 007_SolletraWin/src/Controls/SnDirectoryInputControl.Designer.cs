namespace Solletra.Win.Controls
{
    partial class SnDirectoryInputControl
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

        private void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            this._pathTextBox = new DevExpress.XtraEditors.TextEdit();
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._browseBtn = new SnSimpleButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._dirLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._browseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._pathTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dirLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _pathTextBox
            // 
            this._pathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._pathTextBox.EditValue = "";
            this._pathTextBox.Location = new System.Drawing.Point(0, 1);
            this._pathTextBox.Margin = new System.Windows.Forms.Padding(0);
            this._pathTextBox.Name = "_pathTextBox";
            this._pathTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._pathTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this._pathTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pathTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._pathTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._pathTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._pathTextBox.Properties.Appearance.Options.UseFont = true;
            this._pathTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._pathTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this._pathTextBox.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._pathTextBox.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this._pathTextBox.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._pathTextBox.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this._pathTextBox.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._pathTextBox.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this._pathTextBox.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this._pathTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._pathTextBox.Size = new System.Drawing.Size(232, 22);
            this._pathTextBox.StyleController = this._layoutControl;
            this._pathTextBox.TabIndex = 6;
            this._pathTextBox.TabStop = false;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._pathTextBox);
            this._layoutControl.Controls.Add(this._browseBtn);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(304, 24);
            this._layoutControl.TabIndex = 14;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _browseBtn
            // 
            this._browseBtn.AllowFocus = false;
            this._browseBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._browseBtn.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._browseBtn.Appearance.Options.UseFont = true;
            this._browseBtn.AutoWidthInLayoutControl = true;
            this._browseBtn.Location = new System.Drawing.Point(236, 0);
            this._browseBtn.Margin = new System.Windows.Forms.Padding(0);
            this._browseBtn.Name = "_browseBtn";
            this._browseBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._browseBtn.Size = new System.Drawing.Size(64, 23);
            this._browseBtn.StyleController = this._layoutControl;
            this._browseBtn.TabIndex = 13;
            this._browseBtn.Text = "Browse...";
            this._browseBtn.Click += new System.EventHandler(this._browseBtn_Click);
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._dirLayoutControlItem,
            this._browseLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition2.Width = 70D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(304, 24);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _dirLayoutControlItem
            // 
            this._dirLayoutControlItem.Control = this._pathTextBox;
            this._dirLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._dirLayoutControlItem.Name = "_dirLayoutControlItem";
            this._dirLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 2, 1, 0);
            this._dirLayoutControlItem.Size = new System.Drawing.Size(234, 24);
            this._dirLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._dirLayoutControlItem.TextVisible = false;
            // 
            // _browseLayoutControlItem
            // 
            this._browseLayoutControlItem.Control = this._browseBtn;
            this._browseLayoutControlItem.Location = new System.Drawing.Point(234, 0);
            this._browseLayoutControlItem.Name = "_browseLayoutControlItem";
            this._browseLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._browseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this._browseLayoutControlItem.Size = new System.Drawing.Size(70, 24);
            this._browseLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._browseLayoutControlItem.TextVisible = false;
            // 
            // SnDirectoryInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._layoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(0, 24);
            this.Name = "SnDirectoryInputControl";
            this.Size = new System.Drawing.Size(304, 24);
            ((System.ComponentModel.ISupportInitialize)(this._pathTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dirLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit _pathTextBox;
        private SnSimpleButton _browseBtn;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _dirLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _browseLayoutControlItem;
    }
}
