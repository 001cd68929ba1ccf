using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra;
using Solletra.Drawing;
using Solletra.FlowControl;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.Win.Controls;
using Pair = System.Collections.Generic.KeyValuePair<int,int>;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public partial class DvMaskBlendControl : DvBlendControlBase, IDvBlendControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
			this._maskOutlines = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
			this._maskOutlineWidth = new Solletra.Win.Controls.SnSimpleTrackBarControl();
			this._maskColorButton = new Solletra.Win.Controls.SnColorPicker();
			this._maskColorLabel = new DevExpress.XtraEditors.LabelControl();
			this._outlineWidthLabel = new DevExpress.XtraEditors.LabelControl();
			this._outlinesLabel = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// _maskOutlines
			// 
			this._maskOutlines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._maskOutlines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._maskOutlines.Checked = true;
			this._maskOutlines.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
			this._maskOutlines.CheckedText = "ON";
			this._maskOutlines.ForeColor = System.Drawing.Color.White;
			this._maskOutlines.LabelFont = new System.Drawing.Font("Arial", 9F);
			this._maskOutlines.Location = new System.Drawing.Point(108, 3);
			this._maskOutlines.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this._maskOutlines.Name = "_maskOutlines";
			this._maskOutlines.Size = new System.Drawing.Size(102, 34);
			this._maskOutlines.TabIndex = 6;
			this._maskOutlines.ToggleColor = System.Drawing.Color.Silver;
			this._maskOutlines.UncheckedColor = System.Drawing.Color.Black;
			this._maskOutlines.UncheckedText = "OFF";
			// 
			// _maskOutlineWidth
			// 
			this._maskOutlineWidth.AllowLabelAutoSize = false;
			this._maskOutlineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._maskOutlineWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._maskOutlineWidth.ForeColor = System.Drawing.Color.WhiteSmoke;
			this._maskOutlineWidth.InvertLayout = false;
			this._maskOutlineWidth.LargeChange = 5;
			this._maskOutlineWidth.LineColor = System.Drawing.Color.DarkGray;
			this._maskOutlineWidth.Location = new System.Drawing.Point(106, 39);
			this._maskOutlineWidth.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this._maskOutlineWidth.Name = "_maskOutlineWidth";
			this._maskOutlineWidth.ShowValueInline = true;
			this._maskOutlineWidth.ShowValueToolTip = false;
			this._maskOutlineWidth.Size = new System.Drawing.Size(100, 25);
			this._maskOutlineWidth.SuperTip = null;
			this._maskOutlineWidth.TabIndex = 1;
			this._maskOutlineWidth.ThumbColor = System.Drawing.Color.WhiteSmoke;
			this._maskOutlineWidth.TickFrequency = 1;
			this._maskOutlineWidth.TickStyle = System.Windows.Forms.TickStyle.None;
			this._maskOutlineWidth.ToolTipController = null;
			this._maskOutlineWidth.TrackBarMax = 10;
			this._maskOutlineWidth.TrackBarMin = 1;
			this._maskOutlineWidth.TrackbarThickness = 2;
			this._maskOutlineWidth.TrackbarThumbDiameter = 12;
			this._maskOutlineWidth.Value = 1;
			// 
			// _maskColorButton
			// 
			this._maskColorButton.BackColor = System.Drawing.Color.Transparent;
			this._maskColorButton.Color = System.Drawing.Color.Red;
			this._maskColorButton.Location = new System.Drawing.Point(110, 71);
			this._maskColorButton.Name = "_maskColorButton";
			this._maskColorButton.Size = new System.Drawing.Size(20, 20);
			this._maskColorButton.TabIndex = 7;
			// 
			// _maskColorLabel
			// 
			this._maskColorLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._maskColorLabel.Appearance.Options.UseFont = true;
			this._maskColorLabel.Location = new System.Drawing.Point(3, 73);
			this._maskColorLabel.Name = "_maskColorLabel";
			this._maskColorLabel.Size = new System.Drawing.Size(81, 18);
			this._maskColorLabel.TabIndex = 13;
			this._maskColorLabel.Text = "Mask Color";
			// 
			// _outlineWidthLabel
			// 
			this._outlineWidthLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._outlineWidthLabel.Appearance.Options.UseFont = true;
			this._outlineWidthLabel.Location = new System.Drawing.Point(3, 43);
			this._outlineWidthLabel.Name = "_outlineWidthLabel";
			this._outlineWidthLabel.Size = new System.Drawing.Size(92, 18);
			this._outlineWidthLabel.TabIndex = 12;
			this._outlineWidthLabel.Text = "Outline Width";
			// 
			// _outlinesLabel
			// 
			this._outlinesLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this._outlinesLabel.Appearance.Options.UseFont = true;
			this._outlinesLabel.Location = new System.Drawing.Point(3, 10);
			this._outlinesLabel.Name = "_outlinesLabel";
			this._outlinesLabel.Size = new System.Drawing.Size(56, 18);
			this._outlinesLabel.TabIndex = 11;
			this._outlinesLabel.Text = "Outlines";
			// 
			// DvMaskBlendControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
			this.Appearance.ForeColor = System.Drawing.Color.LightGray;
			this.Appearance.Options.UseBackColor = true;
			this.Appearance.Options.UseFont = true;
			this.Appearance.Options.UseForeColor = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._maskColorLabel);
			this.Controls.Add(this._outlineWidthLabel);
			this.Controls.Add(this._outlinesLabel);
			this.Controls.Add(this._maskOutlines);
			this.Controls.Add(this._maskOutlineWidth);
			this.Controls.Add(this._maskColorButton);
			this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.Name = "DvMaskBlendControl";
			this.Size = new System.Drawing.Size(215, 65);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion

		private Solletra.Win.Controls.SnColorPicker    _maskColorButton;
		private Solletra.Win.Controls.SnRoundToggleSwitchControl _maskOutlines;
		private Solletra.Win.Controls.SnSimpleTrackBarControl _maskOutlineWidth;
		private DevExpress.XtraEditors.LabelControl _maskColorLabel;
		private DevExpress.XtraEditors.LabelControl _outlineWidthLabel;
		private DevExpress.XtraEditors.LabelControl _outlinesLabel;
    }
}
