using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.BasicAnalyzer {
    public partial class BaProcDefEditor {
        protected override void InitializeComponent() {
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            this._processingKeepoutEditor = new ProcessingKeepoutEditor();
            this._color2ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._color3ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._color2InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._color3InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c2Tag = new DevExpress.XtraEditors.TextEdit();
            this._c3Tag = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._color3LabelControl = new DevExpress.XtraEditors.LabelControl();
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
            this._color3AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._wholeWellAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlap12AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlap12GroupControl = new DevExpress.XtraEditors.GroupControl();
            this._overlap12Color1IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12Color2IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap12Color2IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12Color2MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap12Color2MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12Color1IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap12Color1MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12Color1MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap12AreaMinMaxEditor = new MinMaxEditor();
            this._overlap12AreaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12LabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap12TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._hideButton = new System.Windows.Forms.Button();
            this._overlap13AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlap13GroupControl = new DevExpress.XtraEditors.GroupControl();
            this._overlap13Color3IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap13Color3IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13Color3MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap13Color3MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13Color1IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap13Color1IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13Color1MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13Color1MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap13AreaMinMaxEditor = new MinMaxEditor();
            this._overlap13AreaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13LabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap13TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._overlap123AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlap123GroupControl = new DevExpress.XtraEditors.GroupControl();
            this._overlap123Color3IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123Color3IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color3MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123Color3MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color2IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123Color2IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color2MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123Color2MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color1IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123Color1IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color1MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123Color1MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap123AreaMinMaxEditor = new MinMaxEditor();
            this._overlap123AreaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123LabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap123TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._overlap23AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._overlap23GroupControl = new DevExpress.XtraEditors.GroupControl();
            this._overlap23Color3IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap23Color3IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23Color3MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap23Color3MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23Color2IntegratedIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap23Color2IntegratedIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23Color2MeanIntensityLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23Color2MeanIntensityMinMaxEditor = new MinMaxEditor();
            this._overlap23AreaMinMaxEditor = new MinMaxEditor();
            this._overlap23AreaLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23LabelControl = new DevExpress.XtraEditors.LabelControl();
            this._overlap23TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._phaseAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c2AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c3AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._overlap12AccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._overlap23AccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._overlap13AccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._overlap123AccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._wholeWellAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._c2Tag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._c3Tag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._c1Tag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._color3AccordionContentContainer.SuspendLayout();
            this._wholeWellAccordionContentContainer.SuspendLayout();
            this._overlap12AccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap12GroupControl)).BeginInit();
            this._overlap12GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap12TextEdit.Properties)).BeginInit();
            this._overlap13AccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap13GroupControl)).BeginInit();
            this._overlap13GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap13TextEdit.Properties)).BeginInit();
            this._overlap123AccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap123GroupControl)).BeginInit();
            this._overlap123GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap123TextEdit.Properties)).BeginInit();
            this._overlap23AccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap23GroupControl)).BeginInit();
            this._overlap23GroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap23TextEdit.Properties)).BeginInit();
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
            // _color3ProcDefImageChannelEditor
            // 
            this._color3ProcDefImageChannelEditor.Enabled = false;
            this._color3ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 32);
            this._color3ProcDefImageChannelEditor.Name = "_color3ProcDefImageChannelEditor";
            this._color3ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 535);
            this._color3ProcDefImageChannelEditor.TabIndex = 37;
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
            // _color3InfoBalloon
            // 
            this._color3InfoBalloon.BalloonText = "";
            this._color3InfoBalloon.BalloonTitle = "";
            this._color3InfoBalloon.ContentImage = null;
            this._color3InfoBalloon.CustomIcon = null;
            this._color3InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._color3InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._color3InfoBalloon.Location = new System.Drawing.Point(243, 13);
            this._color3InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._color3InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._color3InfoBalloon.Name = "_color3InfoBalloon";
            this._color3InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._color3InfoBalloon.TabIndex = 36;
            this._color3InfoBalloon.Visible = false;
            // 
            // _c2Tag
            // 
            this._c2Tag.Location = new System.Drawing.Point(110, 6);
            this._c2Tag.Name = "_c2Tag";
            this._c2Tag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c2Tag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c2Tag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c2Tag.Properties.Appearance.Options.UseBackColor = true;
            this._c2Tag.Properties.Appearance.Options.UseFont = true;
            this._c2Tag.Properties.Appearance.Options.UseForeColor = true;
            this._c2Tag.Size = new System.Drawing.Size(117, 30);
            this._c2Tag.TabIndex = 35;
            // 
            // _c3Tag
            // 
            this._c3Tag.Location = new System.Drawing.Point(110, 6);
            this._c3Tag.Name = "_c3Tag";
            this._c3Tag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c3Tag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c3Tag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c3Tag.Properties.Appearance.Options.UseBackColor = true;
            this._c3Tag.Properties.Appearance.Options.UseFont = true;
            this._c3Tag.Properties.Appearance.Options.UseForeColor = true;
            this._c3Tag.Size = new System.Drawing.Size(117, 30);
            this._c3Tag.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label1.Appearance.ForeColor = System.Drawing.Color.White;
            this.label1.Appearance.Options.UseFont = true;
            this.label1.Appearance.Options.UseForeColor = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 23);
            this.label1.TabIndex = 34;
            this.label1.Text = "Object Name";
            // 
            // _color3LabelControl
            // 
            this._color3LabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._color3LabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._color3LabelControl.Appearance.Options.UseFont = true;
            this._color3LabelControl.Appearance.Options.UseForeColor = true;
            this._color3LabelControl.Location = new System.Drawing.Point(8, 9);
            this._color3LabelControl.Name = "_color3LabelControl";
            this._color3LabelControl.Size = new System.Drawing.Size(115, 23);
            this._color3LabelControl.TabIndex = 34;
            this._color3LabelControl.Text = "Object Name";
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
            this._c1Tag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._c1Tag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._c1Tag.Properties.Appearance.Options.UseBackColor = true;
            this._c1Tag.Properties.Appearance.Options.UseFont = true;
            this._c1Tag.Properties.Appearance.Options.UseForeColor = true;
            this._c1Tag.Size = new System.Drawing.Size(117, 30);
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
            this.label17.Size = new System.Drawing.Size(115, 23);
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
            this._pObjNameInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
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
            this._pTag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pTag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._pTag.Properties.Appearance.Options.UseBackColor = true;
            this._pTag.Properties.Appearance.Options.UseFont = true;
            this._pTag.Properties.Appearance.Options.UseForeColor = true;
            this._pTag.Size = new System.Drawing.Size(133, 30);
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
            this.label2.Size = new System.Drawing.Size(115, 23);
            this.label2.TabIndex = 25;
            this.label2.Text = "Object Name";
            // 
            // accordionControl1
            // 
            this.accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Simple;
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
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
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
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
            this.accordionControl1.Controls.Add(this._color3AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._wholeWellAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._overlap12AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Controls.Add(this._overlap13AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._overlap123AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._overlap23AccordionContentContainer);
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._phaseAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._c3AccordionElement,
            this._overlap12AccordionControlElement,
            this._overlap23AccordionControlElement,
            this._overlap13AccordionControlElement,
            this._overlap123AccordionControlElement,
            this._wholeWellAccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
            this.accordionControl1.Size = new System.Drawing.Size(300, 872);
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
            this._phaseAccordionContentContainer.Size = new System.Drawing.Size(300, 612);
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
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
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
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _color3AccordionContentContainer
            // 
            this._color3AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color3AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color3AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color3AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color3AccordionContentContainer.Controls.Add(this._color3ProcDefImageChannelEditor);
            this._color3AccordionContentContainer.Controls.Add(this._color3LabelControl);
            this._color3AccordionContentContainer.Controls.Add(this._color3InfoBalloon);
            this._color3AccordionContentContainer.Controls.Add(this._c3Tag);
            this._color3AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color3AccordionContentContainer.Name = "_color3AccordionContentContainer";
            this._color3AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._color3AccordionContentContainer.TabIndex = 5;
            // 
            // _wholeWellAccordionContentContainer
            // 
            this._wholeWellAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._wholeWellAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._wholeWellAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._wholeWellAccordionContentContainer.Controls.Add(this._processingKeepoutEditor);
            this._wholeWellAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._wholeWellAccordionContentContainer.Name = "_wholeWellAccordionContentContainer";
            this._wholeWellAccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._wholeWellAccordionContentContainer.TabIndex = 6;
            // 
            // _overlap12AccordionContentContainer
            // 
            this._overlap12AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._overlap12AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._overlap12AccordionContentContainer.Controls.Add(this._overlap12GroupControl);
            this._overlap12AccordionContentContainer.Controls.Add(this._overlap12LabelControl);
            this._overlap12AccordionContentContainer.Controls.Add(this._overlap12TextEdit);
            this._overlap12AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap12AccordionContentContainer.Name = "_overlap12AccordionContentContainer";
            this._overlap12AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._overlap12AccordionContentContainer.TabIndex = 8;
            // 
            // _overlap12GroupControl
            // 
            this._overlap12GroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._overlap12GroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap12GroupControl.Appearance.Options.UseBorderColor = true;
            this._overlap12GroupControl.Appearance.Options.UseFont = true;
            this._overlap12GroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap12GroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._overlap12GroupControl.AppearanceCaption.Options.UseFont = true;
            this._overlap12GroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._overlap12GroupControl.AutoSize = true;
            this._overlap12GroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._overlap12GroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._overlap12GroupControl.Controls.Add(this._overlap12Color1IntegratedIntensityLabelControl);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color2IntegratedIntensityMinMaxEditor);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color2IntegratedIntensityLabelControl);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color2MeanIntensityMinMaxEditor);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color2MeanIntensityLabelControl);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color1IntegratedIntensityMinMaxEditor);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color1MeanIntensityLabelControl);
            this._overlap12GroupControl.Controls.Add(this._overlap12Color1MeanIntensityMinMaxEditor);
            this._overlap12GroupControl.Controls.Add(this._overlap12AreaMinMaxEditor);
            this._overlap12GroupControl.Controls.Add(this._overlap12AreaLabelControl);
            this._overlap12GroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlap12GroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap12GroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._overlap12GroupControl.Location = new System.Drawing.Point(4, 42);
            this._overlap12GroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._overlap12GroupControl.Name = "_overlap12GroupControl";
            this._overlap12GroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._overlap12GroupControl.Size = new System.Drawing.Size(300, 329);
            this._overlap12GroupControl.TabIndex = 38;
            this._overlap12GroupControl.Text = "Filters";
            this._overlap12GroupControl.UseDisabledStatePainter = false;
            // 
            // _overlap12Color1IntegratedIntensityLabelControl
            // 
            this._overlap12Color1IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap12Color1IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap12Color1IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap12Color1IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12Color1IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 141);
            this._overlap12Color1IntegratedIntensityLabelControl.Name = "_overlap12Color1IntegratedIntensityLabelControl";
            this._overlap12Color1IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap12Color1IntegratedIntensityLabelControl.TabIndex = 17;
            this._overlap12Color1IntegratedIntensityLabelControl.Text = "Color1 Integrated Intensity";
            // 
            // _overlap12Color2IntegratedIntensityMinMaxEditor
            // 
            this._overlap12Color2IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap12Color2IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap12Color2IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 275);
            this._overlap12Color2IntegratedIntensityMinMaxEditor.Name = "_overlap12Color2IntegratedIntensityMinMaxEditor";
            this._overlap12Color2IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap12Color2IntegratedIntensityMinMaxEditor.TabIndex = 16;
            // 
            // _overlap12Color2IntegratedIntensityLabelControl
            // 
            this._overlap12Color2IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap12Color2IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap12Color2IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap12Color2IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12Color2IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 253);
            this._overlap12Color2IntegratedIntensityLabelControl.Name = "_overlap12Color2IntegratedIntensityLabelControl";
            this._overlap12Color2IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap12Color2IntegratedIntensityLabelControl.TabIndex = 15;
            this._overlap12Color2IntegratedIntensityLabelControl.Text = "Color2 Integrated Intensity";
            // 
            // _overlap12Color2MeanIntensityMinMaxEditor
            // 
            this._overlap12Color2MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap12Color2MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap12Color2MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 219);
            this._overlap12Color2MeanIntensityMinMaxEditor.Name = "_overlap12Color2MeanIntensityMinMaxEditor";
            this._overlap12Color2MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap12Color2MeanIntensityMinMaxEditor.TabIndex = 14;
            // 
            // _overlap12Color2MeanIntensityLabelControl
            // 
            this._overlap12Color2MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap12Color2MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap12Color2MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap12Color2MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12Color2MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 197);
            this._overlap12Color2MeanIntensityLabelControl.Name = "_overlap12Color2MeanIntensityLabelControl";
            this._overlap12Color2MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap12Color2MeanIntensityLabelControl.TabIndex = 13;
            this._overlap12Color2MeanIntensityLabelControl.Text = "Color2 Mean Intensity";
            // 
            // _overlap12Color1IntegratedIntensityMinMaxEditor
            // 
            this._overlap12Color1IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap12Color1IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap12Color1IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 163);
            this._overlap12Color1IntegratedIntensityMinMaxEditor.Name = "_overlap12Color1IntegratedIntensityMinMaxEditor";
            this._overlap12Color1IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap12Color1IntegratedIntensityMinMaxEditor.TabIndex = 12;
            // 
            // _overlap12Color1MeanIntensityLabelControl
            // 
            this._overlap12Color1MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap12Color1MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap12Color1MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap12Color1MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12Color1MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 85);
            this._overlap12Color1MeanIntensityLabelControl.Name = "_overlap12Color1MeanIntensityLabelControl";
            this._overlap12Color1MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap12Color1MeanIntensityLabelControl.TabIndex = 11;
            this._overlap12Color1MeanIntensityLabelControl.Text = "Color1 Mean Intensity";
            // 
            // _overlap12Color1MeanIntensityMinMaxEditor
            // 
            this._overlap12Color1MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap12Color1MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap12Color1MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 107);
            this._overlap12Color1MeanIntensityMinMaxEditor.Name = "_overlap12Color1MeanIntensityMinMaxEditor";
            this._overlap12Color1MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap12Color1MeanIntensityMinMaxEditor.TabIndex = 10;
            // 
            // _overlap12AreaMinMaxEditor
            // 
            this._overlap12AreaMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap12AreaMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap12AreaMinMaxEditor.Location = new System.Drawing.Point(18, 51);
            this._overlap12AreaMinMaxEditor.Name = "_overlap12AreaMinMaxEditor";
            this._overlap12AreaMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap12AreaMinMaxEditor.TabIndex = 1;
            // 
            // _overlap12AreaLabelControl
            // 
            this._overlap12AreaLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap12AreaLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap12AreaLabelControl.Appearance.Options.UseFont = true;
            this._overlap12AreaLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12AreaLabelControl.Location = new System.Drawing.Point(28, 29);
            this._overlap12AreaLabelControl.Name = "_overlap12AreaLabelControl";
            this._overlap12AreaLabelControl.Size = new System.Drawing.Size(79, 18);
            this._overlap12AreaLabelControl.TabIndex = 0;
            this._overlap12AreaLabelControl.Text = "Area (µm²):";
            // 
            // _overlap12LabelControl
            // 
            this._overlap12LabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap12LabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._overlap12LabelControl.Appearance.Options.UseFont = true;
            this._overlap12LabelControl.Appearance.Options.UseForeColor = true;
            this._overlap12LabelControl.Location = new System.Drawing.Point(10, 11);
            this._overlap12LabelControl.Name = "_overlap12LabelControl";
            this._overlap12LabelControl.Size = new System.Drawing.Size(115, 23);
            this._overlap12LabelControl.TabIndex = 36;
            this._overlap12LabelControl.Text = "Object Name";
            // 
            // _overlap12TextEdit
            // 
            this._overlap12TextEdit.Location = new System.Drawing.Point(110, 8);
            this._overlap12TextEdit.Name = "_overlap12TextEdit";
            this._overlap12TextEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._overlap12TextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._overlap12TextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._overlap12TextEdit.Properties.Appearance.Options.UseBackColor = true;
            this._overlap12TextEdit.Properties.Appearance.Options.UseFont = true;
            this._overlap12TextEdit.Properties.Appearance.Options.UseForeColor = true;
            this._overlap12TextEdit.Size = new System.Drawing.Size(117, 30);
            this._overlap12TextEdit.TabIndex = 37;
            // 
            // _hideButton
            // 
            this._hideButton.BackColor = System.Drawing.Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new System.Drawing.Point(237, 6);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(40, 40);
            this._hideButton.TabIndex = 39;
            this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
            // 
            // _overlap13AccordionContentContainer
            // 
            this._overlap13AccordionContentContainer.Controls.Add(this._overlap13GroupControl);
            this._overlap13AccordionContentContainer.Controls.Add(this._overlap13LabelControl);
            this._overlap13AccordionContentContainer.Controls.Add(this._overlap13TextEdit);
            this._overlap13AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap13AccordionContentContainer.Name = "_overlap13AccordionContentContainer";
            this._overlap13AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._overlap13AccordionContentContainer.TabIndex = 41;
            // 
            // _overlap13GroupControl
            // 
            this._overlap13GroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._overlap13GroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap13GroupControl.Appearance.Options.UseBorderColor = true;
            this._overlap13GroupControl.Appearance.Options.UseFont = true;
            this._overlap13GroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap13GroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._overlap13GroupControl.AppearanceCaption.Options.UseFont = true;
            this._overlap13GroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._overlap13GroupControl.AutoSize = true;
            this._overlap13GroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._overlap13GroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._overlap13GroupControl.Controls.Add(this._overlap13Color3IntegratedIntensityMinMaxEditor);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color3IntegratedIntensityLabelControl);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color3MeanIntensityMinMaxEditor);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color3MeanIntensityLabelControl);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color1IntegratedIntensityMinMaxEditor);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color1IntegratedIntensityLabelControl);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color1MeanIntensityLabelControl);
            this._overlap13GroupControl.Controls.Add(this._overlap13Color1MeanIntensityMinMaxEditor);
            this._overlap13GroupControl.Controls.Add(this._overlap13AreaMinMaxEditor);
            this._overlap13GroupControl.Controls.Add(this._overlap13AreaLabelControl);
            this._overlap13GroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlap13GroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap13GroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._overlap13GroupControl.Location = new System.Drawing.Point(4, 42);
            this._overlap13GroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._overlap13GroupControl.Name = "_overlap13GroupControl";
            this._overlap13GroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._overlap13GroupControl.Size = new System.Drawing.Size(300, 344);
            this._overlap13GroupControl.TabIndex = 41;
            this._overlap13GroupControl.Text = "Filters";
            this._overlap13GroupControl.UseDisabledStatePainter = false;
            // 
            // _overlap13Color3IntegratedIntensityMinMaxEditor
            // 
            this._overlap13Color3IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap13Color3IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap13Color3IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 275);
            this._overlap13Color3IntegratedIntensityMinMaxEditor.Name = "_overlap13Color3IntegratedIntensityMinMaxEditor";
            this._overlap13Color3IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap13Color3IntegratedIntensityMinMaxEditor.TabIndex = 17;
            // 
            // _overlap13Color3IntegratedIntensityLabelControl
            // 
            this._overlap13Color3IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap13Color3IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap13Color3IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap13Color3IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13Color3IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 253);
            this._overlap13Color3IntegratedIntensityLabelControl.Name = "_overlap13Color3IntegratedIntensityLabelControl";
            this._overlap13Color3IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap13Color3IntegratedIntensityLabelControl.TabIndex = 16;
            this._overlap13Color3IntegratedIntensityLabelControl.Text = "Color3 Integrated Intensity";
            // 
            // _overlap13Color3MeanIntensityMinMaxEditor
            // 
            this._overlap13Color3MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap13Color3MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap13Color3MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 219);
            this._overlap13Color3MeanIntensityMinMaxEditor.Name = "_overlap13Color3MeanIntensityMinMaxEditor";
            this._overlap13Color3MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap13Color3MeanIntensityMinMaxEditor.TabIndex = 15;
            // 
            // _overlap13Color3MeanIntensityLabelControl
            // 
            this._overlap13Color3MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap13Color3MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap13Color3MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap13Color3MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13Color3MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 197);
            this._overlap13Color3MeanIntensityLabelControl.Name = "_overlap13Color3MeanIntensityLabelControl";
            this._overlap13Color3MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap13Color3MeanIntensityLabelControl.TabIndex = 14;
            this._overlap13Color3MeanIntensityLabelControl.Text = "Color3 Mean Intensity";
            // 
            // _overlap13Color1IntegratedIntensityMinMaxEditor
            // 
            this._overlap13Color1IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap13Color1IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap13Color1IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 163);
            this._overlap13Color1IntegratedIntensityMinMaxEditor.Name = "_overlap13Color1IntegratedIntensityMinMaxEditor";
            this._overlap13Color1IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap13Color1IntegratedIntensityMinMaxEditor.TabIndex = 13;
            // 
            // _overlap13Color1IntegratedIntensityLabelControl
            // 
            this._overlap13Color1IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap13Color1IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap13Color1IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap13Color1IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13Color1IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 141);
            this._overlap13Color1IntegratedIntensityLabelControl.Name = "_overlap13Color1IntegratedIntensityLabelControl";
            this._overlap13Color1IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap13Color1IntegratedIntensityLabelControl.TabIndex = 12;
            this._overlap13Color1IntegratedIntensityLabelControl.Text = "Color1 Integrated Intensity";
            // 
            // _overlap13Color1MeanIntensityLabelControl
            // 
            this._overlap13Color1MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap13Color1MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap13Color1MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap13Color1MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13Color1MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 85);
            this._overlap13Color1MeanIntensityLabelControl.Name = "_overlap13Color1MeanIntensityLabelControl";
            this._overlap13Color1MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap13Color1MeanIntensityLabelControl.TabIndex = 11;
            this._overlap13Color1MeanIntensityLabelControl.Text = "Color1 Mean Intensity";
            // 
            // _overlap13Color1MeanIntensityMinMaxEditor
            // 
            this._overlap13Color1MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap13Color1MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap13Color1MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 107);
            this._overlap13Color1MeanIntensityMinMaxEditor.Name = "_overlap13Color1MeanIntensityMinMaxEditor";
            this._overlap13Color1MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap13Color1MeanIntensityMinMaxEditor.TabIndex = 10;
            // 
            // _overlap13AreaMinMaxEditor
            // 
            this._overlap13AreaMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap13AreaMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap13AreaMinMaxEditor.Location = new System.Drawing.Point(18, 51);
            this._overlap13AreaMinMaxEditor.Name = "_overlap13AreaMinMaxEditor";
            this._overlap13AreaMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap13AreaMinMaxEditor.TabIndex = 1;
            // 
            // _overlap13AreaLabelControl
            // 
            this._overlap13AreaLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap13AreaLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap13AreaLabelControl.Appearance.Options.UseFont = true;
            this._overlap13AreaLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13AreaLabelControl.Location = new System.Drawing.Point(28, 29);
            this._overlap13AreaLabelControl.Name = "_overlap13AreaLabelControl";
            this._overlap13AreaLabelControl.Size = new System.Drawing.Size(79, 18);
            this._overlap13AreaLabelControl.TabIndex = 0;
            this._overlap13AreaLabelControl.Text = "Area (µm²):";
            // 
            // _overlap13LabelControl
            // 
            this._overlap13LabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap13LabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._overlap13LabelControl.Appearance.Options.UseFont = true;
            this._overlap13LabelControl.Appearance.Options.UseForeColor = true;
            this._overlap13LabelControl.Location = new System.Drawing.Point(10, 11);
            this._overlap13LabelControl.Name = "_overlap13LabelControl";
            this._overlap13LabelControl.Size = new System.Drawing.Size(115, 23);
            this._overlap13LabelControl.TabIndex = 39;
            this._overlap13LabelControl.Text = "Object Name";
            // 
            // _overlap13TextEdit
            // 
            this._overlap13TextEdit.Location = new System.Drawing.Point(110, 8);
            this._overlap13TextEdit.Name = "_overlap13TextEdit";
            this._overlap13TextEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._overlap13TextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._overlap13TextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._overlap13TextEdit.Properties.Appearance.Options.UseBackColor = true;
            this._overlap13TextEdit.Properties.Appearance.Options.UseFont = true;
            this._overlap13TextEdit.Properties.Appearance.Options.UseForeColor = true;
            this._overlap13TextEdit.Size = new System.Drawing.Size(117, 30);
            this._overlap13TextEdit.TabIndex = 40;
            // 
            // _overlap123AccordionContentContainer
            // 
            this._overlap123AccordionContentContainer.Controls.Add(this._overlap123GroupControl);
            this._overlap123AccordionContentContainer.Controls.Add(this._overlap123LabelControl);
            this._overlap123AccordionContentContainer.Controls.Add(this._overlap123TextEdit);
            this._overlap123AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap123AccordionContentContainer.Name = "_overlap123AccordionContentContainer";
            this._overlap123AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._overlap123AccordionContentContainer.TabIndex = 43;
            // 
            // _overlap123GroupControl
            // 
            this._overlap123GroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._overlap123GroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap123GroupControl.Appearance.Options.UseBorderColor = true;
            this._overlap123GroupControl.Appearance.Options.UseFont = true;
            this._overlap123GroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap123GroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._overlap123GroupControl.AppearanceCaption.Options.UseFont = true;
            this._overlap123GroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._overlap123GroupControl.AutoSize = true;
            this._overlap123GroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._overlap123GroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._overlap123GroupControl.Controls.Add(this._overlap123Color3IntegratedIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color3IntegratedIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color3MeanIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color3MeanIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color2IntegratedIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color2IntegratedIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color2MeanIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color2MeanIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color1IntegratedIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color1IntegratedIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color1MeanIntensityLabelControl);
            this._overlap123GroupControl.Controls.Add(this._overlap123Color1MeanIntensityMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123AreaMinMaxEditor);
            this._overlap123GroupControl.Controls.Add(this._overlap123AreaLabelControl);
            this._overlap123GroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlap123GroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap123GroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._overlap123GroupControl.Location = new System.Drawing.Point(4, 42);
            this._overlap123GroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._overlap123GroupControl.Name = "_overlap123GroupControl";
            this._overlap123GroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._overlap123GroupControl.Size = new System.Drawing.Size(300, 436);
            this._overlap123GroupControl.TabIndex = 47;
            this._overlap123GroupControl.Text = "Filters";
            this._overlap123GroupControl.UseDisabledStatePainter = false;
            // 
            // _overlap123Color3IntegratedIntensityMinMaxEditor
            // 
            this._overlap123Color3IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color3IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color3IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 387);
            this._overlap123Color3IntegratedIntensityMinMaxEditor.Name = "_overlap123Color3IntegratedIntensityMinMaxEditor";
            this._overlap123Color3IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color3IntegratedIntensityMinMaxEditor.TabIndex = 29;
            // 
            // _overlap123Color3IntegratedIntensityLabelControl
            // 
            this._overlap123Color3IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color3IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color3IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color3IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color3IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 365);
            this._overlap123Color3IntegratedIntensityLabelControl.Name = "_overlap123Color3IntegratedIntensityLabelControl";
            this._overlap123Color3IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap123Color3IntegratedIntensityLabelControl.TabIndex = 28;
            this._overlap123Color3IntegratedIntensityLabelControl.Text = "Color3 Integrated Intensity";
            // 
            // _overlap123Color3MeanIntensityMinMaxEditor
            // 
            this._overlap123Color3MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color3MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color3MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(17, 331);
            this._overlap123Color3MeanIntensityMinMaxEditor.Name = "_overlap123Color3MeanIntensityMinMaxEditor";
            this._overlap123Color3MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color3MeanIntensityMinMaxEditor.TabIndex = 27;
            // 
            // _overlap123Color3MeanIntensityLabelControl
            // 
            this._overlap123Color3MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color3MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color3MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color3MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color3MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 309);
            this._overlap123Color3MeanIntensityLabelControl.Name = "_overlap123Color3MeanIntensityLabelControl";
            this._overlap123Color3MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap123Color3MeanIntensityLabelControl.TabIndex = 26;
            this._overlap123Color3MeanIntensityLabelControl.Text = "Color3 Mean Intensity";
            // 
            // _overlap123Color2IntegratedIntensityMinMaxEditor
            // 
            this._overlap123Color2IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color2IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color2IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 275);
            this._overlap123Color2IntegratedIntensityMinMaxEditor.Name = "_overlap123Color2IntegratedIntensityMinMaxEditor";
            this._overlap123Color2IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color2IntegratedIntensityMinMaxEditor.TabIndex = 25;
            // 
            // _overlap123Color2IntegratedIntensityLabelControl
            // 
            this._overlap123Color2IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color2IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color2IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color2IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color2IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 253);
            this._overlap123Color2IntegratedIntensityLabelControl.Name = "_overlap123Color2IntegratedIntensityLabelControl";
            this._overlap123Color2IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap123Color2IntegratedIntensityLabelControl.TabIndex = 24;
            this._overlap123Color2IntegratedIntensityLabelControl.Text = "Color2 Integrated Intensity";
            // 
            // _overlap123Color2MeanIntensityMinMaxEditor
            // 
            this._overlap123Color2MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color2MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color2MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 219);
            this._overlap123Color2MeanIntensityMinMaxEditor.Name = "_overlap123Color2MeanIntensityMinMaxEditor";
            this._overlap123Color2MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color2MeanIntensityMinMaxEditor.TabIndex = 23;
            // 
            // _overlap123Color2MeanIntensityLabelControl
            // 
            this._overlap123Color2MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color2MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color2MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color2MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color2MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 197);
            this._overlap123Color2MeanIntensityLabelControl.Name = "_overlap123Color2MeanIntensityLabelControl";
            this._overlap123Color2MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap123Color2MeanIntensityLabelControl.TabIndex = 22;
            this._overlap123Color2MeanIntensityLabelControl.Text = "Color2 Mean Intensity";
            // 
            // _overlap123Color1IntegratedIntensityMinMaxEditor
            // 
            this._overlap123Color1IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color1IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color1IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 163);
            this._overlap123Color1IntegratedIntensityMinMaxEditor.Name = "_overlap123Color1IntegratedIntensityMinMaxEditor";
            this._overlap123Color1IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color1IntegratedIntensityMinMaxEditor.TabIndex = 21;
            // 
            // _overlap123Color1IntegratedIntensityLabelControl
            // 
            this._overlap123Color1IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color1IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color1IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color1IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color1IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 141);
            this._overlap123Color1IntegratedIntensityLabelControl.Name = "_overlap123Color1IntegratedIntensityLabelControl";
            this._overlap123Color1IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap123Color1IntegratedIntensityLabelControl.TabIndex = 20;
            this._overlap123Color1IntegratedIntensityLabelControl.Text = "Color1 Integrated Intensity";
            // 
            // _overlap123Color1MeanIntensityLabelControl
            // 
            this._overlap123Color1MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123Color1MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123Color1MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap123Color1MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123Color1MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 85);
            this._overlap123Color1MeanIntensityLabelControl.Name = "_overlap123Color1MeanIntensityLabelControl";
            this._overlap123Color1MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap123Color1MeanIntensityLabelControl.TabIndex = 19;
            this._overlap123Color1MeanIntensityLabelControl.Text = "Color1 Mean Intensity";
            // 
            // _overlap123Color1MeanIntensityMinMaxEditor
            // 
            this._overlap123Color1MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123Color1MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123Color1MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 107);
            this._overlap123Color1MeanIntensityMinMaxEditor.Name = "_overlap123Color1MeanIntensityMinMaxEditor";
            this._overlap123Color1MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123Color1MeanIntensityMinMaxEditor.TabIndex = 18;
            // 
            // _overlap123AreaMinMaxEditor
            // 
            this._overlap123AreaMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap123AreaMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap123AreaMinMaxEditor.Location = new System.Drawing.Point(18, 51);
            this._overlap123AreaMinMaxEditor.Name = "_overlap123AreaMinMaxEditor";
            this._overlap123AreaMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap123AreaMinMaxEditor.TabIndex = 1;
            // 
            // _overlap123AreaLabelControl
            // 
            this._overlap123AreaLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap123AreaLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap123AreaLabelControl.Appearance.Options.UseFont = true;
            this._overlap123AreaLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123AreaLabelControl.Location = new System.Drawing.Point(28, 29);
            this._overlap123AreaLabelControl.Name = "_overlap123AreaLabelControl";
            this._overlap123AreaLabelControl.Size = new System.Drawing.Size(79, 18);
            this._overlap123AreaLabelControl.TabIndex = 0;
            this._overlap123AreaLabelControl.Text = "Area (µm²):";
            // 
            // _overlap123LabelControl
            // 
            this._overlap123LabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap123LabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._overlap123LabelControl.Appearance.Options.UseFont = true;
            this._overlap123LabelControl.Appearance.Options.UseForeColor = true;
            this._overlap123LabelControl.Location = new System.Drawing.Point(10, 11);
            this._overlap123LabelControl.Name = "_overlap123LabelControl";
            this._overlap123LabelControl.Size = new System.Drawing.Size(115, 23);
            this._overlap123LabelControl.TabIndex = 45;
            this._overlap123LabelControl.Text = "Object Name";
            // 
            // _overlap123TextEdit
            // 
            this._overlap123TextEdit.Location = new System.Drawing.Point(110, 8);
            this._overlap123TextEdit.Name = "_overlap123TextEdit";
            this._overlap123TextEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._overlap123TextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._overlap123TextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._overlap123TextEdit.Properties.Appearance.Options.UseBackColor = true;
            this._overlap123TextEdit.Properties.Appearance.Options.UseFont = true;
            this._overlap123TextEdit.Properties.Appearance.Options.UseForeColor = true;
            this._overlap123TextEdit.Size = new System.Drawing.Size(117, 30);
            this._overlap123TextEdit.TabIndex = 46;
            // 
            // _overlap23AccordionContentContainer
            // 
            this._overlap23AccordionContentContainer.Controls.Add(this._overlap23GroupControl);
            this._overlap23AccordionContentContainer.Controls.Add(this._overlap23LabelControl);
            this._overlap23AccordionContentContainer.Controls.Add(this._overlap23TextEdit);
            this._overlap23AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap23AccordionContentContainer.Name = "_overlap23AccordionContentContainer";
            this._overlap23AccordionContentContainer.Size = new System.Drawing.Size(300, 612);
            this._overlap23AccordionContentContainer.TabIndex = 42;
            // 
            // _overlap23GroupControl
            // 
            this._overlap23GroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._overlap23GroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap23GroupControl.Appearance.Options.UseBorderColor = true;
            this._overlap23GroupControl.Appearance.Options.UseFont = true;
            this._overlap23GroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap23GroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._overlap23GroupControl.AppearanceCaption.Options.UseFont = true;
            this._overlap23GroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._overlap23GroupControl.AutoSize = true;
            this._overlap23GroupControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._overlap23GroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._overlap23GroupControl.Controls.Add(this._overlap23Color3IntegratedIntensityMinMaxEditor);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color3IntegratedIntensityLabelControl);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color3MeanIntensityMinMaxEditor);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color3MeanIntensityLabelControl);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color2IntegratedIntensityMinMaxEditor);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color2IntegratedIntensityLabelControl);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color2MeanIntensityLabelControl);
            this._overlap23GroupControl.Controls.Add(this._overlap23Color2MeanIntensityMinMaxEditor);
            this._overlap23GroupControl.Controls.Add(this._overlap23AreaMinMaxEditor);
            this._overlap23GroupControl.Controls.Add(this._overlap23AreaLabelControl);
            this._overlap23GroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlap23GroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlap23GroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._overlap23GroupControl.Location = new System.Drawing.Point(4, 42);
            this._overlap23GroupControl.Margin = new System.Windows.Forms.Padding(0);
            this._overlap23GroupControl.Name = "_overlap23GroupControl";
            this._overlap23GroupControl.Padding = new System.Windows.Forms.Padding(2);
            this._overlap23GroupControl.Size = new System.Drawing.Size(300, 329);
            this._overlap23GroupControl.TabIndex = 44;
            this._overlap23GroupControl.Text = "Filters";
            this._overlap23GroupControl.UseDisabledStatePainter = false;
            // 
            // _overlap23Color3IntegratedIntensityMinMaxEditor
            // 
            this._overlap23Color3IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap23Color3IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap23Color3IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 275);
            this._overlap23Color3IntegratedIntensityMinMaxEditor.Name = "_overlap23Color3IntegratedIntensityMinMaxEditor";
            this._overlap23Color3IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap23Color3IntegratedIntensityMinMaxEditor.TabIndex = 9;
            // 
            // _overlap23Color3IntegratedIntensityLabelControl
            // 
            this._overlap23Color3IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap23Color3IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap23Color3IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap23Color3IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23Color3IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 253);
            this._overlap23Color3IntegratedIntensityLabelControl.Name = "_overlap23Color3IntegratedIntensityLabelControl";
            this._overlap23Color3IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap23Color3IntegratedIntensityLabelControl.TabIndex = 8;
            this._overlap23Color3IntegratedIntensityLabelControl.Text = "Color3 Integrated Intensity";
            // 
            // _overlap23Color3MeanIntensityMinMaxEditor
            // 
            this._overlap23Color3MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap23Color3MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap23Color3MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 219);
            this._overlap23Color3MeanIntensityMinMaxEditor.Name = "_overlap23Color3MeanIntensityMinMaxEditor";
            this._overlap23Color3MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap23Color3MeanIntensityMinMaxEditor.TabIndex = 7;
            // 
            // _overlap23Color3MeanIntensityLabelControl
            // 
            this._overlap23Color3MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap23Color3MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap23Color3MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap23Color3MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23Color3MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 197);
            this._overlap23Color3MeanIntensityLabelControl.Name = "_overlap23Color3MeanIntensityLabelControl";
            this._overlap23Color3MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap23Color3MeanIntensityLabelControl.TabIndex = 6;
            this._overlap23Color3MeanIntensityLabelControl.Text = "Color3 Mean Intensity";
            // 
            // _overlap23Color2IntegratedIntensityMinMaxEditor
            // 
            this._overlap23Color2IntegratedIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap23Color2IntegratedIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap23Color2IntegratedIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 163);
            this._overlap23Color2IntegratedIntensityMinMaxEditor.Name = "_overlap23Color2IntegratedIntensityMinMaxEditor";
            this._overlap23Color2IntegratedIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap23Color2IntegratedIntensityMinMaxEditor.TabIndex = 5;
            // 
            // _overlap23Color2IntegratedIntensityLabelControl
            // 
            this._overlap23Color2IntegratedIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap23Color2IntegratedIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap23Color2IntegratedIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap23Color2IntegratedIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23Color2IntegratedIntensityLabelControl.Location = new System.Drawing.Point(28, 141);
            this._overlap23Color2IntegratedIntensityLabelControl.Name = "_overlap23Color2IntegratedIntensityLabelControl";
            this._overlap23Color2IntegratedIntensityLabelControl.Size = new System.Drawing.Size(179, 18);
            this._overlap23Color2IntegratedIntensityLabelControl.TabIndex = 4;
            this._overlap23Color2IntegratedIntensityLabelControl.Text = "Color2 Integrated Intensity";
            // 
            // _overlap23Color2MeanIntensityLabelControl
            // 
            this._overlap23Color2MeanIntensityLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap23Color2MeanIntensityLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap23Color2MeanIntensityLabelControl.Appearance.Options.UseFont = true;
            this._overlap23Color2MeanIntensityLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23Color2MeanIntensityLabelControl.Location = new System.Drawing.Point(28, 85);
            this._overlap23Color2MeanIntensityLabelControl.Name = "_overlap23Color2MeanIntensityLabelControl";
            this._overlap23Color2MeanIntensityLabelControl.Size = new System.Drawing.Size(149, 18);
            this._overlap23Color2MeanIntensityLabelControl.TabIndex = 3;
            this._overlap23Color2MeanIntensityLabelControl.Text = "Color2 Mean Intensity";
            // 
            // _overlap23Color2MeanIntensityMinMaxEditor
            // 
            this._overlap23Color2MeanIntensityMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap23Color2MeanIntensityMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap23Color2MeanIntensityMinMaxEditor.Location = new System.Drawing.Point(18, 107);
            this._overlap23Color2MeanIntensityMinMaxEditor.Name = "_overlap23Color2MeanIntensityMinMaxEditor";
            this._overlap23Color2MeanIntensityMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap23Color2MeanIntensityMinMaxEditor.TabIndex = 2;
            // 
            // _overlap23AreaMinMaxEditor
            // 
            this._overlap23AreaMinMaxEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._overlap23AreaMinMaxEditor.Appearance.Options.UseBackColor = true;
            this._overlap23AreaMinMaxEditor.Location = new System.Drawing.Point(18, 51);
            this._overlap23AreaMinMaxEditor.Name = "_overlap23AreaMinMaxEditor";
            this._overlap23AreaMinMaxEditor.Size = new System.Drawing.Size(275, 28);
            this._overlap23AreaMinMaxEditor.TabIndex = 1;
            // 
            // _overlap23AreaLabelControl
            // 
            this._overlap23AreaLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._overlap23AreaLabelControl.Appearance.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._overlap23AreaLabelControl.Appearance.Options.UseFont = true;
            this._overlap23AreaLabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23AreaLabelControl.Location = new System.Drawing.Point(28, 29);
            this._overlap23AreaLabelControl.Name = "_overlap23AreaLabelControl";
            this._overlap23AreaLabelControl.Size = new System.Drawing.Size(79, 18);
            this._overlap23AreaLabelControl.TabIndex = 0;
            this._overlap23AreaLabelControl.Text = "Area (µm²):";
            // 
            // _overlap23LabelControl
            // 
            this._overlap23LabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._overlap23LabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._overlap23LabelControl.Appearance.Options.UseFont = true;
            this._overlap23LabelControl.Appearance.Options.UseForeColor = true;
            this._overlap23LabelControl.Location = new System.Drawing.Point(10, 11);
            this._overlap23LabelControl.Name = "_overlap23LabelControl";
            this._overlap23LabelControl.Size = new System.Drawing.Size(115, 23);
            this._overlap23LabelControl.TabIndex = 42;
            this._overlap23LabelControl.Text = "Object Name";
            // 
            // _overlap23TextEdit
            // 
            this._overlap23TextEdit.Location = new System.Drawing.Point(110, 8);
            this._overlap23TextEdit.Name = "_overlap23TextEdit";
            this._overlap23TextEdit.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._overlap23TextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._overlap23TextEdit.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._overlap23TextEdit.Properties.Appearance.Options.UseBackColor = true;
            this._overlap23TextEdit.Properties.Appearance.Options.UseFont = true;
            this._overlap23TextEdit.Properties.Appearance.Options.UseForeColor = true;
            this._overlap23TextEdit.Size = new System.Drawing.Size(117, 30);
            this._overlap23TextEdit.TabIndex = 43;
            // 
            // _titleAccordionControlElement
            // 
            this._titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            accordionContextButton1.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton1.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
            accordionContextButton1.AppearanceNormal.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            accordionContextButton1.AppearanceNormal.Options.UseImage = true;
            accordionContextButton1.Id = new System.Guid("5a8f146f-702e-4e2f-a3bc-06ebf6e4c659");
            accordionContextButton1.Name = "AccordionContextButton";
            accordionContextButton1.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            accordionContextButton2.AlignmentOptions.Panel = DevExpress.Utils.ContextItemPanel.Center;
            accordionContextButton2.AlignmentOptions.Position = DevExpress.Utils.ContextItemPosition.Far;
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
            this._phaseAccordionElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Stretch;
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
            // _c3AccordionElement
            // 
            this._c3AccordionElement.ContentContainer = this._color3AccordionContentContainer;
            this._c3AccordionElement.Name = "_c3AccordionElement";
            this._c3AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._c3AccordionElement.Text = "Color3";
            // 
            // _overlap12AccordionControlElement
            // 
            this._overlap12AccordionControlElement.ContentContainer = this._overlap12AccordionContentContainer;
            this._overlap12AccordionControlElement.Name = "_overlap12AccordionControlElement";
            this._overlap12AccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._overlap12AccordionControlElement.Text = "Overlap12";
            // 
            // _overlap23AccordionControlElement
            // 
            this._overlap23AccordionControlElement.ContentContainer = this._overlap23AccordionContentContainer;
            this._overlap23AccordionControlElement.Name = "_overlap23AccordionControlElement";
            this._overlap23AccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._overlap23AccordionControlElement.Text = "Overlap23";
            // 
            // _overlap13AccordionControlElement
            // 
            this._overlap13AccordionControlElement.ContentContainer = this._overlap13AccordionContentContainer;
            this._overlap13AccordionControlElement.Name = "_overlap13AccordionControlElement";
            this._overlap13AccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._overlap13AccordionControlElement.Text = "Overlap13";
            // 
            // _overlap123AccordionControlElement
            // 
            this._overlap123AccordionControlElement.ContentContainer = this._overlap123AccordionContentContainer;
            this._overlap123AccordionControlElement.Name = "_overlap123AccordionControlElement";
            this._overlap123AccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._overlap123AccordionControlElement.Text = "Overlap123";
            // 
            // _wholeWellAccordionElement
            // 
            this._wholeWellAccordionElement.ContentContainer = this._wholeWellAccordionContentContainer;
            this._wholeWellAccordionElement.Name = "_wholeWellAccordionElement";
            this._wholeWellAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._wholeWellAccordionElement.Text = "Whole Well";
            // 
            // BaProcDefEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.accordionControl1);
            this.MinimumSize = new System.Drawing.Size(283, 0);
            this.Name = "BaProcDefEditor";
            this.Size = new System.Drawing.Size(300, 872);
            ((System.ComponentModel.ISupportInitialize)(this._c2Tag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._c3Tag.Properties)).EndInit();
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
            this._color3AccordionContentContainer.ResumeLayout(false);
            this._color3AccordionContentContainer.PerformLayout();
            this._wholeWellAccordionContentContainer.ResumeLayout(false);
            this._overlap12AccordionContentContainer.ResumeLayout(false);
            this._overlap12AccordionContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap12GroupControl)).EndInit();
            this._overlap12GroupControl.ResumeLayout(false);
            this._overlap12GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap12TextEdit.Properties)).EndInit();
            this._overlap13AccordionContentContainer.ResumeLayout(false);
            this._overlap13AccordionContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap13GroupControl)).EndInit();
            this._overlap13GroupControl.ResumeLayout(false);
            this._overlap13GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap13TextEdit.Properties)).EndInit();
            this._overlap123AccordionContentContainer.ResumeLayout(false);
            this._overlap123AccordionContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap123GroupControl)).EndInit();
            this._overlap123GroupControl.ResumeLayout(false);
            this._overlap123GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap123TextEdit.Properties)).EndInit();
            this._overlap23AccordionContentContainer.ResumeLayout(false);
            this._overlap23AccordionContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap23GroupControl)).EndInit();
            this._overlap23GroupControl.ResumeLayout(false);
            this._overlap23GroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overlap23TextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
