#pragma warning disable 1591
namespace Solletra.IncuCyte.Win.PlateMaps
{
    partial class CellTypeApplicator
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SpinEdit _passageBox;
        private Solletra.Win.Controls.SnSimpleButton _okButton;
        private DevExpress.XtraEditors.SpinEdit _seedingDensityBox;
        private DilutionApplicator _DilutionApplicator;
        private Solletra.Win.Controls.SnComboBoxEdit _units;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _applicatorLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem _passageLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _densityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _unitsLayoutControlItem;

        protected override void InitializeComponent()
        {
            this._passageBox = new DevExpress.XtraEditors.SpinEdit();
            this._okButton = new Solletra.Win.Controls.SnSimpleButton();
            this._seedingDensityBox = new DevExpress.XtraEditors.SpinEdit();
            this._units = new Solletra.Win.Controls.SnComboBoxEdit();
            this._DilutionApplicator = new Solletra.IncuCyte.Win.PlateMaps.DilutionApplicator();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._applicatorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._passageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._densityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._unitsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._passageBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._seedingDensityBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._units.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicatorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._densityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _passageBox
            // 
            this._passageBox.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._passageBox.Location = new System.Drawing.Point(60, 10);
            this._passageBox.MaximumSize = new System.Drawing.Size(50, 0);
            this._passageBox.Name = "_passageBox";
            this._passageBox.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this._passageBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._passageBox.Properties.Mask.EditMask = "G0";
            this._passageBox.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._passageBox.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this._passageBox.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._passageBox.Size = new System.Drawing.Size(50, 20);
            this._passageBox.TabIndex = 2;
            // 
            // _okButton
            // 
            this._okButton.AutoWidthInLayoutControl = true;
            this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._okButton.Location = new System.Drawing.Point(1004, 632);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(23, 22);
            this._okButton.TabIndex = 6;
            this._okButton.Text = "OK";
            // 
            // _seedingDensityBox
            // 
            this._seedingDensityBox.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._seedingDensityBox.Location = new System.Drawing.Point(204, 10);
            this._seedingDensityBox.MaximumSize = new System.Drawing.Size(100, 0);
            this._seedingDensityBox.Name = "_seedingDensityBox";
            this._seedingDensityBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._seedingDensityBox.Properties.Mask.EditMask = "N0";
            this._seedingDensityBox.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._seedingDensityBox.Properties.MaxValue = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this._seedingDensityBox.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._seedingDensityBox.Size = new System.Drawing.Size(100, 20);
            this._seedingDensityBox.TabIndex = 4;
            // 
            // _units
            // 
            this._units.Location = new System.Drawing.Point(308, 10);
            this._units.MaximumSize = new System.Drawing.Size(100, 0);
            this._units.Name = "_units";
            this._units.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._units.Properties.DropDownRows = 3;
            this._units.Properties.Items.AddRange(new object[] {
            "cells / well",
            "cells / ml",
            "cells / cm2"});
            this._units.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._units.Size = new System.Drawing.Size(100, 20);
            this._units.TabIndex = 14;
            // 
            // _DilutionApplicator
            // 
            this._DilutionApplicator.DilutableValue = 0D;
            this._DilutionApplicator.Location = new System.Drawing.Point(2, 44);
            this._DilutionApplicator.MinimumSize = new System.Drawing.Size(0, 575);
            this._DilutionApplicator.Name = "_DilutionApplicator";
            this._DilutionApplicator.Passage = null;
            this._DilutionApplicator.Size = new System.Drawing.Size(1030, 579);
            this._DilutionApplicator.TabIndex = 13;
            this._DilutionApplicator.UnitsText = null;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._units);
            this._layoutControl.Controls.Add(this._DilutionApplicator);
            this._layoutControl.Controls.Add(this._seedingDensityBox);
            this._layoutControl.Controls.Add(this._okButton);
            this._layoutControl.Controls.Add(this._passageBox);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2809, 622, 454, 350);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1034, 661);
            this._layoutControl.TabIndex = 15;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._applicatorLayoutControlItem,
            this._okLayoutControlItem,
            this.emptySpaceItem1,
            this._passageLayoutControlItem,
            this._densityLayoutControlItem,
            this._unitsLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AutoAlignMode;
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 8;
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1034, 661);
            this._rootLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _applicatorLayoutControlItem
            // 
            this._applicatorLayoutControlItem.Control = this._DilutionApplicator;
            this._applicatorLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this._applicatorLayoutControlItem.Name = "_applicatorLayoutControlItem";
            this._applicatorLayoutControlItem.Size = new System.Drawing.Size(1034, 593);
            this._applicatorLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._applicatorLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._applicatorLayoutControlItem.TextVisible = false;
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(1002, 617);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(32, 36);
            this._okLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 5, 5, 5);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 617);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1002, 36);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _passageLayoutControlItem
            // 
            this._passageLayoutControlItem.Control = this._passageBox;
            this._passageLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._passageLayoutControlItem.Name = "_passageLayoutControlItem";
            this._passageLayoutControlItem.Size = new System.Drawing.Size(117, 24);
            this._passageLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 5, 0, 0);
            this._passageLayoutControlItem.Text = "Passage";
            this._passageLayoutControlItem.TextSize = new System.Drawing.Size(40, 13);
            // 
            // _densityLayoutControlItem
            // 
            this._densityLayoutControlItem.Control = this._seedingDensityBox;
            this._densityLayoutControlItem.Location = new System.Drawing.Point(117, 0);
            this._densityLayoutControlItem.Name = "_densityLayoutControlItem";
            this._densityLayoutControlItem.Size = new System.Drawing.Size(189, 24);
            this._densityLayoutControlItem.Text = "Seeding Density";
            this._densityLayoutControlItem.TextSize = new System.Drawing.Size(77, 13);
            // 
            // _unitsLayoutControlItem
            // 
            this._unitsLayoutControlItem.Control = this._units;
            this._unitsLayoutControlItem.Location = new System.Drawing.Point(306, 0);
            this._unitsLayoutControlItem.Name = "_unitsLayoutControlItem";
            this._unitsLayoutControlItem.Size = new System.Drawing.Size(728, 24);
            this._unitsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._unitsLayoutControlItem.TextVisible = false;
            // 
            // CellTypeApplicator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1034, 661);
            this.Controls.Add(this._layoutControl);
            this.MinimumSize = new System.Drawing.Size(480, 700);
            this.Name = "CellTypeApplicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Cells to Plate...";
            ((System.ComponentModel.ISupportInitialize)(this._passageBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._seedingDensityBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._units.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._applicatorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._densityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._unitsLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 1591
