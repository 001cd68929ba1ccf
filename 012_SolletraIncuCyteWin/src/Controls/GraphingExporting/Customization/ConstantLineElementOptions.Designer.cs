using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    partial class ConstantLineElementOptions
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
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
        protected override void InitializeComponent()
        {
            this._optionsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._generalAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._generalLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._constantLineColorPicker = new Solletra.Win.Controls.SnColorPicker();
            this._constantLineVisibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._rootGeneralLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._constantLineVisibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._constantLineColorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._titleLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._titleFontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
            this._titleVisibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._rootTitleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._titleVisibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleFontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._textMemoEditLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._generalHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._titleHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
            this._optionsAccordionControl.SuspendLayout();
            this._generalAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).BeginInit();
            this._generalLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._constantLineVisibleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._constantLineVisibleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._constantLineColorLayoutControlItem)).BeginInit();
            this._titleAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).BeginInit();
            this._titleLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEditLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _optionsAccordionControl
            // 
            this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
            this._optionsAccordionControl.Controls.Add(this._titleAccordionContentContainer);
            this._optionsAccordionControl.Cursor = System.Windows.Forms.Cursors.Default;
            this._optionsAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._optionsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalHeaderAccordionControlElement,
            this._titleHeaderAccordionControlElement});
            this._optionsAccordionControl.Location = new System.Drawing.Point(0, 0);
            this._optionsAccordionControl.Name = "_optionsAccordionControl";
            this._optionsAccordionControl.Size = new System.Drawing.Size(291, 511);
            this._optionsAccordionControl.TabIndex = 0;
            this._optionsAccordionControl.Text = "_accordionControl";
            // 
            // _generalAccordionContentContainer
            // 
            this._generalAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
            this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
            this._generalAccordionContentContainer.Size = new System.Drawing.Size(274, 69);
            this._generalAccordionContentContainer.TabIndex = 1;
            // 
            // _generalLayoutControl
            // 
            this._generalLayoutControl.Controls.Add(this._constantLineColorPicker);
            this._generalLayoutControl.Controls.Add(this._constantLineVisibleCheckEdit);
            this._generalLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._generalLayoutControl.Name = "_generalLayoutControl";
            this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
            this._generalLayoutControl.Size = new System.Drawing.Size(274, 69);
            this._generalLayoutControl.TabIndex = 0;
            this._generalLayoutControl.Text = "snLayoutControl1";
            // 
            // _constantLineColorPicker
            // 
            this._constantLineColorPicker.BackColor = System.Drawing.Color.Transparent;
            this._constantLineColorPicker.Color = System.Drawing.Color.Empty;
            this._constantLineColorPicker.Location = new System.Drawing.Point(40, 35);
            this._constantLineColorPicker.Name = "_constantLineColorPicker";
            this._constantLineColorPicker.Size = new System.Drawing.Size(24, 20);
            this._constantLineColorPicker.TabIndex = 6;
            // 
            // _constantLineVisibleCheckEdit
            // 
            this._constantLineVisibleCheckEdit.Location = new System.Drawing.Point(12, 12);
            this._constantLineVisibleCheckEdit.Name = "_constantLineVisibleCheckEdit";
            this._constantLineVisibleCheckEdit.Properties.Caption = "Visible";
            this._constantLineVisibleCheckEdit.Size = new System.Drawing.Size(250, 19);
            this._constantLineVisibleCheckEdit.StyleController = this._generalLayoutControl;
            this._constantLineVisibleCheckEdit.TabIndex = 4;
            // 
            // _rootGeneralLayoutControlGroup
            // 
            this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
            this._rootGeneralLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._constantLineVisibleLayoutControlItem,
            this._constantLineColorLayoutControlItem});
            this._rootGeneralLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootGeneralLayoutControlGroup.Name = "_rootGeneralLayoutControlGroup";
            this._rootGeneralLayoutControlGroup.Size = new System.Drawing.Size(274, 69);
            this._rootGeneralLayoutControlGroup.TextVisible = false;
            // 
            // _constantLineVisibleLayoutControlItem
            // 
            this._constantLineVisibleLayoutControlItem.Control = this._constantLineVisibleCheckEdit;
            this._constantLineVisibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._constantLineVisibleLayoutControlItem.Name = "_constantLineVisibleLayoutControlItem";
            this._constantLineVisibleLayoutControlItem.Size = new System.Drawing.Size(254, 23);
            this._constantLineVisibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._constantLineVisibleLayoutControlItem.TextVisible = false;
            // 
            // _constantLineColorLayoutControlItem
            // 
            this._constantLineColorLayoutControlItem.Control = this._constantLineColorPicker;
            this._constantLineColorLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this._constantLineColorLayoutControlItem.MaxSize = new System.Drawing.Size(56, 24);
            this._constantLineColorLayoutControlItem.MinSize = new System.Drawing.Size(56, 24);
            this._constantLineColorLayoutControlItem.Name = "_constantLineColorLayoutControlItem";
            this._constantLineColorLayoutControlItem.Size = new System.Drawing.Size(254, 26);
            this._constantLineColorLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._constantLineColorLayoutControlItem.Text = "Color";
            this._constantLineColorLayoutControlItem.TextSize = new System.Drawing.Size(25, 13);
            // 
            // _titleAccordionContentContainer
            // 
            this._titleAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._titleAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._titleAccordionContentContainer.Controls.Add(this._titleLayoutControl);
            this._titleAccordionContentContainer.Name = "_titleAccordionContentContainer";
            this._titleAccordionContentContainer.Size = new System.Drawing.Size(274, 329);
            this._titleAccordionContentContainer.TabIndex = 2;
            // 
            // _titleLayoutControl
            // 
            this._titleLayoutControl.Controls.Add(this._textMemoEdit);
            this._titleLayoutControl.Controls.Add(this._titleFontOptions);
            this._titleLayoutControl.Controls.Add(this._titleVisibleCheckEdit);
            this._titleLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._titleLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._titleLayoutControl.Name = "_titleLayoutControl";
            this._titleLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(651, 174, 450, 400);
            this._titleLayoutControl.Root = this._rootTitleLayoutControlGroup;
            this._titleLayoutControl.Size = new System.Drawing.Size(274, 329);
            this._titleLayoutControl.TabIndex = 0;
            this._titleLayoutControl.Text = "snLayoutControl2";
            // 
            // _textMemoEdit
            // 
            this._textMemoEdit.Location = new System.Drawing.Point(12, 207);
            this._textMemoEdit.Name = "_textMemoEdit";
            this._textMemoEdit.Size = new System.Drawing.Size(250, 110);
            this._textMemoEdit.StyleController = this._titleLayoutControl;
            this._textMemoEdit.TabIndex = 7;
            // 
            // _titleFontOptions
            // 
            this._titleFontOptions.Location = new System.Drawing.Point(12, 66);
            this._titleFontOptions.Name = "_titleFontOptions";
            this._titleFontOptions.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._titleFontOptions.Size = new System.Drawing.Size(250, 118);
            this._titleFontOptions.TabIndex = 5;
            // 
            // _titleVisibleCheckEdit
            // 
            this._titleVisibleCheckEdit.Location = new System.Drawing.Point(12, 12);
            this._titleVisibleCheckEdit.Name = "_titleVisibleCheckEdit";
            this._titleVisibleCheckEdit.Properties.Caption = "Visible";
            this._titleVisibleCheckEdit.Size = new System.Drawing.Size(250, 19);
            this._titleVisibleCheckEdit.StyleController = this._titleLayoutControl;
            this._titleVisibleCheckEdit.TabIndex = 4;
            // 
            // _rootTitleLayoutControlGroup
            // 
            this._rootTitleLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F);
            this._rootTitleLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootTitleLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootTitleLayoutControlGroup.GroupBordersVisible = false;
            this._rootTitleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._titleVisibleLayoutControlItem,
            this._titleFontLayoutControlItem,
            this._textMemoEditLayoutControlItem});
            this._rootTitleLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootTitleLayoutControlGroup.Name = "Root";
            this._rootTitleLayoutControlGroup.Size = new System.Drawing.Size(274, 329);
            this._rootTitleLayoutControlGroup.TextVisible = false;
            // 
            // _titleVisibleLayoutControlItem
            // 
            this._titleVisibleLayoutControlItem.Control = this._titleVisibleCheckEdit;
            this._titleVisibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._titleVisibleLayoutControlItem.Name = "_titleVisibleLayoutControlItem";
            this._titleVisibleLayoutControlItem.Size = new System.Drawing.Size(254, 35);
            this._titleVisibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
            this._titleVisibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._titleVisibleLayoutControlItem.TextVisible = false;
            // 
            // _titleFontLayoutControlItem
            // 
            this._titleFontLayoutControlItem.Control = this._titleFontOptions;
            this._titleFontLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._titleFontLayoutControlItem.MinSize = new System.Drawing.Size(50, 25);
            this._titleFontLayoutControlItem.Name = "_titleFontLayoutControlItem";
            this._titleFontLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._titleFontLayoutControlItem.Size = new System.Drawing.Size(254, 141);
            this._titleFontLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._titleFontLayoutControlItem.Text = "Font";
            this._titleFontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._titleFontLayoutControlItem.TextSize = new System.Drawing.Size(29, 16);
            // 
            // _textMemoEditLayoutControlItem
            // 
            this._textMemoEditLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._textMemoEditLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._textMemoEditLayoutControlItem.Control = this._textMemoEdit;
            this._textMemoEditLayoutControlItem.Location = new System.Drawing.Point(0, 176);
            this._textMemoEditLayoutControlItem.Name = "_textMemoEditLayoutControlItem";
            this._textMemoEditLayoutControlItem.Size = new System.Drawing.Size(254, 133);
            this._textMemoEditLayoutControlItem.Text = "Text";
            this._textMemoEditLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._textMemoEditLayoutControlItem.TextSize = new System.Drawing.Size(29, 16);
            // 
            // _generalHeaderAccordionControlElement
            // 
            this._generalHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalAccordionControlElement});
            this._generalHeaderAccordionControlElement.Expanded = true;
            this._generalHeaderAccordionControlElement.Name = "_generalHeaderAccordionControlElement";
            this._generalHeaderAccordionControlElement.Text = "General";
            // 
            // _generalAccordionControlElement
            // 
            this._generalAccordionControlElement.ContentContainer = this._generalAccordionContentContainer;
            this._generalAccordionControlElement.Expanded = true;
            this._generalAccordionControlElement.HeaderVisible = false;
            this._generalAccordionControlElement.Name = "_generalAccordionControlElement";
            this._generalAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._generalAccordionControlElement.Text = "Element3";
            // 
            // _titleHeaderAccordionControlElement
            // 
            this._titleHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement});
            this._titleHeaderAccordionControlElement.Expanded = true;
            this._titleHeaderAccordionControlElement.Name = "_titleHeaderAccordionControlElement";
            this._titleHeaderAccordionControlElement.Text = "Title";
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.ContentContainer = this._titleAccordionContentContainer;
            this._titleAccordionControlElement.Expanded = true;
            this._titleAccordionControlElement.HeaderVisible = false;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._titleAccordionControlElement.Text = "Element4";
            // 
            // ConstantLineElementOptions
            // 
            this.Controls.Add(this._optionsAccordionControl);
            this.Name = "ConstantLineElementOptions";
            this.Size = new System.Drawing.Size(291, 511);
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).EndInit();
            this._optionsAccordionControl.ResumeLayout(false);
            this._generalAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).EndInit();
            this._generalLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._constantLineVisibleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._constantLineVisibleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._constantLineColorLayoutControlItem)).EndInit();
            this._titleAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._titleLayoutControl)).EndInit();
            this._titleLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootTitleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleVisibleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleFontLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEditLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControl _optionsAccordionControl;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _generalAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _titleAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private SnLayoutControl _generalLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootGeneralLayoutControlGroup;
        private SnLayoutControl _titleLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootTitleLayoutControlGroup;
        private SnColorPicker _constantLineColorPicker;
        private SnCheckEdit _constantLineVisibleCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _constantLineVisibleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _constantLineColorLayoutControlItem;
        private SnCheckEdit _titleVisibleCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem _titleVisibleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _titleFontLayoutControlItem;
        private FontOptions _titleFontOptions;
        private DevExpress.XtraEditors.MemoEdit _textMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem _textMemoEditLayoutControlItem;
    }
}
