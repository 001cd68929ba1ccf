namespace Solletra.IncuCyte.Win.PlateMaps
{
    partial class AddCustomUnitForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._customUnitTextBox = new DevExpress.XtraEditors.TextEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._customUnitLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this._customUnitTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._customUnitLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // _okButton
            // 
            this._okButton.AutoWidthInLayoutControl = true;
            this._okButton.Location = new System.Drawing.Point(249, 46);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(23, 22);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "OK";
            // 
            // _customUnitTextBox
            // 
            this._customUnitTextBox.Location = new System.Drawing.Point(102, 12);
            this._customUnitTextBox.Name = "_customUnitTextBox";
            this._customUnitTextBox.Size = new System.Drawing.Size(170, 20);
            this._customUnitTextBox.TabIndex = 3;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._customUnitTextBox);
            this._layoutControl.Controls.Add(this._okButton);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(284, 87);
            this._layoutControl.TabIndex = 4;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._customUnitLayoutControlItem,
            this._okLayoutControlItem,
            this.emptySpaceItem1});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(284, 87);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _customUnitLayoutControlItem
            // 
            this._customUnitLayoutControlItem.Control = this._customUnitTextBox;
            this._customUnitLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._customUnitLayoutControlItem.Name = "_customUnitLayoutControlItem";
            this._customUnitLayoutControlItem.Size = new System.Drawing.Size(264, 24);
            this._customUnitLayoutControlItem.Text = "Enter Custom Unit";
            this._customUnitLayoutControlItem.TextSize = new System.Drawing.Size(87, 13);
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(237, 24);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(27, 43);
            this._okLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(237, 43);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AddCustomUnitForm
            // 
            this.AcceptButton = this._okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 87);
            this.Controls.Add(this._layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCustomUnitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Custom Unit...";
            ((System.ComponentModel.ISupportInitialize)(this._customUnitTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._customUnitLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Solletra.Win.Controls.SnSimpleButton _okButton;
        private DevExpress.XtraEditors.TextEdit _customUnitTextBox;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _customUnitLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
