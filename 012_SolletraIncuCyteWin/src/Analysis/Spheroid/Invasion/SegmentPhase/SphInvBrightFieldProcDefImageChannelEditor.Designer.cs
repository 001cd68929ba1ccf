namespace Solletra.IncuCyte.Win.Analysis.Spheroid.Invasion.SegmentPhase
{
    partial class SphInvBrightFieldProcDefImageChannelEditor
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

        #region Component Designer generated code

        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._color1Panel = new DevExpress.XtraEditors.PanelControl();
            this._coreColor1MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._coreColor1IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._coreColor1IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._coreColor1MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._color2Panel = new DevExpress.XtraEditors.PanelControl();
            this._coreColor2MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._coreColor2IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._coreColor2MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._coreColor2IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._invadingCellsBrightfieldParamsEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.BrightFieldParamsEditor();
            this._coreEccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._coreArea = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._eccentricityFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._areaFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._segmentationAccordion = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._segmentaionAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._wholeSpheroidBrightfieldParamsEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.BrightFieldParamsEditor();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._cellsAccordion = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._coreAccordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._coreFiltersLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._color3Panel = new DevExpress.XtraEditors.PanelControl();
            this._coreColor3IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._coreColor3MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._coreColor3IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._coreColor3MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this._wholeObjectRootGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._flowGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this._coreColor1LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._coreColor2LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._coreColor3LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._invadingAccordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._invadingCellsFiltersLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this._invadingColor3IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._invadingColor3MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._invadingColor3IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._invadingColor3MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this._invadingColor2MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._invadingColor2IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._invadingColor2MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._invadingColor2IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this._invadingCellsEccentricity = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this._invadingCellsArea = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this._invadingColor1MeanLabel = new DevExpress.XtraEditors.LabelControl();
            this._invadingColor1IntensityLabel = new DevExpress.XtraEditors.LabelControl();
            this._invadingColor1IntensityMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._invadingColor1MeanMinMax = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this._invadingColor1LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._invadingColor2LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._invadingColor3LayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._coreAccordionControlElement2 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._invadingAccordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this._cleanupLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).BeginInit();
            this._color1Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).BeginInit();
            this._color2Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._segmentationAccordion)).BeginInit();
            this._segmentationAccordion.SuspendLayout();
            this._segmentaionAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellsAccordion)).BeginInit();
            this._cellsAccordion.SuspendLayout();
            this._coreAccordionContentContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._coreFiltersLayoutControl)).BeginInit();
            this._coreFiltersLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).BeginInit();
            this._color3Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._wholeObjectRootGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flowGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor1LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor2LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor3LayoutItem)).BeginInit();
            this._invadingAccordionContentContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._invadingCellsFiltersLayoutControl)).BeginInit();
            this._invadingCellsFiltersLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor1LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor2LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor3LayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // _color1Panel
            // 
            this._color1Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color1Panel.Appearance.Options.UseBackColor = true;
            this._color1Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color1Panel.Controls.Add(this._coreColor1MeanLabel);
            this._color1Panel.Controls.Add(this._coreColor1IntensityLabel);
            this._color1Panel.Controls.Add(this._coreColor1IntensityMinMax);
            this._color1Panel.Controls.Add(this._coreColor1MeanMinMax);
            this._color1Panel.Location = new System.Drawing.Point(7, 116);
            this._color1Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._color1Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1Panel.MinimumSize = new System.Drawing.Size(276, 99);
            this._color1Panel.Name = "_color1Panel";
            this._color1Panel.Size = new System.Drawing.Size(276, 99);
            this._color1Panel.TabIndex = 1;
            // 
            // _coreColor1MeanLabel
            // 
            this._coreColor1MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor1MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor1MeanLabel.Appearance.Options.UseFont = true;
            this._coreColor1MeanLabel.Appearance.Options.UseForeColor = true;
            this._coreColor1MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._coreColor1MeanLabel.Name = "_coreColor1MeanLabel";
            this._coreColor1MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor1MeanLabel.TabIndex = 11;
            this._coreColor1MeanLabel.Text = "[set by code]";
            // 
            // _coreColor1IntensityLabel
            // 
            this._coreColor1IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor1IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor1IntensityLabel.Appearance.Options.UseFont = true;
            this._coreColor1IntensityLabel.Appearance.Options.UseForeColor = true;
            this._coreColor1IntensityLabel.Location = new System.Drawing.Point(14, 46);
            this._coreColor1IntensityLabel.Name = "_coreColor1IntensityLabel";
            this._coreColor1IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor1IntensityLabel.TabIndex = 9;
            this._coreColor1IntensityLabel.Text = "[set by code]";
            // 
            // _coreColor1IntensityMinMax
            // 
            this._coreColor1IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreColor1IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor1IntensityMinMax.Location = new System.Drawing.Point(5, 62);
            this._coreColor1IntensityMinMax.Name = "_coreColor1IntensityMinMax";
            this._coreColor1IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor1IntensityMinMax.TabIndex = 10;
            // 
            // _coreColor1MeanMinMax
            // 
            this._coreColor1MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreColor1MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor1MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor1MeanMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor1MeanMinMax.Appearance.Options.UseFont = true;
            this._coreColor1MeanMinMax.Appearance.Options.UseForeColor = true;
            this._coreColor1MeanMinMax.Location = new System.Drawing.Point(5, 16);
            this._coreColor1MeanMinMax.Name = "_coreColor1MeanMinMax";
            this._coreColor1MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor1MeanMinMax.TabIndex = 8;
            // 
            // _color2Panel
            // 
            this._color2Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color2Panel.Appearance.Options.UseBackColor = true;
            this._color2Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color2Panel.Controls.Add(this._coreColor2MeanLabel);
            this._color2Panel.Controls.Add(this._coreColor2IntensityLabel);
            this._color2Panel.Controls.Add(this._coreColor2MeanMinMax);
            this._color2Panel.Controls.Add(this._coreColor2IntensityMinMax);
            this._color2Panel.Location = new System.Drawing.Point(7, 225);
            this._color2Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._color2Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2Panel.MinimumSize = new System.Drawing.Size(276, 99);
            this._color2Panel.Name = "_color2Panel";
            this._color2Panel.Size = new System.Drawing.Size(276, 99);
            this._color2Panel.TabIndex = 0;
            // 
            // _coreColor2MeanLabel
            // 
            this._coreColor2MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor2MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor2MeanLabel.Appearance.Options.UseFont = true;
            this._coreColor2MeanLabel.Appearance.Options.UseForeColor = true;
            this._coreColor2MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._coreColor2MeanLabel.Name = "_coreColor2MeanLabel";
            this._coreColor2MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor2MeanLabel.TabIndex = 7;
            this._coreColor2MeanLabel.Text = "[set by code]";
            // 
            // _coreColor2IntensityLabel
            // 
            this._coreColor2IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor2IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor2IntensityLabel.Appearance.Options.UseFont = true;
            this._coreColor2IntensityLabel.Appearance.Options.UseForeColor = true;
            this._coreColor2IntensityLabel.Location = new System.Drawing.Point(14, 46);
            this._coreColor2IntensityLabel.Name = "_coreColor2IntensityLabel";
            this._coreColor2IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor2IntensityLabel.TabIndex = 5;
            this._coreColor2IntensityLabel.Text = "[set by code]";
            // 
            // _coreColor2MeanMinMax
            // 
            this._coreColor2MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreColor2MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreColor2MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor2MeanMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor2MeanMinMax.Appearance.Options.UseFont = true;
            this._coreColor2MeanMinMax.Appearance.Options.UseForeColor = true;
            this._coreColor2MeanMinMax.Location = new System.Drawing.Point(5, 16);
            this._coreColor2MeanMinMax.Name = "_coreColor2MeanMinMax";
            this._coreColor2MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor2MeanMinMax.TabIndex = 4;
            // 
            // _coreColor2IntensityMinMax
            // 
            this._coreColor2IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreColor2IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor2IntensityMinMax.Location = new System.Drawing.Point(5, 62);
            this._coreColor2IntensityMinMax.Name = "_coreColor2IntensityMinMax";
            this._coreColor2IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor2IntensityMinMax.TabIndex = 6;
            // 
            // _invadingCellsBrightfieldParamsEditor
            // 
            this._invadingCellsBrightfieldParamsEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._invadingCellsBrightfieldParamsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingCellsBrightfieldParamsEditor.Appearance.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this._invadingCellsBrightfieldParamsEditor.Appearance.Options.UseBackColor = true;
            this._invadingCellsBrightfieldParamsEditor.Appearance.Options.UseForeColor = true;
            this._invadingCellsBrightfieldParamsEditor.BackgroundLabelText = "Invasive Cells";
            this._invadingCellsBrightfieldParamsEditor.CellsLabelText = "Spheroid Body";
            this._invadingCellsBrightfieldParamsEditor.Location = new System.Drawing.Point(-3, 101);
            this._invadingCellsBrightfieldParamsEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._invadingCellsBrightfieldParamsEditor.LookAndFeel.UseDefaultLookAndFeel = false;
            this._invadingCellsBrightfieldParamsEditor.Margin = new System.Windows.Forms.Padding(0);
            this._invadingCellsBrightfieldParamsEditor.Name = "_invadingCellsBrightfieldParamsEditor";
            this._invadingCellsBrightfieldParamsEditor.SegmetationText = "Invading Cells";
            this._invadingCellsBrightfieldParamsEditor.Size = new System.Drawing.Size(301, 98);
            this._invadingCellsBrightfieldParamsEditor.TabIndex = 16;
            this._invadingCellsBrightfieldParamsEditor.ThreshAboveBkg = 0;
            // 
            // _coreEccentricity
            // 
            this._coreEccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreEccentricity.Appearance.Options.UseBackColor = true;
            this._coreEccentricity.Location = new System.Drawing.Point(6, 68);
            this._coreEccentricity.Name = "_coreEccentricity";
            this._coreEccentricity.Size = new System.Drawing.Size(275, 28);
            this._coreEccentricity.TabIndex = 3;
            // 
            // _coreArea
            // 
            this._coreArea.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._coreArea.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._coreArea.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreArea.Appearance.Options.UseBackColor = true;
            this._coreArea.Appearance.Options.UseFont = true;
            this._coreArea.Appearance.Options.UseForeColor = true;
            this._coreArea.Enabled = false;
            this._coreArea.Location = new System.Drawing.Point(6, 22);
            this._coreArea.Name = "_coreArea";
            this._coreArea.Size = new System.Drawing.Size(275, 28);
            this._coreArea.TabIndex = 1;
            // 
            // _eccentricityFilterLabel
            // 
            this._eccentricityFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._eccentricityFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._eccentricityFilterLabel.Appearance.Options.UseFont = true;
            this._eccentricityFilterLabel.Appearance.Options.UseForeColor = true;
            this._eccentricityFilterLabel.Location = new System.Drawing.Point(17, 52);
            this._eccentricityFilterLabel.Name = "_eccentricityFilterLabel";
            this._eccentricityFilterLabel.Size = new System.Drawing.Size(73, 16);
            this._eccentricityFilterLabel.TabIndex = 2;
            this._eccentricityFilterLabel.Text = "Eccentricity:";
            // 
            // _areaFilterLabel
            // 
            this._areaFilterLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaFilterLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._areaFilterLabel.Appearance.Options.UseFont = true;
            this._areaFilterLabel.Appearance.Options.UseForeColor = true;
            this._areaFilterLabel.Location = new System.Drawing.Point(17, 5);
            this._areaFilterLabel.Name = "_areaFilterLabel";
            this._areaFilterLabel.Size = new System.Drawing.Size(65, 16);
            this._areaFilterLabel.TabIndex = 0;
            this._areaFilterLabel.Text = "Area (µm²):";
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._segmentationAccordion);
            this._layoutControl.Controls.Add(this.groupControl1);
            this._layoutControl.Controls.Add(this._cellsAccordion);
            this._layoutControl.Controls.Add(this.panelControl3);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(373, 152, 562, 500);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.OptionsView.UseSkinIndents = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(308, 850);
            this._layoutControl.TabIndex = 20;
            this._layoutControl.Text = "_layoutControl";
            // 
            // _segmentationAccordion
            // 
            this._segmentationAccordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._segmentationAccordion.Appearance.AccordionControl.Options.UseBackColor = true;
            this._segmentationAccordion.Controls.Add(this._segmentaionAccordionContentContainer);
            this._segmentationAccordion.Cursor = System.Windows.Forms.Cursors.Default;
            this._segmentationAccordion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this._segmentationAccordion.GroupHeight = 50;
            this._segmentationAccordion.Location = new System.Drawing.Point(5, 5);
            this._segmentationAccordion.Name = "_segmentationAccordion";
            this._segmentationAccordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this._segmentationAccordion.Size = new System.Drawing.Size(298, 243);
            this._segmentationAccordion.TabIndex = 22;
            this._segmentationAccordion.Text = "accordionControl1";
            // 
            // _segmentaionAccordionContentContainer
            // 
            this._segmentaionAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._segmentaionAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._segmentaionAccordionContentContainer.Controls.Add(this._invadingCellsBrightfieldParamsEditor);
            this._segmentaionAccordionContentContainer.Controls.Add(this._wholeSpheroidBrightfieldParamsEditor);
            this._segmentaionAccordionContentContainer.Name = "_segmentaionAccordionContentContainer";
            this._segmentaionAccordionContentContainer.Size = new System.Drawing.Size(298, 214);
            this._segmentaionAccordionContentContainer.TabIndex = 1;
            // 
            // _wholeSpheroidBrightfieldParamsEditor
            // 
            this._wholeSpheroidBrightfieldParamsEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.ForeColor = System.Drawing.Color.White;
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.Options.UseBackColor = true;
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.Options.UseFont = true;
            this._wholeSpheroidBrightfieldParamsEditor.Appearance.Options.UseForeColor = true;
            this._wholeSpheroidBrightfieldParamsEditor.BackgroundLabelText = "Background";
            this._wholeSpheroidBrightfieldParamsEditor.CellsLabelText = "Cells";
            this._wholeSpheroidBrightfieldParamsEditor.Location = new System.Drawing.Point(-3, 3);
            this._wholeSpheroidBrightfieldParamsEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._wholeSpheroidBrightfieldParamsEditor.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeSpheroidBrightfieldParamsEditor.Margin = new System.Windows.Forms.Padding(0);
            this._wholeSpheroidBrightfieldParamsEditor.Name = "_wholeSpheroidBrightfieldParamsEditor";
            this._wholeSpheroidBrightfieldParamsEditor.SegmetationText = "Whole Spheroid";
            this._wholeSpheroidBrightfieldParamsEditor.Size = new System.Drawing.Size(301, 98);
            this._wholeSpheroidBrightfieldParamsEditor.TabIndex = 21;
            this._wholeSpheroidBrightfieldParamsEditor.ThreshAboveBkg = 0;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Appearance.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControlElement1.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.accordionControlElement1.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            this.accordionControlElement1.Appearance.Disabled.Options.UseBackColor = true;
            this.accordionControlElement1.Appearance.Disabled.Options.UseFont = true;
            this.accordionControlElement1.Appearance.Disabled.Options.UseForeColor = true;
            this.accordionControlElement1.Appearance.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControlElement1.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.accordionControlElement1.Appearance.Hovered.ForeColor = System.Drawing.Color.White;
            this.accordionControlElement1.Appearance.Hovered.Options.UseBackColor = true;
            this.accordionControlElement1.Appearance.Hovered.Options.UseFont = true;
            this.accordionControlElement1.Appearance.Hovered.Options.UseForeColor = true;
            this.accordionControlElement1.Appearance.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControlElement1.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.accordionControlElement1.Appearance.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControlElement1.Appearance.Normal.Options.UseBackColor = true;
            this.accordionControlElement1.Appearance.Normal.Options.UseFont = true;
            this.accordionControlElement1.Appearance.Normal.Options.UseForeColor = true;
            this.accordionControlElement1.Appearance.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControlElement1.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.accordionControlElement1.Appearance.Pressed.ForeColor = System.Drawing.Color.White;
            this.accordionControlElement1.Appearance.Pressed.Options.UseBackColor = true;
            this.accordionControlElement1.Appearance.Pressed.Options.UseFont = true;
            this.accordionControlElement1.Appearance.Pressed.Options.UseForeColor = true;
            this.accordionControlElement1.ContentContainer = this._segmentaionAccordionContentContainer;
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement1.Text = "Segmentation";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.groupControl1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.groupControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.Appearance.Options.UseBorderColor = true;
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.Appearance.Options.UseForeColor = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this.groupControl1.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseForeColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl1.Controls.Add(this._holeFill);
            this.groupControl1.Controls.Add(this._holeFillLabel);
            this.groupControl1.Controls.Add(this._adjustSize);
            this.groupControl1.Controls.Add(this._adjustSizeLabel);
            this.groupControl1.Controls.Add(this._cleanUpInfoBalloon);
            this.groupControl1.Location = new System.Drawing.Point(1, 254);
            this.groupControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.MinimumSize = new System.Drawing.Size(283, 75);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.groupControl1.Size = new System.Drawing.Size(306, 98);
            this.groupControl1.TabIndex = 24;
            this.groupControl1.Text = "Cleanup";
            this.groupControl1.UseDisabledStatePainter = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(151, 21);
            this._holeFill.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._holeFill.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._holeFill.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._holeFill.Name = "_holeFill";
            this._holeFill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._holeFill.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._holeFill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._holeFill.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._holeFill.Properties.Appearance.Options.UseBackColor = true;
            this._holeFill.Properties.Appearance.Options.UseFont = true;
            this._holeFill.Properties.Appearance.Options.UseForeColor = true;
            this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this._holeFill.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._holeFill.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._holeFill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._holeFill.Properties.Mask.ShowPlaceHolders = false;
            this._holeFill.Properties.Name = "Properties";
            this._holeFill.Properties.NullValuePromptShowForEmptyValue = true;
            this._holeFill.Properties.ValidateOnEnterKey = true;
            this._holeFill.Size = new System.Drawing.Size(77, 24);
            this._holeFill.TabIndex = 19;
            this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _holeFillLabel
            // 
            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Appearance.Options.UseFont = true;
            this._holeFillLabel.Appearance.Options.UseForeColor = true;
            this._holeFillLabel.Location = new System.Drawing.Point(28, 25);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 18;
            this._holeFillLabel.Text = "Hole Fill (µm²)";
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(151, 48);
            this._adjustSize.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._adjustSize.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
            this._adjustSize.Name = "_adjustSize";
            this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
            this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
            this._adjustSize.Properties.Appearance.Options.UseFont = true;
            this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
            this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
            this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._adjustSize.Properties.AutoHeight = false;
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 22);
            this._adjustSize.TabIndex = 21;
            this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _adjustSizeLabel
            // 
            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Appearance.Options.UseFont = true;
            this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
            this._adjustSizeLabel.Location = new System.Drawing.Point(28, 52);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 104, 104);
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(243, 51);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 22;
            this._cleanUpInfoBalloon.Visible = false;
            // 
            // _cellsAccordion
            // 
            this._cellsAccordion.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._cellsAccordion.Appearance.AccordionControl.Options.UseBackColor = true;
            this._cellsAccordion.Controls.Add(this._coreAccordionContentContainer1);
            this._cellsAccordion.Controls.Add(this._invadingAccordionContentContainer2);
            this._cellsAccordion.Cursor = System.Windows.Forms.Cursors.Default;
            this._cellsAccordion.DistanceBetweenRootGroups = 0;
            this._cellsAccordion.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._coreAccordionControlElement2,
            this._invadingAccordionControlElement3});
            this._cellsAccordion.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
            this._cellsAccordion.GroupHeight = 50;
            this._cellsAccordion.Location = new System.Drawing.Point(5, 358);
            this._cellsAccordion.Name = "_cellsAccordion";
            this._cellsAccordion.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this._cellsAccordion.Size = new System.Drawing.Size(298, 487);
            this._cellsAccordion.TabIndex = 26;
            this._cellsAccordion.Text = "accordionControl1";
            // 
            // _coreAccordionContentContainer1
            // 
            this._coreAccordionContentContainer1.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._coreAccordionContentContainer1.Appearance.Options.UseBackColor = true;
            this._coreAccordionContentContainer1.Controls.Add(this._coreFiltersLayoutControl);
            this._coreAccordionContentContainer1.Name = "_coreAccordionContentContainer1";
            this._coreAccordionContentContainer1.Size = new System.Drawing.Size(298, 449);
            this._coreAccordionContentContainer1.TabIndex = 1;
            // 
            // _coreFiltersLayoutControl
            // 
            this._coreFiltersLayoutControl.Controls.Add(this._color3Panel);
            this._coreFiltersLayoutControl.Controls.Add(this._color2Panel);
            this._coreFiltersLayoutControl.Controls.Add(this._color1Panel);
            this._coreFiltersLayoutControl.Controls.Add(this.panelControl1);
            this._coreFiltersLayoutControl.Location = new System.Drawing.Point(3, 0);
            this._coreFiltersLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._coreFiltersLayoutControl.LookAndFeel.UseWindowsXPTheme = true;
            this._coreFiltersLayoutControl.Name = "_coreFiltersLayoutControl";
            this._coreFiltersLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(996, 288, 450, 400);
            this._coreFiltersLayoutControl.Root = this._wholeObjectRootGroup;
            this._coreFiltersLayoutControl.Size = new System.Drawing.Size(292, 444);
            this._coreFiltersLayoutControl.TabIndex = 22;
            this._coreFiltersLayoutControl.Text = "layoutControl1";
            // 
            // _color3Panel
            // 
            this._color3Panel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color3Panel.Appearance.Options.UseBackColor = true;
            this._color3Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._color3Panel.Controls.Add(this._coreColor3IntensityMinMax);
            this._color3Panel.Controls.Add(this._coreColor3MeanMinMax);
            this._color3Panel.Controls.Add(this._coreColor3IntensityLabel);
            this._color3Panel.Controls.Add(this._coreColor3MeanLabel);
            this._color3Panel.Location = new System.Drawing.Point(7, 334);
            this._color3Panel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._color3Panel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color3Panel.MinimumSize = new System.Drawing.Size(276, 99);
            this._color3Panel.Name = "_color3Panel";
            this._color3Panel.Size = new System.Drawing.Size(276, 99);
            this._color3Panel.TabIndex = 22;
            // 
            // _coreColor3IntensityMinMax
            // 
            this._coreColor3IntensityMinMax.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._coreColor3IntensityMinMax.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreColor3IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor3IntensityMinMax.Appearance.Options.UseFont = true;
            this._coreColor3IntensityMinMax.Location = new System.Drawing.Point(5, 67);
            this._coreColor3IntensityMinMax.Name = "_coreColor3IntensityMinMax";
            this._coreColor3IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor3IntensityMinMax.TabIndex = 3;
            // 
            // _coreColor3MeanMinMax
            // 
            this._coreColor3MeanMinMax.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._coreColor3MeanMinMax.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreColor3MeanMinMax.Appearance.Options.UseBackColor = true;
            this._coreColor3MeanMinMax.Appearance.Options.UseFont = true;
            this._coreColor3MeanMinMax.Location = new System.Drawing.Point(5, 18);
            this._coreColor3MeanMinMax.Name = "_coreColor3MeanMinMax";
            this._coreColor3MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._coreColor3MeanMinMax.TabIndex = 2;
            // 
            // _coreColor3IntensityLabel
            // 
            this._coreColor3IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreColor3IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor3IntensityLabel.Appearance.Options.UseFont = true;
            this._coreColor3IntensityLabel.Appearance.Options.UseForeColor = true;
            this._coreColor3IntensityLabel.Location = new System.Drawing.Point(14, 49);
            this._coreColor3IntensityLabel.Name = "_coreColor3IntensityLabel";
            this._coreColor3IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor3IntensityLabel.TabIndex = 1;
            this._coreColor3IntensityLabel.Text = "[set by code]";
            // 
            // _coreColor3MeanLabel
            // 
            this._coreColor3MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreColor3MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._coreColor3MeanLabel.Appearance.Options.UseFont = true;
            this._coreColor3MeanLabel.Appearance.Options.UseForeColor = true;
            this._coreColor3MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._coreColor3MeanLabel.Name = "_coreColor3MeanLabel";
            this._coreColor3MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._coreColor3MeanLabel.TabIndex = 0;
            this._coreColor3MeanLabel.Text = "[set by code]";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this._coreEccentricity);
            this.panelControl1.Controls.Add(this._areaFilterLabel);
            this.panelControl1.Controls.Add(this._eccentricityFilterLabel);
            this.panelControl1.Controls.Add(this._coreArea);
            this.panelControl1.Location = new System.Drawing.Point(7, 7);
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl1.MinimumSize = new System.Drawing.Size(276, 99);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(276, 99);
            this.panelControl1.TabIndex = 21;
            // 
            // _wholeObjectRootGroup
            // 
            this._wholeObjectRootGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._wholeObjectRootGroup.GroupBordersVisible = false;
            this._wholeObjectRootGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._flowGroup});
            this._wholeObjectRootGroup.Name = "Root";
            this._wholeObjectRootGroup.Size = new System.Drawing.Size(292, 444);
            this._wholeObjectRootGroup.Text = "Core Filters";
            // 
            // _flowGroup
            // 
            this._flowGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._flowGroup.AppearanceGroup.ForeColor = System.Drawing.Color.White;
            this._flowGroup.AppearanceGroup.Options.UseFont = true;
            this._flowGroup.AppearanceGroup.Options.UseForeColor = true;
            this._flowGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._flowGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this._flowGroup.AppearanceItemCaption.Options.UseFont = true;
            this._flowGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._flowGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._flowGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this._flowGroup.GroupBordersVisible = false;
            this._flowGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this._coreColor1LayoutItem,
            this._coreColor2LayoutItem,
            this._coreColor3LayoutItem});
            this._flowGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;
            this._flowGroup.Location = new System.Drawing.Point(0, 0);
            this._flowGroup.Name = "_flowGroup";
            this._flowGroup.OptionsItemText.TextToControlDistance = 5;
            this._flowGroup.Size = new System.Drawing.Size(292, 444);
            this._flowGroup.Text = "Core Filters";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(286, 109);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // _coreColor1LayoutItem
            // 
            this._coreColor1LayoutItem.Control = this._color1Panel;
            this._coreColor1LayoutItem.Location = new System.Drawing.Point(0, 109);
            this._coreColor1LayoutItem.Name = "_coreColor1LayoutItem";
            this._coreColor1LayoutItem.Size = new System.Drawing.Size(286, 109);
            this._coreColor1LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._coreColor1LayoutItem.TextVisible = false;
            // 
            // _coreColor2LayoutItem
            // 
            this._coreColor2LayoutItem.Control = this._color2Panel;
            this._coreColor2LayoutItem.Location = new System.Drawing.Point(0, 218);
            this._coreColor2LayoutItem.Name = "_coreColor2LayoutItem";
            this._coreColor2LayoutItem.Size = new System.Drawing.Size(286, 109);
            this._coreColor2LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._coreColor2LayoutItem.TextVisible = false;
            // 
            // _coreColor3LayoutItem
            // 
            this._coreColor3LayoutItem.Control = this._color3Panel;
            this._coreColor3LayoutItem.Location = new System.Drawing.Point(0, 327);
            this._coreColor3LayoutItem.Name = "_coreColor3LayoutItem";
            this._coreColor3LayoutItem.Size = new System.Drawing.Size(286, 109);
            this._coreColor3LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._coreColor3LayoutItem.TextVisible = false;
            // 
            // _invadingAccordionContentContainer2
            // 
            this._invadingAccordionContentContainer2.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._invadingAccordionContentContainer2.Appearance.Options.UseBackColor = true;
            this._invadingAccordionContentContainer2.Controls.Add(this._invadingCellsFiltersLayoutControl);
            this._invadingAccordionContentContainer2.Name = "_invadingAccordionContentContainer2";
            this._invadingAccordionContentContainer2.Size = new System.Drawing.Size(298, 416);
            this._invadingAccordionContentContainer2.TabIndex = 2;
            // 
            // _invadingCellsFiltersLayoutControl
            // 
            this._invadingCellsFiltersLayoutControl.Controls.Add(this.panelControl2);
            this._invadingCellsFiltersLayoutControl.Controls.Add(this.panelControl9);
            this._invadingCellsFiltersLayoutControl.Controls.Add(this.panelControl4);
            this._invadingCellsFiltersLayoutControl.Controls.Add(this.panelControl8);
            this._invadingCellsFiltersLayoutControl.Location = new System.Drawing.Point(3, 0);
            this._invadingCellsFiltersLayoutControl.Name = "_invadingCellsFiltersLayoutControl";
            this._invadingCellsFiltersLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1235, 257, 450, 400);
            this._invadingCellsFiltersLayoutControl.Root = this.layoutControlGroup3;
            this._invadingCellsFiltersLayoutControl.Size = new System.Drawing.Size(290, 411);
            this._invadingCellsFiltersLayoutControl.TabIndex = 24;
            this._invadingCellsFiltersLayoutControl.Text = "layoutControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this._invadingColor3IntensityMinMax);
            this.panelControl2.Controls.Add(this._invadingColor3MeanMinMax);
            this.panelControl2.Controls.Add(this._invadingColor3IntensityLabel);
            this.panelControl2.Controls.Add(this._invadingColor3MeanLabel);
            this.panelControl2.Location = new System.Drawing.Point(2, 306);
            this.panelControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(282, 99);
            this.panelControl2.TabIndex = 23;
            // 
            // _invadingColor3IntensityMinMax
            // 
            this._invadingColor3IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor3IntensityMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingColor3IntensityMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor3IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor3IntensityMinMax.Appearance.Options.UseFont = true;
            this._invadingColor3IntensityMinMax.Appearance.Options.UseForeColor = true;
            this._invadingColor3IntensityMinMax.Location = new System.Drawing.Point(5, 69);
            this._invadingColor3IntensityMinMax.Name = "_invadingColor3IntensityMinMax";
            this._invadingColor3IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor3IntensityMinMax.TabIndex = 3;
            // 
            // _invadingColor3MeanMinMax
            // 
            this._invadingColor3MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor3MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingColor3MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor3MeanMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor3MeanMinMax.Appearance.Options.UseFont = true;
            this._invadingColor3MeanMinMax.Appearance.Options.UseForeColor = true;
            this._invadingColor3MeanMinMax.Location = new System.Drawing.Point(5, 19);
            this._invadingColor3MeanMinMax.Name = "_invadingColor3MeanMinMax";
            this._invadingColor3MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor3MeanMinMax.TabIndex = 2;
            // 
            // _invadingColor3IntensityLabel
            // 
            this._invadingColor3IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingColor3IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor3IntensityLabel.Appearance.Options.UseFont = true;
            this._invadingColor3IntensityLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor3IntensityLabel.Location = new System.Drawing.Point(14, 49);
            this._invadingColor3IntensityLabel.Name = "_invadingColor3IntensityLabel";
            this._invadingColor3IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor3IntensityLabel.TabIndex = 1;
            this._invadingColor3IntensityLabel.Text = "[set by code]";
            // 
            // _invadingColor3MeanLabel
            // 
            this._invadingColor3MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingColor3MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor3MeanLabel.Appearance.Options.UseFont = true;
            this._invadingColor3MeanLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor3MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._invadingColor3MeanLabel.Name = "_invadingColor3MeanLabel";
            this._invadingColor3MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor3MeanLabel.TabIndex = 0;
            this._invadingColor3MeanLabel.Text = "[set by code]";
            // 
            // panelControl9
            // 
            this.panelControl9.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl9.Appearance.Options.UseBackColor = true;
            this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl9.Controls.Add(this._invadingColor2MeanLabel);
            this.panelControl9.Controls.Add(this._invadingColor2IntensityLabel);
            this.panelControl9.Controls.Add(this._invadingColor2MeanMinMax);
            this.panelControl9.Controls.Add(this._invadingColor2IntensityMinMax);
            this.panelControl9.Location = new System.Drawing.Point(2, 203);
            this.panelControl9.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl9.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(282, 99);
            this.panelControl9.TabIndex = 0;
            // 
            // _invadingColor2MeanLabel
            // 
            this._invadingColor2MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor2MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor2MeanLabel.Appearance.Options.UseFont = true;
            this._invadingColor2MeanLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor2MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._invadingColor2MeanLabel.Name = "_invadingColor2MeanLabel";
            this._invadingColor2MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor2MeanLabel.TabIndex = 7;
            this._invadingColor2MeanLabel.Text = "[set by code]";
            // 
            // _invadingColor2IntensityLabel
            // 
            this._invadingColor2IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor2IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor2IntensityLabel.Appearance.Options.UseFont = true;
            this._invadingColor2IntensityLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor2IntensityLabel.Location = new System.Drawing.Point(14, 46);
            this._invadingColor2IntensityLabel.Name = "_invadingColor2IntensityLabel";
            this._invadingColor2IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor2IntensityLabel.TabIndex = 5;
            this._invadingColor2IntensityLabel.Text = "[set by code]";
            // 
            // _invadingColor2MeanMinMax
            // 
            this._invadingColor2MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor2MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor2MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor2MeanMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor2MeanMinMax.Appearance.Options.UseFont = true;
            this._invadingColor2MeanMinMax.Appearance.Options.UseForeColor = true;
            this._invadingColor2MeanMinMax.Location = new System.Drawing.Point(5, 16);
            this._invadingColor2MeanMinMax.Name = "_invadingColor2MeanMinMax";
            this._invadingColor2MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor2MeanMinMax.TabIndex = 4;
            // 
            // _invadingColor2IntensityMinMax
            // 
            this._invadingColor2IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor2IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor2IntensityMinMax.Location = new System.Drawing.Point(5, 62);
            this._invadingColor2IntensityMinMax.Name = "_invadingColor2IntensityMinMax";
            this._invadingColor2IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor2IntensityMinMax.TabIndex = 6;
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this._invadingCellsEccentricity);
            this.panelControl4.Controls.Add(this.labelControl3);
            this.panelControl4.Controls.Add(this.labelControl4);
            this.panelControl4.Controls.Add(this._invadingCellsArea);
            this.panelControl4.Location = new System.Drawing.Point(2, 2);
            this.panelControl4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl4.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(282, 97);
            this.panelControl4.TabIndex = 22;
            // 
            // _invadingCellsEccentricity
            // 
            this._invadingCellsEccentricity.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingCellsEccentricity.Appearance.Options.UseBackColor = true;
            this._invadingCellsEccentricity.Location = new System.Drawing.Point(6, 68);
            this._invadingCellsEccentricity.Name = "_invadingCellsEccentricity";
            this._invadingCellsEccentricity.Size = new System.Drawing.Size(275, 28);
            this._invadingCellsEccentricity.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(17, 5);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(65, 16);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Area (µm²):";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(17, 52);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(73, 16);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Eccentricity:";
            // 
            // _invadingCellsArea
            // 
            this._invadingCellsArea.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingCellsArea.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingCellsArea.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingCellsArea.Appearance.Options.UseBackColor = true;
            this._invadingCellsArea.Appearance.Options.UseFont = true;
            this._invadingCellsArea.Appearance.Options.UseForeColor = true;
            this._invadingCellsArea.Enabled = false;
            this._invadingCellsArea.Location = new System.Drawing.Point(6, 22);
            this._invadingCellsArea.Name = "_invadingCellsArea";
            this._invadingCellsArea.Size = new System.Drawing.Size(275, 28);
            this._invadingCellsArea.TabIndex = 1;
            // 
            // panelControl8
            // 
            this.panelControl8.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl8.Appearance.Options.UseBackColor = true;
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this._invadingColor1MeanLabel);
            this.panelControl8.Controls.Add(this._invadingColor1IntensityLabel);
            this.panelControl8.Controls.Add(this._invadingColor1IntensityMinMax);
            this.panelControl8.Controls.Add(this._invadingColor1MeanMinMax);
            this.panelControl8.Location = new System.Drawing.Point(2, 103);
            this.panelControl8.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl8.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(282, 96);
            this.panelControl8.TabIndex = 1;
            // 
            // _invadingColor1MeanLabel
            // 
            this._invadingColor1MeanLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor1MeanLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor1MeanLabel.Appearance.Options.UseFont = true;
            this._invadingColor1MeanLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor1MeanLabel.Location = new System.Drawing.Point(14, 0);
            this._invadingColor1MeanLabel.Name = "_invadingColor1MeanLabel";
            this._invadingColor1MeanLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor1MeanLabel.TabIndex = 11;
            this._invadingColor1MeanLabel.Text = "[set by code]";
            // 
            // _invadingColor1IntensityLabel
            // 
            this._invadingColor1IntensityLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor1IntensityLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor1IntensityLabel.Appearance.Options.UseFont = true;
            this._invadingColor1IntensityLabel.Appearance.Options.UseForeColor = true;
            this._invadingColor1IntensityLabel.Location = new System.Drawing.Point(14, 46);
            this._invadingColor1IntensityLabel.Name = "_invadingColor1IntensityLabel";
            this._invadingColor1IntensityLabel.Size = new System.Drawing.Size(76, 16);
            this._invadingColor1IntensityLabel.TabIndex = 9;
            this._invadingColor1IntensityLabel.Text = "[set by code]";
            // 
            // _invadingColor1IntensityMinMax
            // 
            this._invadingColor1IntensityMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor1IntensityMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor1IntensityMinMax.Location = new System.Drawing.Point(5, 62);
            this._invadingColor1IntensityMinMax.Name = "_invadingColor1IntensityMinMax";
            this._invadingColor1IntensityMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor1IntensityMinMax.TabIndex = 10;
            // 
            // _invadingColor1MeanMinMax
            // 
            this._invadingColor1MeanMinMax.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._invadingColor1MeanMinMax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._invadingColor1MeanMinMax.Appearance.ForeColor = System.Drawing.Color.White;
            this._invadingColor1MeanMinMax.Appearance.Options.UseBackColor = true;
            this._invadingColor1MeanMinMax.Appearance.Options.UseFont = true;
            this._invadingColor1MeanMinMax.Appearance.Options.UseForeColor = true;
            this._invadingColor1MeanMinMax.Location = new System.Drawing.Point(5, 16);
            this._invadingColor1MeanMinMax.Name = "_invadingColor1MeanMinMax";
            this._invadingColor1MeanMinMax.Size = new System.Drawing.Size(275, 28);
            this._invadingColor1MeanMinMax.TabIndex = 8;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup5});
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(290, 411);
            this.layoutControlGroup3.Text = "Core Filters";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this._invadingColor1LayoutItem,
            this._invadingColor2LayoutItem,
            this._invadingColor3LayoutItem});
            this.layoutControlGroup5.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(290, 411);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl4;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(286, 101);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // _invadingColor1LayoutItem
            // 
            this._invadingColor1LayoutItem.Control = this.panelControl8;
            this._invadingColor1LayoutItem.Location = new System.Drawing.Point(0, 101);
            this._invadingColor1LayoutItem.Name = "_invadingColor1LayoutItem";
            this._invadingColor1LayoutItem.Size = new System.Drawing.Size(286, 100);
            this._invadingColor1LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._invadingColor1LayoutItem.TextVisible = false;
            // 
            // _invadingColor2LayoutItem
            // 
            this._invadingColor2LayoutItem.Control = this.panelControl9;
            this._invadingColor2LayoutItem.Location = new System.Drawing.Point(0, 201);
            this._invadingColor2LayoutItem.Name = "_invadingColor2LayoutItem";
            this._invadingColor2LayoutItem.Size = new System.Drawing.Size(286, 103);
            this._invadingColor2LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._invadingColor2LayoutItem.TextVisible = false;
            // 
            // _invadingColor3LayoutItem
            // 
            this._invadingColor3LayoutItem.Control = this.panelControl2;
            this._invadingColor3LayoutItem.Location = new System.Drawing.Point(0, 304);
            this._invadingColor3LayoutItem.Name = "_invadingColor3LayoutItem";
            this._invadingColor3LayoutItem.Size = new System.Drawing.Size(286, 103);
            this._invadingColor3LayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._invadingColor3LayoutItem.TextVisible = false;
            // 
            // _coreAccordionControlElement2
            // 
            this._coreAccordionControlElement2.Appearance.Disabled.BackColor = System.Drawing.Color.Black;
            this._coreAccordionControlElement2.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreAccordionControlElement2.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            this._coreAccordionControlElement2.Appearance.Disabled.Options.UseBackColor = true;
            this._coreAccordionControlElement2.Appearance.Disabled.Options.UseFont = true;
            this._coreAccordionControlElement2.Appearance.Disabled.Options.UseForeColor = true;
            this._coreAccordionControlElement2.Appearance.Hovered.BackColor = System.Drawing.Color.Black;
            this._coreAccordionControlElement2.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreAccordionControlElement2.Appearance.Hovered.ForeColor = System.Drawing.Color.White;
            this._coreAccordionControlElement2.Appearance.Hovered.Options.UseBackColor = true;
            this._coreAccordionControlElement2.Appearance.Hovered.Options.UseFont = true;
            this._coreAccordionControlElement2.Appearance.Hovered.Options.UseForeColor = true;
            this._coreAccordionControlElement2.Appearance.Normal.BackColor = System.Drawing.Color.Black;
            this._coreAccordionControlElement2.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreAccordionControlElement2.Appearance.Normal.ForeColor = System.Drawing.Color.White;
            this._coreAccordionControlElement2.Appearance.Normal.Options.UseBackColor = true;
            this._coreAccordionControlElement2.Appearance.Normal.Options.UseFont = true;
            this._coreAccordionControlElement2.Appearance.Normal.Options.UseForeColor = true;
            this._coreAccordionControlElement2.Appearance.Pressed.BackColor = System.Drawing.Color.Black;
            this._coreAccordionControlElement2.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._coreAccordionControlElement2.Appearance.Pressed.ForeColor = System.Drawing.Color.White;
            this._coreAccordionControlElement2.Appearance.Pressed.Options.UseBackColor = true;
            this._coreAccordionControlElement2.Appearance.Pressed.Options.UseFont = true;
            this._coreAccordionControlElement2.Appearance.Pressed.Options.UseForeColor = true;
            this._coreAccordionControlElement2.ContentContainer = this._coreAccordionContentContainer1;
            this._coreAccordionControlElement2.Name = "_coreAccordionControlElement2";
            this._coreAccordionControlElement2.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._coreAccordionControlElement2.Text = "Whole Spheroid Filters";
            // 
            // _invadingAccordionControlElement3
            // 
            this._invadingAccordionControlElement3.Appearance.Disabled.BackColor = System.Drawing.Color.Black;
            this._invadingAccordionControlElement3.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingAccordionControlElement3.Appearance.Disabled.ForeColor = System.Drawing.Color.White;
            this._invadingAccordionControlElement3.Appearance.Disabled.Options.UseBackColor = true;
            this._invadingAccordionControlElement3.Appearance.Disabled.Options.UseFont = true;
            this._invadingAccordionControlElement3.Appearance.Disabled.Options.UseForeColor = true;
            this._invadingAccordionControlElement3.Appearance.Hovered.BackColor = System.Drawing.Color.Black;
            this._invadingAccordionControlElement3.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingAccordionControlElement3.Appearance.Hovered.ForeColor = System.Drawing.Color.White;
            this._invadingAccordionControlElement3.Appearance.Hovered.Options.UseBackColor = true;
            this._invadingAccordionControlElement3.Appearance.Hovered.Options.UseFont = true;
            this._invadingAccordionControlElement3.Appearance.Hovered.Options.UseForeColor = true;
            this._invadingAccordionControlElement3.Appearance.Normal.BackColor = System.Drawing.Color.Black;
            this._invadingAccordionControlElement3.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingAccordionControlElement3.Appearance.Normal.ForeColor = System.Drawing.Color.White;
            this._invadingAccordionControlElement3.Appearance.Normal.Options.UseBackColor = true;
            this._invadingAccordionControlElement3.Appearance.Normal.Options.UseFont = true;
            this._invadingAccordionControlElement3.Appearance.Normal.Options.UseForeColor = true;
            this._invadingAccordionControlElement3.Appearance.Pressed.BackColor = System.Drawing.Color.Black;
            this._invadingAccordionControlElement3.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._invadingAccordionControlElement3.Appearance.Pressed.ForeColor = System.Drawing.Color.White;
            this._invadingAccordionControlElement3.Appearance.Pressed.Options.UseBackColor = true;
            this._invadingAccordionControlElement3.Appearance.Pressed.Options.UseFont = true;
            this._invadingAccordionControlElement3.Appearance.Pressed.Options.UseForeColor = true;
            this._invadingAccordionControlElement3.ContentContainer = this._invadingAccordionContentContainer2;
            this._invadingAccordionControlElement3.Name = "_invadingAccordionControlElement3";
            this._invadingAccordionControlElement3.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._invadingAccordionControlElement3.Text = "Invading Cells Filters";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Location = new System.Drawing.Point(12, 33);
            this.panelControl3.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl3.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(347, 85);
            this.panelControl3.TabIndex = 21;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.panelControl3;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(351, 110);
            this.layoutControlItem1.Text = "Core Segmentation";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(189, 18);
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this._cleanupLayoutControl,
            this.layoutControlItem3});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 308D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 253D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 497D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(308, 850);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this._cellsAccordion;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 353);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem2.Size = new System.Drawing.Size(308, 497);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // _cleanupLayoutControl
            // 
            this._cleanupLayoutControl.Control = this.groupControl1;
            this._cleanupLayoutControl.Location = new System.Drawing.Point(0, 253);
            this._cleanupLayoutControl.Name = "_cleanupLayoutControl";
            this._cleanupLayoutControl.OptionsTableLayoutItem.RowIndex = 1;
            this._cleanupLayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._cleanupLayoutControl.Size = new System.Drawing.Size(308, 100);
            this._cleanupLayoutControl.TextSize = new System.Drawing.Size(0, 0);
            this._cleanupLayoutControl.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this._segmentationAccordion;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(308, 253);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // SphInvBrightFieldProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 54);
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "SphInvBrightFieldProcDefImageChannelEditor";
            this.Size = new System.Drawing.Size(308, 850);
            ((System.ComponentModel.ISupportInitialize)(this._color1Panel)).EndInit();
            this._color1Panel.ResumeLayout(false);
            this._color1Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color2Panel)).EndInit();
            this._color2Panel.ResumeLayout(false);
            this._color2Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._segmentationAccordion)).EndInit();
            this._segmentationAccordion.ResumeLayout(false);
            this._segmentaionAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellsAccordion)).EndInit();
            this._cellsAccordion.ResumeLayout(false);
            this._coreAccordionContentContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._coreFiltersLayoutControl)).EndInit();
            this._coreFiltersLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._color3Panel)).EndInit();
            this._color3Panel.ResumeLayout(false);
            this._color3Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._wholeObjectRootGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flowGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor1LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor2LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._coreColor3LayoutItem)).EndInit();
            this._invadingAccordionContentContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._invadingCellsFiltersLayoutControl)).EndInit();
            this._invadingCellsFiltersLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor1LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor2LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._invadingColor3LayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreEccentricity;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreArea;
        private DevExpress.XtraEditors.LabelControl _eccentricityFilterLabel;
        private DevExpress.XtraEditors.LabelControl _areaFilterLabel;
        private Solletra.IncuCyte.Win.Jobs.SegmentPhase.BrightFieldParamsEditor _invadingCellsBrightfieldParamsEditor;
        private DevExpress.XtraEditors.LabelControl _coreColor1MeanLabel;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor1IntensityMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor1MeanMinMax;
        private DevExpress.XtraEditors.LabelControl _coreColor1IntensityLabel;
        private DevExpress.XtraEditors.LabelControl _coreColor2MeanLabel;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor2IntensityMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor2MeanMinMax;
        private DevExpress.XtraEditors.LabelControl _coreColor2IntensityLabel;
        private DevExpress.XtraEditors.PanelControl _color2Panel;
        private DevExpress.XtraEditors.PanelControl _color1Panel;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingCellsEccentricity;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingCellsArea;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Solletra.IncuCyte.Win.Jobs.SegmentPhase.BrightFieldParamsEditor _wholeSpheroidBrightfieldParamsEditor;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.LabelControl _invadingColor1MeanLabel;
        private DevExpress.XtraEditors.LabelControl _invadingColor1IntensityLabel;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor1IntensityMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor1MeanMinMax;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.LabelControl _invadingColor2MeanLabel;
        private DevExpress.XtraEditors.LabelControl _invadingColor2IntensityLabel;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor2MeanMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor2IntensityMinMax;
        private DevExpress.XtraLayout.LayoutControl _invadingCellsFiltersLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControl _coreFiltersLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _wholeObjectRootGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem _invadingColor1LayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem _invadingColor2LayoutItem;
        private DevExpress.XtraLayout.LayoutControlGroup _flowGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.Navigation.AccordionControl _cellsAccordion;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _coreAccordionContentContainer1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _invadingAccordionContentContainer2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _coreAccordionControlElement2;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _invadingAccordionControlElement3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem _coreColor1LayoutItem;
        private DevExpress.XtraLayout.LayoutControlItem _coreColor2LayoutItem;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _holeFill;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControl;
        private DevExpress.XtraBars.Navigation.AccordionControl _segmentationAccordion;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _segmentaionAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl _color3Panel;
        private DevExpress.XtraLayout.LayoutControlItem _coreColor3LayoutItem;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor3IntensityMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _coreColor3MeanMinMax;
        private DevExpress.XtraEditors.LabelControl _coreColor3IntensityLabel;
        private DevExpress.XtraEditors.LabelControl _coreColor3MeanLabel;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor3IntensityMinMax;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _invadingColor3MeanMinMax;
        private DevExpress.XtraEditors.LabelControl _invadingColor3IntensityLabel;
        private DevExpress.XtraEditors.LabelControl _invadingColor3MeanLabel;
        private DevExpress.XtraLayout.LayoutControlItem _invadingColor3LayoutItem;
    }
}
