namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    partial class TitleElementOptions
    {
        /// <summary> 
        /// Required designer variable.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._generalLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._fontOptions = new Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization.FontOptions();
            this._visibleCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._rootGeneralLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._visibleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._fontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._textLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._optionsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._generalAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._generalHeaderAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._generalAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).BeginInit();
            this._generalLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._visibleCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._visibleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._textLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).BeginInit();
            this._optionsAccordionControl.SuspendLayout();
            this._generalAccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _generalLayoutControl
            // 
            this._generalLayoutControl.Controls.Add(this._textMemoEdit);
            this._generalLayoutControl.Controls.Add(this._fontOptions);
            this._generalLayoutControl.Controls.Add(this._visibleCheckEdit);
            this._generalLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generalLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._generalLayoutControl.Name = "_generalLayoutControl";
            this._generalLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2397, 46, 250, 350);
            this._generalLayoutControl.Root = this._rootGeneralLayoutControlGroup;
            this._generalLayoutControl.Size = new System.Drawing.Size(414, 213);
            this._generalLayoutControl.TabIndex = 0;
            this._generalLayoutControl.Text = "snLayoutControl1";
            // 
            // _textMemoEdit
            // 
            this._textMemoEdit.Location = new System.Drawing.Point(12, 217);
            this._textMemoEdit.Name = "_textMemoEdit";
            this._textMemoEdit.Size = new System.Drawing.Size(373, 87);
            this._textMemoEdit.StyleController = this._generalLayoutControl;
            this._textMemoEdit.TabIndex = 6;
            // 
            // _fontOptions
            // 
            this._fontOptions.Location = new System.Drawing.Point(12, 67);
            this._fontOptions.Name = "_fontOptions";
            this._fontOptions.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._fontOptions.Size = new System.Drawing.Size(373, 117);
            this._fontOptions.TabIndex = 5;
            // 
            // _visibleCheckEdit
            // 
            this._visibleCheckEdit.Location = new System.Drawing.Point(12, 12);
            this._visibleCheckEdit.Name = "_visibleCheckEdit";
            this._visibleCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._visibleCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._visibleCheckEdit.Properties.Caption = "Visible";
            this._visibleCheckEdit.Size = new System.Drawing.Size(373, 20);
            this._visibleCheckEdit.StyleController = this._generalLayoutControl;
            this._visibleCheckEdit.TabIndex = 4;
            // 
            // _rootGeneralLayoutControlGroup
            // 
            this._rootGeneralLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F);
            this._rootGeneralLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootGeneralLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootGeneralLayoutControlGroup.GroupBordersVisible = false;
            this._rootGeneralLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._visibleLayoutControlItem,
            this._fontLayoutControlItem,
            this._textLayoutControlItem,
            this.emptySpaceItem1});
            this._rootGeneralLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootGeneralLayoutControlGroup.Name = "_rootGeneralLayoutControlGroup";
            this._rootGeneralLayoutControlGroup.Size = new System.Drawing.Size(397, 326);
            this._rootGeneralLayoutControlGroup.TextVisible = false;
            // 
            // _visibleLayoutControlItem
            // 
            this._visibleLayoutControlItem.Control = this._visibleCheckEdit;
            this._visibleLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._visibleLayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this._visibleLayoutControlItem.MinSize = new System.Drawing.Size(1, 36);
            this._visibleLayoutControlItem.Name = "_visibleLayoutControlItem";
            this._visibleLayoutControlItem.Size = new System.Drawing.Size(377, 36);
            this._visibleLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._visibleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
            this._visibleLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._visibleLayoutControlItem.TextVisible = false;
            // 
            // _fontLayoutControlItem
            // 
            this._fontLayoutControlItem.Control = this._fontOptions;
            this._fontLayoutControlItem.Location = new System.Drawing.Point(0, 36);
            this._fontLayoutControlItem.MaxSize = new System.Drawing.Size(0, 140);
            this._fontLayoutControlItem.MinSize = new System.Drawing.Size(1, 140);
            this._fontLayoutControlItem.Name = "_fontLayoutControlItem";
            this._fontLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._fontLayoutControlItem.Size = new System.Drawing.Size(377, 140);
            this._fontLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._fontLayoutControlItem.Text = "Font";
            this._fontLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._fontLayoutControlItem.TextSize = new System.Drawing.Size(26, 16);
            // 
            // _textLayoutControlItem
            // 
            this._textLayoutControlItem.Control = this._textMemoEdit;
            this._textLayoutControlItem.Location = new System.Drawing.Point(0, 176);
            this._textLayoutControlItem.MaxSize = new System.Drawing.Size(0, 120);
            this._textLayoutControlItem.MinSize = new System.Drawing.Size(1, 120);
            this._textLayoutControlItem.Name = "_textLayoutControlItem";
            this._textLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._textLayoutControlItem.Size = new System.Drawing.Size(377, 120);
            this._textLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._textLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this._textLayoutControlItem.Text = "Text";
            this._textLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._textLayoutControlItem.TextSize = new System.Drawing.Size(26, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 296);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(377, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _optionsAccordionControl
            // 
            this._optionsAccordionControl.Controls.Add(this._generalAccordionContentContainer);
            this._optionsAccordionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._optionsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalHeaderAccordionControlElement});
            this._optionsAccordionControl.Location = new System.Drawing.Point(0, 0);
            this._optionsAccordionControl.Name = "_optionsAccordionControl";
            this._optionsAccordionControl.Size = new System.Drawing.Size(431, 270);
            this._optionsAccordionControl.TabIndex = 1;
            this._optionsAccordionControl.Text = "accordionControl1";
            // 
            // _generalAccordionContentContainer
            // 
            this._generalAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._generalAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._generalAccordionContentContainer.Controls.Add(this._generalLayoutControl);
            this._generalAccordionContentContainer.Name = "_generalAccordionContentContainer";
            this._generalAccordionContentContainer.Size = new System.Drawing.Size(414, 213);
            this._generalAccordionContentContainer.TabIndex = 1;
            // 
            // _generalHeaderAccordionControlElement
            // 
            this._generalHeaderAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._generalAccordionControlElement});
            this._generalHeaderAccordionControlElement.Expanded = true;
            this._generalHeaderAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.HeaderControl),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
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
            this._generalAccordionControlElement.Text = "Element2";
            // 
            // TitleElementOptions
            // 
            this.Controls.Add(this._optionsAccordionControl);
            this.Name = "TitleElementOptions";
            this.Size = new System.Drawing.Size(431, 270);
            ((System.ComponentModel.ISupportInitialize)(this._generalLayoutControl)).EndInit();
            this._generalLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._textMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._visibleCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootGeneralLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._visibleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._textLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._optionsAccordionControl)).EndInit();
            this._optionsAccordionControl.ResumeLayout(false);
            this._generalAccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Solletra.Win.Controls.SnLayoutControl _generalLayoutControl;
        private DevExpress.XtraEditors.MemoEdit _textMemoEdit;
        private FontOptions _fontOptions;
        private Solletra.Win.Controls.SnCheckEdit _visibleCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup _rootGeneralLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _visibleLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _fontLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _textLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraBars.Navigation.AccordionControl _optionsAccordionControl;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _generalAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalHeaderAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _generalAccordionControlElement;

    }
}
