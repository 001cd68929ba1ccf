namespace Solletra.IncuCyte.Win.Jobs.Counting
{
    partial class CountingProcDefEditor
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
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            this._processingKeepoutEditor = new Solletra.IncuCyte.Win.Controls.ProcessingKeepoutEditor();
            this._color2ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._color2InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c2Tag = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._color1ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._color1InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c1Tag = new DevExpress.XtraEditors.TextEdit();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this._phaseEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.BasicPhaseProcDefImageChannelEditor();
            this._pObjNameInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._pTag = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.accordionControl1 = new Solletra.Win.Controls.SnAccordion();
            this._phaseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color1AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color2AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._wholeWellAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlapContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlapFiltersGroup = new DevExpress.XtraEditors.GroupControl();
            this._overlapFilterAreaEditor = new Solletra.IncuCyte.Win.Controls.MinMaxEditor();
            this._areaLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this._overlapTextBox = new DevExpress.XtraEditors.TextEdit();
            this._hideButton = new System.Windows.Forms.Button();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._phaseAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c2AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._overlapAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._wholeWellAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._c2Tag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._c1Tag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._wholeWellAccordionContentContainer.SuspendLayout();
            this._overlapContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlapFiltersGroup)).BeginInit();
            this._overlapFiltersGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlapTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _processingKeepoutEditor
            // 
            this._processingKeepoutEditor.Location = new System.Drawing.Point(0, 4);
            this._processingKeepoutEditor.MinimumSize = new System.Drawing.Size(276, 32);
            this._processingKeepoutEditor.Name = "_processingKeepoutEditor";
            this._processingKeepoutEditor.Size = new System.Drawing.Size(276, 33);
            this._processingKeepoutEditor.TabIndex = 0;
            // 
            // _color2ProcDefImageChannelEditor
            // 
            this._color2ProcDefImageChannelEditor.Enabled = false;
            this._color2ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 32);
            this._color2ProcDefImageChannelEditor.Name = "_color2ProcDefImageChannelEditor";
            this._color2ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 535);
            this._color2ProcDefImageChannelEditor.TabIndex = 37;
            // 
            // _color2InfoBalloon
            // 
            this._color2InfoBalloon.BalloonText = "";
            this._color2InfoBalloon.BalloonTitle = "";
            this._color2InfoBalloon.ContentImage = null;
            this._color2InfoBalloon.CustomIcon = null;
            this._color2InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._color2InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._color2InfoBalloon.Location = new System.Drawing.Point(243, 13);
            this._color2InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._color2InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._color2InfoBalloon.Name = "_color2InfoBalloon";
            this._color2InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._color2InfoBalloon.TabIndex = 36;
            this._color2InfoBalloon.Visible = false;
            // 
            // _c2Tag
            // 
            this._c2Tag.Location = new System.Drawing.Point(110, 6);
            this._c2Tag.Name = "_c2Tag";
            this._c2Tag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c2Tag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c2Tag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2Tag.Properties.Appearance.Options.UseBackColor = true;
            this._c2Tag.Properties.Appearance.Options.UseFont = true;
            this._c2Tag.Properties.Appearance.Options.UseForeColor = true;
            this._c2Tag.Size = new System.Drawing.Size(117, 24);
            this._c2Tag.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.Appearance.ForeColor = System.Drawing.Color.White;
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 18);
            this.label1.TabIndex = 34;
            this.label1.Text = "Object Name";
            // 
            // _color1ProcDefImageChannelEditor
            // 
            this._color1ProcDefImageChannelEditor.Enabled = false;
            this._color1ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 32);
            this._color1ProcDefImageChannelEditor.Name = "_color1ProcDefImageChannelEditor";
            this._color1ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 540);
            this._color1ProcDefImageChannelEditor.TabIndex = 25;
            // 
            // _color1InfoBalloon
            // 
            this._color1InfoBalloon.BalloonText = "";
            this._color1InfoBalloon.BalloonTitle = "";
            this._color1InfoBalloon.ContentImage = null;
            this._color1InfoBalloon.CustomIcon = null;
            this._color1InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._color1InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._color1InfoBalloon.Location = new System.Drawing.Point(243, 12);
            this._color1InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._color1InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._color1InfoBalloon.Name = "_color1InfoBalloon";
            this._color1InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._color1InfoBalloon.TabIndex = 24;
            this._color1InfoBalloon.Visible = false;
            // 
            // _c1Tag
            // 
            this._c1Tag.Location = new System.Drawing.Point(110, 6);
            this._c1Tag.Name = "_c1Tag";
            this._c1Tag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c1Tag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c1Tag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c1Tag.Properties.Appearance.Options.UseBackColor = true;
            this._c1Tag.Properties.Appearance.Options.UseFont = true;
            this._c1Tag.Properties.Appearance.Options.UseForeColor = true;
            this._c1Tag.Size = new System.Drawing.Size(117, 24);
            this._c1Tag.TabIndex = 23;
            // 
            // label17
            // 
            this.label17.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label17.Appearance.ForeColor = System.Drawing.Color.White;
            this.label17.Appearance.Options.UseFont = true;
            this.label17.Appearance.Options.UseForeColor = true;
            this.label17.Location = new System.Drawing.Point(8, 9);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 18);
            this.label17.TabIndex = 22;
            this.label17.Text = "Object Name";
            // 
            // _phaseEditor
            // 
            this._phaseEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseEditor.Appearance.Options.UseBackColor = true;
            this._phaseEditor.AutoSize = true;
            this._phaseEditor.Location = new System.Drawing.Point(0, 31);
            this._phaseEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._phaseEditor.Name = "_phaseEditor";
            this._phaseEditor.Size = new System.Drawing.Size(300, 331);
            this._phaseEditor.TabIndex = 28;
            // 
            // _pObjNameInfoBalloon
            // 
            this._pObjNameInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._pObjNameInfoBalloon.Appearance.Options.UseBackColor = true;
            this._pObjNameInfoBalloon.BalloonText = "";
            this._pObjNameInfoBalloon.BalloonTitle = "";
            this._pObjNameInfoBalloon.ContentImage = null;
            this._pObjNameInfoBalloon.CustomIcon = null;
            this._pObjNameInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._pObjNameInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._pObjNameInfoBalloon.Location = new System.Drawing.Point(249, 9);
            this._pObjNameInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.Name = "_pObjNameInfoBalloon";
            this._pObjNameInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.TabIndex = 27;
            this._pObjNameInfoBalloon.Visible = false;
            // 
            // _pTag
            // 
            this._pTag.Location = new System.Drawing.Point(112, 6);
            this._pTag.Name = "_pTag";
            this._pTag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._pTag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._pTag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._pTag.Properties.Appearance.Options.UseBackColor = true;
            this._pTag.Properties.Appearance.Options.UseFont = true;
            this._pTag.Properties.Appearance.Options.UseForeColor = true;
            this._pTag.Size = new System.Drawing.Size(133, 24);
            this._pTag.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Location = new System.Drawing.Point(8, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 18);
            this.label2.TabIndex = 25;
            this.label2.Text = "Object Name";
            // 
            // accordionControl1
            // 
            this.accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Office2016;
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Controls.Add(this._phaseAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._wholeWellAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._overlapContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._phaseAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._overlapAccordionElement,
            this._wholeWellAccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
            this.accordionControl1.Size = new System.Drawing.Size(300, 736);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.Text = "s";
            // 
            // _phaseAccordionContentContainer
            // 
            this._phaseAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 360);
            this._phaseAccordionContentContainer.Controls.Add(this._phaseEditor);
            this._phaseAccordionContentContainer.Controls.Add(this._pTag);
            this._phaseAccordionContentContainer.Controls.Add(this._pObjNameInfoBalloon);
            this._phaseAccordionContentContainer.Controls.Add(this.label2);
            this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
            this._phaseAccordionContentContainer.Size = new System.Drawing.Size(300, 278);
            this._phaseAccordionContentContainer.TabIndex = 1;
            // 
            // _color1AccordionContentContainer
            // 
            this._color1AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color1AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color1AccordionContentContainer.Controls.Add(this._color1ProcDefImageChannelEditor);
            this._color1AccordionContentContainer.Controls.Add(this._c1Tag);
            this._color1AccordionContentContainer.Controls.Add(this._color1InfoBalloon);
            this._color1AccordionContentContainer.Controls.Add(this.label17);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 278);
            this._color1AccordionContentContainer.TabIndex = 3;
            // 
            // _color2AccordionContentContainer
            // 
            this._color2AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color2AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color2AccordionContentContainer.Controls.Add(this._color2ProcDefImageChannelEditor);
            this._color2AccordionContentContainer.Controls.Add(this.label1);
            this._color2AccordionContentContainer.Controls.Add(this._color2InfoBalloon);
            this._color2AccordionContentContainer.Controls.Add(this._c2Tag);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 278);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _wholeWellAccordionContentContainer
            // 
            this._wholeWellAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._wholeWellAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._wholeWellAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._wholeWellAccordionContentContainer.Controls.Add(this._processingKeepoutEditor);
            this._wholeWellAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeWellAccordionContentContainer.Name = "_wholeWellAccordionContentContainer";
            this._wholeWellAccordionContentContainer.Size = new System.Drawing.Size(300, 278);
            this._wholeWellAccordionContentContainer.TabIndex = 6;
            // 
            // _overlapContentContainer
            // 
            this._overlapContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._overlapContentContainer.Appearance.Options.UseBackColor = true;
            this._overlapContentContainer.Controls.Add(this._overlapFiltersGroup);
            this._overlapContentContainer.Controls.Add(this.labelControl1);
            this._overlapContentContainer.Controls.Add(this._overlapTextBox);
            this._overlapContentContainer.Name = "_overlapContentContainer";
            this._overlapContentContainer.Size = new System.Drawing.Size(300, 278);
            this._overlapContentContainer.TabIndex = 8;
            // 
            // _overlapFiltersGroup
            // 
            this._overlapFiltersGroup.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._overlapFiltersGroup.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlapFiltersGroup.Appearance.Options.UseBorderColor = true;
            this._overlapFiltersGroup.Appearance.Options.UseFont = true;
            this._overlapFiltersGroup.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._overlapFiltersGroup.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._overlapFiltersGroup.AppearanceCaption.Options.UseFont = true;
            this._overlapFiltersGroup.AppearanceCaption.Options.UseForeColor = true;
            this._overlapFiltersGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._overlapFiltersGroup.Controls.Add(this._overlapFilterAreaEditor);
            this._overlapFiltersGroup.Controls.Add(this._areaLabel);
            this._overlapFiltersGroup.Location = new System.Drawing.Point(4, 42);
            this._overlapFiltersGroup.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlapFiltersGroup.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlapFiltersGroup.LookAndFeel.UseWindowsXPTheme = true;
            this._overlapFiltersGroup.Margin = new System.Windows.Forms.Padding(0);
            this._overlapFiltersGroup.Name = "_overlapFiltersGroup";
            this._overlapFiltersGroup.Padding = new System.Windows.Forms.Padding(2);
            this._overlapFiltersGroup.Size = new System.Drawing.Size(300, 90);
            this._overlapFiltersGroup.TabIndex = 38;
            this._overlapFiltersGroup.Text = "Filters";
            this._overlapFiltersGroup.UseDisabledStatePainter = false;
            // 
            // _overlapFilterAreaEditor
            // 
            this._overlapFilterAreaEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlapFilterAreaEditor.Appearance.Options.UseBackColor = true;
            this._overlapFilterAreaEditor.Location = new System.Drawing.Point(18, 42);
            this._overlapFilterAreaEditor.Name = "_overlapFilterAreaEditor";
            this._overlapFilterAreaEditor.Size = new System.Drawing.Size(275, 28);
            this._overlapFilterAreaEditor.TabIndex = 1;
            // 
            // _areaLabel
            // 
            this._areaLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._areaLabel.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._areaLabel.Appearance.Options.UseFont = true;
            this._areaLabel.Appearance.Options.UseForeColor = true;
            this._areaLabel.Location = new System.Drawing.Point(28, 25);
            this._areaLabel.Name = "_areaLabel";
            this._areaLabel.Size = new System.Drawing.Size(65, 16);
            this._areaLabel.TabIndex = 0;
            this._areaLabel.Text = "Area (µm²):";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(10, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(91, 18);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "Object Name";
            // 
            // _overlapTextBox
            // 
            this._overlapTextBox.Location = new System.Drawing.Point(110, 8);
            this._overlapTextBox.Name = "_overlapTextBox";
            this._overlapTextBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._overlapTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlapTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._overlapTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._overlapTextBox.Properties.Appearance.Options.UseFont = true;
            this._overlapTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._overlapTextBox.Size = new System.Drawing.Size(117, 24);
            this._overlapTextBox.TabIndex = 37;
            // 
            // _hideButton
            // 
            this._hideButton.BackColor = System.Drawing.Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new System.Drawing.Point(242, 5);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(40, 40);
            this._hideButton.TabIndex = 39;
            this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            accordionContextButton1.AppearanceNormal.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            accordionContextButton1.AppearanceNormal.Options.UseImage = true;
            accordionContextButton1.Id = new System.Guid("5a8f146f-702e-4e2f-a3bc-06ebf6e4c659");
            accordionContextButton1.Name = "AccordionContextButton";
            accordionContextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            accordionContextButton2.AppearanceHover.Image = global::Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
            accordionContextButton2.AppearanceHover.Options.UseImage = true;
            accordionContextButton2.Id = new System.Guid("4f249b33-2669-418d-bbf5-ac683ba910fa");
            accordionContextButton2.Name = "AccordionContextButton2";
            this._titleAccordionControlElement.ContextButtons.Add(accordionContextButton1);
            this._titleAccordionControlElement.ContextButtons.Add(accordionContextButton2);
            this._titleAccordionControlElement.HeaderControl = this._hideButton;
            this._titleAccordionControlElement.HeaderIndent = 0;
            this._titleAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._titleAccordionControlElement.Text = "Analysis Definition";
            this._titleAccordionControlElement.Click += new System.EventHandler(this._titleAccordionControlElement_Click);
            // 
            // _phaseAccordionElement
            // 
            this._phaseAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
            this._phaseAccordionElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.OriginalSize;
            this._phaseAccordionElement.Name = "_phaseAccordionElement";
            this._phaseAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._phaseAccordionElement.Text = "Phase";
            // 
            // _c1AccordionElement
            // 
            this._c1AccordionElement.ContentContainer = this._color1AccordionContentContainer;
            this._c1AccordionElement.Name = "_c1AccordionElement";
            this._c1AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._c1AccordionElement.Text = "Color1";
            // 
            // _c2AccordionElement
            // 
            this._c2AccordionElement.ContentContainer = this._color2AccordionContentContainer;
            this._c2AccordionElement.Name = "_c2AccordionElement";
            this._c2AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._c2AccordionElement.Text = "Color2";
            // 
            // _overlapAccordionElement
            // 
            this._overlapAccordionElement.ContentContainer = this._overlapContentContainer;
            this._overlapAccordionElement.Name = "_overlapAccordionElement";
            this._overlapAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._overlapAccordionElement.Text = "Overlap";
            // 
            // _wholeWellAccordionElement
            // 
            this._wholeWellAccordionElement.ContentContainer = this._wholeWellAccordionContentContainer;
            this._wholeWellAccordionElement.Name = "_wholeWellAccordionElement";
            this._wholeWellAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._wholeWellAccordionElement.Text = "Whole Well";
            // 
            // CountingProcDefEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.MinimumSize = new System.Drawing.Size(283, 0);
            this.Name = "CountingProcDefEditor";
            this.Size = new System.Drawing.Size(300, 736);
            ((System.ComponentModel.ISupportInitialize)(this._c2Tag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._c1Tag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._phaseAccordionContentContainer.ResumeLayout(false);
            this._phaseAccordionContentContainer.PerformLayout();
            this._color1AccordionContentContainer.ResumeLayout(false);
            this._color1AccordionContentContainer.PerformLayout();
            this._color2AccordionContentContainer.ResumeLayout(false);
            this._color2AccordionContentContainer.PerformLayout();
            this._wholeWellAccordionContentContainer.ResumeLayout(false);
            this._overlapContentContainer.ResumeLayout(false);
            this._overlapContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlapFiltersGroup)).EndInit();
            this._overlapFiltersGroup.ResumeLayout(false);
            this._overlapFiltersGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlapTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Solletra.IncuCyte.Win.Controls.ProcessingKeepoutEditor _processingKeepoutEditor;
        private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _color2ProcDefImageChannelEditor;
        private Solletra.Win.Controls.InformationBalloon _color2InfoBalloon;
        private DevExpress.XtraEditors.TextEdit _c2Tag;
        private DevExpress.XtraEditors.LabelControl label1;
        private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _color1ProcDefImageChannelEditor;
        private Solletra.Win.Controls.InformationBalloon _color1InfoBalloon;
        private DevExpress.XtraEditors.TextEdit _c1Tag;
        private DevExpress.XtraEditors.LabelControl label17;
        private Solletra.IncuCyte.Win.Jobs.SegmentPhase.BasicPhaseProcDefImageChannelEditor _phaseEditor;
        private Solletra.Win.Controls.InformationBalloon _pObjNameInfoBalloon;
        private DevExpress.XtraEditors.TextEdit _pTag;
        private DevExpress.XtraEditors.LabelControl label2;
        private Solletra.Win.Controls.SnAccordion accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _phaseAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _phaseAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c1AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c2AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _wholeWellAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color1AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color2AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _wholeWellAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _overlapContentContainer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit _overlapTextBox;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _overlapAccordionElement;
        private DevExpress.XtraEditors.GroupControl _overlapFiltersGroup;
        private Solletra.IncuCyte.Win.Controls.MinMaxEditor _overlapFilterAreaEditor;
        private DevExpress.XtraEditors.LabelControl _areaLabel;
        private System.Windows.Forms.Button _hideButton;
    }
}
