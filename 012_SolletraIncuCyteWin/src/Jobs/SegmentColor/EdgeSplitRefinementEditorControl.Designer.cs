using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    partial class EdgeSplitRefinementEditorControl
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();

            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this._edgeSensitivityTrackBar = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Appearance.Font = new System.Drawing.Font("Arial", 9.75f);
            this.label5.Appearance.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(28, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "Edge Sensitivity";
            // 
            // _edgeSensitivityTrackBar
            // 
            this._edgeSensitivityTrackBar.BackColor = System.Drawing.Color.Transparent;
            this._edgeSensitivityTrackBar.Font = new System.Drawing.Font("Arial", 9.75f);
            this._edgeSensitivityTrackBar.ForeColor = System.Drawing.Color.LightGray;
            this._edgeSensitivityTrackBar.LargeChange = 5;
            this._edgeSensitivityTrackBar.LineColor = System.Drawing.Color.DarkGray;
            this._edgeSensitivityTrackBar.Location = new System.Drawing.Point(88, 19);
            this._edgeSensitivityTrackBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._edgeSensitivityTrackBar.Name = "_edgeSensitivityTrackBar";
            this._edgeSensitivityTrackBar.ShowValueInline = true;
            this._edgeSensitivityTrackBar.ShowValueToolTip = true;
            this._edgeSensitivityTrackBar.Size = new System.Drawing.Size(185, 27);
            toolTipTitleItem1.Text = "Edge Sensitivity";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._edgeSensitivityTrackBar.SuperTip = superToolTip1;
            this._edgeSensitivityTrackBar.TabIndex = 1;
            this._edgeSensitivityTrackBar.ThumbColor = System.Drawing.Color.WhiteSmoke;
            this._edgeSensitivityTrackBar.TickFrequency = 1;
            this._edgeSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this._edgeSensitivityTrackBar.ToolTipController = null;
            this._edgeSensitivityTrackBar.TrackBarMax = 20;
            this._edgeSensitivityTrackBar.TrackBarMin = -20;
            this._edgeSensitivityTrackBar.TrackbarThickness = 2;
            this._edgeSensitivityTrackBar.TrackbarThumbDiameter = 12;
            this._edgeSensitivityTrackBar.Value = 0;
            // 
            // EdgeSplitRefinementEditorControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._edgeSensitivityTrackBar);
            this.Controls.Add(this.label5);
            this.MinimumSize = new System.Drawing.Size(276, 50);
            this.Name = "EdgeSplitRefinementEditorControl";
            this.Size = new System.Drawing.Size(276, 50);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl label5;
        protected SnSimpleTrackBarControl _edgeSensitivityTrackBar;
    }
}
