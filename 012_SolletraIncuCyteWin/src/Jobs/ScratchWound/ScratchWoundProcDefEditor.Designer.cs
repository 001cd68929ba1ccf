using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.ScratchWound
{
    partial class ScratchWoundProcDefEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this._PhaseProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.BasicPhaseProcDefImageChannelEditor();
            this._c1InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c1ObjNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._c1ObjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._c1Editor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._c2InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c2ObjNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._c2ObjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._c2Editor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this.accordionControl1 = new Solletra.Win.Controls.SnAccordion();
            this._phaseAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color1AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color2AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._color3AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._c3Editor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
            this._c3InfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._c3ObjNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._c3ObjectNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this._hideButton = new System.Windows.Forms.Button();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._phaseAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c1AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c2AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._c3AccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this._c1ObjNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._c2ObjNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._phaseAccordionContentContainer.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this._color3AccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._c3ObjNameTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _PhaseProcDefImageChannelEditor
            // 
            this._PhaseProcDefImageChannelEditor.AutoSize = true;
            this._PhaseProcDefImageChannelEditor.Location = new System.Drawing.Point(0, 0);
            this._PhaseProcDefImageChannelEditor.MinimumSize = new System.Drawing.Size(278, 0);
            this._PhaseProcDefImageChannelEditor.Name = "_PhaseProcDefImageChannelEditor";
            this._PhaseProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 322);
            this._PhaseProcDefImageChannelEditor.TabIndex = 4;
            // 
            // _c1InfoBalloon
            // 
            this._c1InfoBalloon.BalloonText = "";
            this._c1InfoBalloon.BalloonTitle = "";
            this._c1InfoBalloon.ContentImage = null;
            this._c1InfoBalloon.CustomIcon = null;
            this._c1InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._c1InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._c1InfoBalloon.Location = new System.Drawing.Point(264, 8);
            this._c1InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._c1InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._c1InfoBalloon.Name = "_c1InfoBalloon";
            this._c1InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._c1InfoBalloon.TabIndex = 28;
            this._c1InfoBalloon.Visible = false;
            // 
            // _c1ObjNameTextBox
            // 
            this._c1ObjNameTextBox.Location = new System.Drawing.Point(112, 6);
            this._c1ObjNameTextBox.Name = "_c1ObjNameTextBox";
            this._c1ObjNameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c1ObjNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c1ObjNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c1ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c1ObjNameTextBox.Size = new System.Drawing.Size(150, 24);
            this._c1ObjNameTextBox.TabIndex = 27;
            // 
            // _c1ObjectNameLabelControl
            // 
            this._c1ObjectNameLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c1ObjectNameLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._c1ObjectNameLabelControl.Appearance.Options.UseFont = true;
            this._c1ObjectNameLabelControl.Appearance.Options.UseForeColor = true;
            this._c1ObjectNameLabelControl.Location = new System.Drawing.Point(8, 9);
            this._c1ObjectNameLabelControl.Name = "_c1ObjectNameLabelControl";
            this._c1ObjectNameLabelControl.Size = new System.Drawing.Size(91, 18);
            this._c1ObjectNameLabelControl.TabIndex = 26;
            this._c1ObjectNameLabelControl.Text = "Object Name";
            // 
            // _c1Editor
            // 
            this._c1Editor.Enabled = false;
            this._c1Editor.Location = new System.Drawing.Point(0, 31);
            this._c1Editor.Name = "_c1Editor";
            this._c1Editor.Size = new System.Drawing.Size(300, 533);
            this._c1Editor.TabIndex = 0;
            // 
            // _c2InfoBalloon
            // 
            this._c2InfoBalloon.BalloonText = "";
            this._c2InfoBalloon.BalloonTitle = "";
            this._c2InfoBalloon.ContentImage = null;
            this._c2InfoBalloon.CustomIcon = null;
            this._c2InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._c2InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._c2InfoBalloon.Location = new System.Drawing.Point(264, 8);
            this._c2InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._c2InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._c2InfoBalloon.Name = "_c2InfoBalloon";
            this._c2InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._c2InfoBalloon.TabIndex = 33;
            this._c2InfoBalloon.Visible = false;
            // 
            // _c2ObjNameTextBox
            // 
            this._c2ObjNameTextBox.Location = new System.Drawing.Point(112, 6);
            this._c2ObjNameTextBox.Name = "_c2ObjNameTextBox";
            this._c2ObjNameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c2ObjNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c2ObjNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c2ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c2ObjNameTextBox.Size = new System.Drawing.Size(150, 24);
            this._c2ObjNameTextBox.TabIndex = 32;
            // 
            // _c2ObjectNameLabelControl
            // 
            this._c2ObjectNameLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c2ObjectNameLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._c2ObjectNameLabelControl.Appearance.Options.UseFont = true;
            this._c2ObjectNameLabelControl.Appearance.Options.UseForeColor = true;
            this._c2ObjectNameLabelControl.Location = new System.Drawing.Point(8, 9);
            this._c2ObjectNameLabelControl.Name = "_c2ObjectNameLabelControl";
            this._c2ObjectNameLabelControl.Size = new System.Drawing.Size(91, 18);
            this._c2ObjectNameLabelControl.TabIndex = 31;
            this._c2ObjectNameLabelControl.Text = "Object Name";
            // 
            // _c2Editor
            // 
            this._c2Editor.Enabled = false;
            this._c2Editor.Location = new System.Drawing.Point(0, 31);
            this._c2Editor.Name = "_c2Editor";
            this._c2Editor.Size = new System.Drawing.Size(300, 535);
            this._c2Editor.TabIndex = 29;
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
            this.accordionControl1.Controls.Add(this._phaseAccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color3AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._phaseAccordionElement,
            this._c1AccordionElement,
            this._c2AccordionElement,
            this._c3AccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.ScrollIndicator;
            this.accordionControl1.Size = new System.Drawing.Size(300, 888);
            this.accordionControl1.TabIndex = 2;
            this.accordionControl1.Text = "accordionControl1";
            // 
            // _phaseAccordionContentContainer
            // 
            this._phaseAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 322);
            this._phaseAccordionContentContainer.Controls.Add(this._PhaseProcDefImageChannelEditor);
            this._phaseAccordionContentContainer.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._phaseAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
            this._phaseAccordionContentContainer.Name = "_phaseAccordionContentContainer";
            this._phaseAccordionContentContainer.Size = new System.Drawing.Size(300, 812);
            this._phaseAccordionContentContainer.TabIndex = 1;
            // 
            // _color1AccordionContentContainer
            // 
            this._color1AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 560);
            this._color1AccordionContentContainer.Controls.Add(this._c1InfoBalloon);
            this._color1AccordionContentContainer.Controls.Add(this._c1Editor);
            this._color1AccordionContentContainer.Controls.Add(this._c1ObjectNameLabelControl);
            this._color1AccordionContentContainer.Controls.Add(this._c1ObjNameTextBox);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 812);
            this._color1AccordionContentContainer.TabIndex = 3;
            // 
            // _color2AccordionContentContainer
            // 
            this._color2AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 560);
            this._color2AccordionContentContainer.Controls.Add(this._c2InfoBalloon);
            this._color2AccordionContentContainer.Controls.Add(this._c2Editor);
            this._color2AccordionContentContainer.Controls.Add(this._c2ObjNameTextBox);
            this._color2AccordionContentContainer.Controls.Add(this._c2ObjectNameLabelControl);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 812);
            this._color2AccordionContentContainer.TabIndex = 5;
            // 
            // _color3AccordionContentContainer
            // 
            this._color3AccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._color3AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color3AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 560);
            this._color3AccordionContentContainer.Controls.Add(this._c3Editor);
            this._color3AccordionContentContainer.Controls.Add(this._c3InfoBalloon);
            this._color3AccordionContentContainer.Controls.Add(this._c3ObjNameTextBox);
            this._color3AccordionContentContainer.Controls.Add(this._c3ObjectNameLabelControl);
            this._color3AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color3AccordionContentContainer.Name = "_color3AccordionContentContainer";
            this._color3AccordionContentContainer.Size = new System.Drawing.Size(300, 812);
            this._color3AccordionContentContainer.TabIndex = 44;
            // 
            // _c3Editor
            // 
            this._c3Editor.Enabled = false;
            this._c3Editor.Location = new System.Drawing.Point(0, 31);
            this._c3Editor.Name = "_c3Editor";
            this._c3Editor.Size = new System.Drawing.Size(300, 533);
            this._c3Editor.TabIndex = 35;
            // 
            // _c3InfoBalloon
            // 
            this._c3InfoBalloon.BalloonText = "";
            this._c3InfoBalloon.BalloonTitle = "";
            this._c3InfoBalloon.ContentImage = null;
            this._c3InfoBalloon.CustomIcon = null;
            this._c3InfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._c3InfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._c3InfoBalloon.Location = new System.Drawing.Point(264, 8);
            this._c3InfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._c3InfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._c3InfoBalloon.Name = "_c3InfoBalloon";
            this._c3InfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._c3InfoBalloon.TabIndex = 34;
            this._c3InfoBalloon.Visible = false;
            // 
            // _c3ObjNameTextBox
            // 
            this._c3ObjNameTextBox.Location = new System.Drawing.Point(112, 6);
            this._c3ObjNameTextBox.Name = "_c3ObjNameTextBox";
            this._c3ObjNameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._c3ObjNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c3ObjNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._c3ObjNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._c3ObjNameTextBox.Size = new System.Drawing.Size(150, 24);
            this._c3ObjNameTextBox.TabIndex = 33;
            // 
            // _c3ObjectNameLabelControl
            // 
            this._c3ObjectNameLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._c3ObjectNameLabelControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._c3ObjectNameLabelControl.Appearance.Options.UseFont = true;
            this._c3ObjectNameLabelControl.Appearance.Options.UseForeColor = true;
            this._c3ObjectNameLabelControl.Location = new System.Drawing.Point(8, 9);
            this._c3ObjectNameLabelControl.Name = "_c3ObjectNameLabelControl";
            this._c3ObjectNameLabelControl.Size = new System.Drawing.Size(91, 18);
            this._c3ObjectNameLabelControl.TabIndex = 32;
            this._c3ObjectNameLabelControl.Text = "Object Name";
            // 
            // _hideButton
            // 
            this._hideButton.BackColor = System.Drawing.Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new System.Drawing.Point(248, 5);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(40, 40);
            this._hideButton.TabIndex = 42;
            this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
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
            this._titleAccordionControlElement.HeaderControl = this._hideButton;
            this._titleAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._titleAccordionControlElement.Text = "Analysis Definition";
            this._titleAccordionControlElement.Click += new System.EventHandler(this._titleAccordionControlElement_Click);
            // 
            // _phaseAccordionElement
            // 
            this._phaseAccordionElement.ContentContainer = this._phaseAccordionContentContainer;
            this._phaseAccordionElement.ImageOptions.ImageLayoutMode = DevExpress.XtraBars.Navigation.ImageLayoutMode.Squeeze;
            this._phaseAccordionElement.Name = "_phaseAccordionElement";
            this._phaseAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._phaseAccordionElement.Text = "Phase";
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
            // ScratchWoundProcDefEditor
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.Name = "ScratchWoundProcDefEditor";
            this.Size = new System.Drawing.Size(300, 888);
            ((System.ComponentModel.ISupportInitialize)(this._c1ObjNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._c2ObjNameTextBox.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this._c3ObjNameTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Solletra.IncuCyte.Win.Jobs.SegmentPhase.BasicPhaseProcDefImageChannelEditor _PhaseProcDefImageChannelEditor;
        private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _c1Editor;
        private Solletra.Win.Controls.InformationBalloon _c1InfoBalloon;
        private DevExpress.XtraEditors.TextEdit _c1ObjNameTextBox;
        private DevExpress.XtraEditors.LabelControl _c1ObjectNameLabelControl;
        private Solletra.Win.Controls.InformationBalloon _c2InfoBalloon;
        private DevExpress.XtraEditors.TextEdit _c2ObjNameTextBox;
        private DevExpress.XtraEditors.LabelControl _c2ObjectNameLabelControl;
        private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _c2Editor;
        private Solletra.Win.Controls.SnAccordion accordionControl1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _phaseAccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color1AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color2AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _phaseAccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c1AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c2AccordionElement;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
        private System.Windows.Forms.Button _hideButton;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer _color3AccordionContentContainer;
        private DevExpress.XtraBars.Navigation.AccordionControlElement _c3AccordionElement;
        private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _c3Editor;
        private Solletra.Win.Controls.InformationBalloon _c3InfoBalloon;
        private DevExpress.XtraEditors.TextEdit _c3ObjNameTextBox;
        private DevExpress.XtraEditors.LabelControl _c3ObjectNameLabelControl;

        #region Private Instance Declarations

        private bool _showTitleElement = true;

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// Returns the property/variable concerning ShowTitleElement.
        /// </summary> 
        public bool ShowTitleElement
        {
            get
            {
                return _showTitleElement;
            }
            set
            {
                _showTitleElement = value;
                _titleAccordionControlElement.Visible = value;
            }
        }
        #endregion

        public string C1Tag => _c1ObjNameTextBox.Text.FilterOutCharsInvalidForXml();
        public string C2Tag => _c2ObjNameTextBox.Text.FilterOutCharsInvalidForXml();
        public string C3Tag => _c3ObjNameTextBox.Text.FilterOutCharsInvalidForXml();

        public Action CollapseTriggered { get; set; }

        private void _hideButton_Click(object sender, EventArgs e)
        {
            CollapseTriggered?.Invoke();
        }

        public event Action<bool> ProcDefChanged = (_) => { };

        private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
        private bool _hideButtonInUse = true;
    }
}
