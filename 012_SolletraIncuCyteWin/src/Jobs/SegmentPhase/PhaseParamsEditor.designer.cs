using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Math = System.Math;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    partial class PhaseParamsEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private GroupControl _parameters;
        private SnSimpleTrackBarControl _modelAdjustment;
        private InformationBalloon _segmentationInfoBalloon;
        private LabelControl label6;
        private LabelControl label5;
        private LabelControl label4;
        private LabelControl _trackBarValueLabel;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this._parameters = new DevExpress.XtraEditors.GroupControl();
            this._trackBarValueLabel = new DevExpress.XtraEditors.LabelControl();
            this._modelAdjustment = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._segmentationInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).BeginInit();
            this._parameters.SuspendLayout();
            this.SuspendLayout();
            // 
            // _parameters
            // 
            this._parameters.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._parameters.Appearance.Options.UseBorderColor = true;
            this._parameters.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._parameters.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._parameters.AppearanceCaption.Options.UseFont = true;
            this._parameters.AppearanceCaption.Options.UseForeColor = true;
            this._parameters.AutoSize = true;
            this._parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._parameters.Controls.Add(this._trackBarValueLabel);
            this._parameters.Controls.Add(this._modelAdjustment);
            this._parameters.Controls.Add(this._segmentationInfoBalloon);
            this._parameters.Controls.Add(this.label6);
            this._parameters.Controls.Add(this.label5);
            this._parameters.Controls.Add(this.label4);
            this._parameters.Location = new System.Drawing.Point(0, 0);
            this._parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parameters.LookAndFeel.UseWindowsXPTheme = true;
            this._parameters.Margin = new System.Windows.Forms.Padding(0);
            this._parameters.Name = "_parameters";
            this._parameters.Padding = new System.Windows.Forms.Padding(2);
            this._parameters.Size = new System.Drawing.Size(314, 154);
            this._parameters.TabIndex = 8;
            this._parameters.Text = "Segmentation";
            this._parameters.UseDisabledStatePainter = false;
            // 
            // _trackBarValueLabel
            // 
            this._trackBarValueLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._trackBarValueLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._trackBarValueLabel.Location = new System.Drawing.Point(193, 31);
            this._trackBarValueLabel.Name = "_trackBarValueLabel";
            this._trackBarValueLabel.Size = new System.Drawing.Size(15, 16);
            this._trackBarValueLabel.TabIndex = 9;
            this._trackBarValueLabel.Text = "val";
            // 
            // _modelAdjustment
            // 
            this._modelAdjustment.BackColor = System.Drawing.Color.Transparent;
            this._modelAdjustment.Font = new System.Drawing.Font("Arial", 9.75F);
            this._modelAdjustment.ForeColor = System.Drawing.Color.LightGray;
            this._modelAdjustment.LargeChange = 5;
            this._modelAdjustment.LineColor = System.Drawing.Color.DarkGray;
            this._modelAdjustment.Location = new System.Drawing.Point(107, 53);
            this._modelAdjustment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._modelAdjustment.Name = "_modelAdjustment";
            this._modelAdjustment.ShowValueInline = false;
            this._modelAdjustment.ShowValueToolTip = true;
            this._modelAdjustment.Size = new System.Drawing.Size(121, 36);
            toolTipTitleItem1.Text = "Model Adjustment:";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "test";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this._modelAdjustment.SuperTip = superToolTip1;
            this._modelAdjustment.TabIndex = 7;
            this._modelAdjustment.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._modelAdjustment.TickFrequency = 1;
            this._modelAdjustment.TickStyle = System.Windows.Forms.TickStyle.None;
            this._modelAdjustment.ToolTipController = null;
            this._modelAdjustment.TrackBarMax = 20;
            this._modelAdjustment.TrackBarMin = 0;
            this._modelAdjustment.TrackbarThickness = 2;
            this._modelAdjustment.TrackbarThumbDiameter = 12;
            this._modelAdjustment.Value = 0;
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._segmentationInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Large;
            this._segmentationInfoBalloon.Location = new System.Drawing.Point(245, 29);
            this._segmentationInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 5;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label6.Appearance.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(29, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Background";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label5.Appearance.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(231, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Cells";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(29, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(154, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Segmentation Adjustment:";
            // 
            // PhaseParamsEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._parameters);
            this.Name = "PhaseParamsEditor";
            this.Size = new System.Drawing.Size(262, 89);
            ((System.ComponentModel.ISupportInitialize)(this._parameters)).EndInit();
            this._parameters.ResumeLayout(false);
            this._parameters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
