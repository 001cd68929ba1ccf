using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    partial class AdherentSubPopProcDefEditor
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
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton1 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            DevExpress.XtraBars.Navigation.AccordionContextButton accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            this._color2ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopColorProcDefImageChannelEditor();
            this._color1ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopColorProcDefImageChannelEditor();
            this._adherentEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.AdherentProcDefEditor();
            this._confluenceEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.AdherentConfluenceProcDefEditor();
            this._seedEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.AdherentSeedProcDefEditor();
            this.accordionControl1 = new Solletra.Win.Controls.SnAccordion();
            this._hideButton = new System.Windows.Forms.Button();
            this._confluenceAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._seedAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._adherentAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._pTag = new DevExpress.XtraEditors.TextEdit();
            this._pObjNameInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._color1AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color2AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color3AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color3ProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Analysis.SubPopulation.SubPopColorProcDefImageChannelEditor();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._confluenceAccordianElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._seedAccordianElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._cellByCellAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c2AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c3AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._confluenceAccordionContentContainer.SuspendLayout();
            this._seedAccordionContentContainer.SuspendLayout();
            this._adherentAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).BeginInit();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._color3AccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _color2ProcDefImageChannelEditor
            // 
            this._color2ProcDefImageChannelEditor.Enabled = false;
            this._color2ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, -3);
            this._color2ProcDefImageChannelEditor.Name = "_color2ProcDefImageChannelEditor";
            this._color2ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 150);
            this._color2ProcDefImageChannelEditor.TabIndex = 37;
            // 
            // _color1ProcDefImageChannelEditor
            // 
            this._color1ProcDefImageChannelEditor.Enabled = false;
            this._color1ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, -4);
            this._color1ProcDefImageChannelEditor.Name = "_color1ProcDefImageChannelEditor";
            this._color1ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 150);
            this._color1ProcDefImageChannelEditor.TabIndex = 25;
            // 
            // _adherentEditor
            // 
            this._adherentEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._adherentEditor.Appearance.Options.UseBackColor = true;
            this._adherentEditor.AutoSize = true;
            this._adherentEditor.Location = new System.Drawing.Point(0, 31);
            this._adherentEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._adherentEditor.Name = "_adherentEditor";
            this._adherentEditor.Size = new System.Drawing.Size(300, 825);
            this._adherentEditor.TabIndex = 28;
            // 
            // _confluenceEditor
            // 
            this._confluenceEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._confluenceEditor.Appearance.Options.UseBackColor = true;
            this._confluenceEditor.AutoSize = true;
            this._confluenceEditor.Location = new System.Drawing.Point(0, 1);
            this._confluenceEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._confluenceEditor.Name = "_confluenceEditor";
            this._confluenceEditor.Size = new System.Drawing.Size(300, 825);
            this._confluenceEditor.TabIndex = 28;
            // 
            // _seedEditor
            // 
            this._seedEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._seedEditor.Appearance.Options.UseBackColor = true;
            this._seedEditor.AutoSize = true;
            this._seedEditor.Location = new System.Drawing.Point(0, 2);
            this._seedEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._seedEditor.Name = "_seedEditor";
            this._seedEditor.Size = new System.Drawing.Size(300, 825);
            this._seedEditor.TabIndex = 28;
            // 
            // accordionControl1
            // 
            this.accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.None;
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
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Controls.Add(this._confluenceAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._seedAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._adherentAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color3AccordionContentContainer);
            this.accordionControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._confluenceAccordianElement,
            this._seedAccordianElement,
            this._cellByCellAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._c3AccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
            this.accordionControl1.Size = new System.Drawing.Size(300, 736);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.Text = "s";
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
            // _confluenceAccordionContentContainer
            // 
            this._confluenceAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._confluenceAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._confluenceAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 360);
            this._confluenceAccordionContentContainer.Controls.Add(this._confluenceEditor);
            this._confluenceAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._confluenceAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._confluenceAccordionContentContainer.Name = "_confluenceAccordionContentContainer";
            this._confluenceAccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._confluenceAccordionContentContainer.TabIndex = 1;
            // 
            // _seedAccordionContentContainer
            // 
            this._seedAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._seedAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._seedAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 360);
            this._seedAccordionContentContainer.Controls.Add(this._seedEditor);
            this._seedAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._seedAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._seedAccordionContentContainer.Name = "_seedAccordionContentContainer";
            this._seedAccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._seedAccordionContentContainer.TabIndex = 1;
            // 
            // _adherentAccordionContentContainer
            // 
            this._adherentAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._adherentAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._adherentAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 360);
            this._adherentAccordionContentContainer.Controls.Add(this._pTag);
            this._adherentAccordionContentContainer.Controls.Add(this._pObjNameInfoBalloon);
            this._adherentAccordionContentContainer.Controls.Add(this.label2);
            this._adherentAccordionContentContainer.Controls.Add(this._adherentEditor);
            this._adherentAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adherentAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._adherentAccordionContentContainer.Name = "_adherentAccordionContentContainer";
            this._adherentAccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._adherentAccordionContentContainer.TabIndex = 1;
            // 
            // _pTag
            // 
            this._pTag.Location = new System.Drawing.Point(113, 4);
            this._pTag.Name = "_pTag";
            this._pTag.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._pTag.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._pTag.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._pTag.Properties.Appearance.Options.UseBackColor = true;
            this._pTag.Properties.Appearance.Options.UseFont = true;
            this._pTag.Properties.Appearance.Options.UseForeColor = true;
            this._pTag.Size = new System.Drawing.Size(133, 24);
            this._pTag.TabIndex = 30;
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
            this._pObjNameInfoBalloon.Location = new System.Drawing.Point(250, 7);
            this._pObjNameInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.Name = "_pObjNameInfoBalloon";
            this._pObjNameInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._pObjNameInfoBalloon.TabIndex = 31;
            this._pObjNameInfoBalloon.Visible = false;
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.label2.Appearance.ForeColor = System.Drawing.Color.White;
            this.label2.Appearance.Options.UseFont = true;
            this.label2.Appearance.Options.UseForeColor = true;
            this.label2.Location = new System.Drawing.Point(9, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 18);
            this.label2.TabIndex = 29;
            this.label2.Text = "Object Name";
            // 
            // _color1AccordionContentContainer
            // 
            this._color1AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color1AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color1AccordionContentContainer.Controls.Add(this._color1ProcDefImageChannelEditor);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._color1AccordionContentContainer.TabIndex = 3;
            // 
            // _color2AccordionContentContainer
            // 
            this._color2AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            this._color2AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color2AccordionContentContainer.Controls.Add(this._color2ProcDefImageChannelEditor);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _color3AccordionContentContainer
            // 
            this._color3AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color3AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color3AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 570);
            this._color3AccordionContentContainer.Controls.Add(this._color3ProcDefImageChannelEditor);
            this._color3AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color3AccordionContentContainer.Name = "_color3AccordionContentContainer";
            this._color3AccordionContentContainer.Size = new System.Drawing.Size(300, 574);
            this._color3AccordionContentContainer.TabIndex = 41;
            // 
            // _color3ProcDefImageChannelEditor
            // 
            this._color3ProcDefImageChannelEditor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3ProcDefImageChannelEditor.Appearance.Options.UseFont = true;
            this._color3ProcDefImageChannelEditor.Enabled = false;
            this._color3ProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 0);
            this._color3ProcDefImageChannelEditor.Name = "_color3ProcDefImageChannelEditor";
            this._color3ProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 150);
            this._color3ProcDefImageChannelEditor.TabIndex = 0;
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
            accordionContextButton1.AppearanceNormal.Image = Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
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
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._titleAccordionControlElement.Text = "Analysis Definition";
            this._titleAccordionControlElement.Click += new System.EventHandler(this._titleAccordionControlElement_Click);
            // 
            // _confluenceAccordianElement
            // 
            this._confluenceAccordianElement.ContentContainer = this._confluenceAccordionContentContainer;
            this._confluenceAccordianElement.Expanded = true;
            this._confluenceAccordianElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Indent),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this._confluenceAccordianElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.SizeToFit;
            this._confluenceAccordianElement.Name = "_confluenceAccordianElement";
            this._confluenceAccordianElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._confluenceAccordianElement.Text = "Cell Boundary";
            // 
            // _seedAccordianElement
            // 
            this._seedAccordianElement.ContentContainer = this._seedAccordionContentContainer;
            this._seedAccordianElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Indent),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this._seedAccordianElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.SizeToFit;
            this._seedAccordianElement.Name = "_seedAccordianElement";
            this._seedAccordianElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._seedAccordianElement.Text = "Seed";
            // 
            // _cellByCellAccordionElement
            // 
            this._cellByCellAccordionElement.ContentContainer = this._adherentAccordionContentContainer;
            this._cellByCellAccordionElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Indent),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Glyph),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this._cellByCellAccordionElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.SizeToFit;
            this._cellByCellAccordionElement.Name = "_cellByCellAccordionElement";
            this._cellByCellAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._cellByCellAccordionElement.Text = "Cell-By-cell";
            // 
            // _c1AccordionElement
            // 
            this._c1AccordionElement.ContentContainer = this._color1AccordionContentContainer;
            this._c1AccordionElement.Name = "_c1AccordionElement";
            this._c1AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c1AccordionElement.Text = "Color1";
            // 
            // _c2AccordionElement
            // 
            this._c2AccordionElement.ContentContainer = this._color2AccordionContentContainer;
            this._c2AccordionElement.Name = "_c2AccordionElement";
            this._c2AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c2AccordionElement.Text = "Color2";
            // 
            // _c3AccordionElement
            // 
            this._c3AccordionElement.ContentContainer = this._color3AccordionContentContainer;
            this._c3AccordionElement.Name = "_c3AccordionElement";
            this._c3AccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._c3AccordionElement.Text = "Color3";
            // 
            // AdherentSubPopProcDefEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.MinimumSize = new System.Drawing.Size(283, 0);
            this.Name = "AdherentSubPopProcDefEditor";
            this.Size = new System.Drawing.Size(300, 736);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._confluenceAccordionContentContainer.ResumeLayout(false);
            this._confluenceAccordionContentContainer.PerformLayout();
            this._seedAccordionContentContainer.ResumeLayout(false);
            this._seedAccordionContentContainer.PerformLayout();
            this._adherentAccordionContentContainer.ResumeLayout(false);
            this._adherentAccordionContentContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pTag.Properties)).EndInit();
            this._color1AccordionContentContainer.ResumeLayout(false);
            this._color2AccordionContentContainer.ResumeLayout(false);
            this._color3AccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Jobs.SegmentPhase.AdherentProcDefEditor _adherentEditor;
        private Jobs.SegmentPhase.AdherentConfluenceProcDefEditor _confluenceEditor;
        private Jobs.SegmentPhase.AdherentSeedProcDefEditor _seedEditor;
        private SnAccordion accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _cellByCellAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _adherentAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _confluenceAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _seedAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c1AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c2AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color1AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color2AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private System.Windows.Forms.Button _hideButton;
        private SubPopColorProcDefImageChannelEditor _color2ProcDefImageChannelEditor;
        private SubPopColorProcDefImageChannelEditor _color1ProcDefImageChannelEditor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _confluenceAccordianElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _seedAccordianElement;
        private DevExpress.XtraEditors.TextEdit _pTag;
        private InformationBalloon _pObjNameInfoBalloon;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color3AccordionContentContainer;
        private SubPopColorProcDefImageChannelEditor _color3ProcDefImageChannelEditor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c3AccordionElement;
    }
}
