using DevExpress.Utils;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors
{
    partial class ProcessingKeepoutMaskEditor
    {
        /// <summary>
        /// 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private VesselViewing.DeepViews.RollUps.RollupCheckEdit _mask;
        private PanelControl _controlPanel;
        private SnColorPicker _maskColorButton;
        private SnRoundToggleSwitchControl _maskOutlines;
        private SnSimpleTrackBarControl _maskOutlineWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        
        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        protected override void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            this._controlPanel = new DevExpress.XtraEditors.PanelControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._maskColorButton = new Solletra.Win.Controls.SnColorPicker();
            this.label1 = new System.Windows.Forms.Label();
            this._maskOutlines = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._maskOutlineWidth = new Solletra.Win.Controls.SnSimpleTrackBarControl();
            this._mask = new Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps.RollupCheckEdit();

            ((System.ComponentModel.ISupportInitialize)(this._controlPanel)).BeginInit();
            this._controlPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // _controlPanel
            //
            this._controlPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._controlPanel.Appearance.Options.UseBackColor = true;
            this._controlPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._controlPanel.Controls.Add(this.label3);
            this._controlPanel.Controls.Add(this.label2);
            this._controlPanel.Controls.Add(this._maskColorButton);
            this._controlPanel.Controls.Add(this.label1);
            this._controlPanel.Controls.Add(this._maskOutlines);
            this._controlPanel.Controls.Add(this._maskOutlineWidth);
            this._controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._controlPanel.Location = new System.Drawing.Point(0, 0);
            this._controlPanel.Name = "_controlPanel";
            this._controlPanel.Size = new System.Drawing.Size(276, 120);
            this._controlPanel.TabIndex = 5;
            this._controlPanel.UseDisabledStatePainter = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(50, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 16);
            this.label3.TabIndex = 15;
            this.label3.Text = "Mask Color";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(50, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 10;
            this.label2.Text = "Outline Width";
            // 
            // _maskColorButton
            // 
            this._maskColorButton.BackColor = System.Drawing.Color.Transparent;
            this._maskColorButton.Color = System.Drawing.Color.Red;
            this._maskColorButton.Location = new System.Drawing.Point(149, 85);
            this._maskColorButton.Name = "_maskColorButton";
            this._maskColorButton.Size = new System.Drawing.Size(19, 18);
            this._maskColorButton.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(50, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Outlines";
            // 
            // _maskOutlines
            // 
            this._maskOutlines.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._maskOutlines.Checked = false;
            this._maskOutlines.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._maskOutlines.CheckedText = "ON";
            this._maskOutlines.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maskOutlines.ForeColor = System.Drawing.Color.LightGray;
            this._maskOutlines.Location = new System.Drawing.Point(143, 4);
            this._maskOutlines.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._maskOutlines.Name = "_maskOutlines";
            this._maskOutlines.Size = new System.Drawing.Size(91, 36);
            this._maskOutlines.TabIndex = 6;
            this._maskOutlines.ToggleColor = System.Drawing.Color.Silver;
            this._maskOutlines.UncheckedColor = System.Drawing.Color.Black;
            this._maskOutlines.UncheckedText = "OFF";
            // 
            // _maskOutlineWidth
            // 
            this._maskOutlineWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._maskOutlineWidth.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maskOutlineWidth.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._maskOutlineWidth.LargeChange = 5;
            this._maskOutlineWidth.LineColor = System.Drawing.Color.DarkGray;
            this._maskOutlineWidth.Location = new System.Drawing.Point(143, 45);
            this._maskOutlineWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this._maskOutlineWidth.Name = "_maskOutlineWidth";
            this._maskOutlineWidth.ShowValueInline = true;
            this._maskOutlineWidth.ShowValueToolTip = true;
            this._maskOutlineWidth.Size = new System.Drawing.Size(130, 30);
            toolTipTitleItem1.Text = "Outline Width:";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._maskOutlineWidth.SuperTip = superToolTip1;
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
            // _mask
            // 

            this._mask.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._mask.CheckEditFont = new System.Drawing.Font("Arial", 12F);
            this._mask.CheckEditForeColor = System.Drawing.Color.LightGray;
            this._mask.CheckEditText = "checkEdit1";
            this._mask.Location = new System.Drawing.Point(256, 48);
            this._mask.Name = "_mask";
            this._mask.Padding = new System.Windows.Forms.Padding(2);
            this._mask.Size = new System.Drawing.Size(151, 19);
            this._mask.TabIndex = 2;
            this._mask.Visible = false;
            //
            // ProcessingKeepoutMaskEditor
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._controlPanel);
            this.Controls.Add(this._mask);
            this.Name = "ProcessingKeepoutMaskEditor";
            this.Size = new System.Drawing.Size(276, 120);
            ((System.ComponentModel.ISupportInitialize)(this._controlPanel)).EndInit();
            this._controlPanel.ResumeLayout(false);
            this._controlPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
