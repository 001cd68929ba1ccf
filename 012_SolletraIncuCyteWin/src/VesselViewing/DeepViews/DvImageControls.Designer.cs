using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    partial class DvImageControls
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
        private void InitializeComponent()
        {
            this._flowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this._spacerLabel = new System.Windows.Forms.Label();
            this._zmInBtn = new System.Windows.Forms.Button();
            this._zmOutBtn = new System.Windows.Forms.Button();
            this._fullVesselBtn = new System.Windows.Forms.Button();
            this._nxtTimeBtn = new System.Windows.Forms.Button();
            this._prevTimeBtn = new System.Windows.Forms.Button();
            this._slideShowButton = new System.Windows.Forms.Button();
            this._rulerToolButton = new Solletra.Win.Controls.SnCheckButton();
            this._legendOverlayButton = new Solletra.Win.Controls.SnCheckButton();
            this._colorMapScale = new Solletra.Win.Controls.SnCheckButton();
            this._flowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _flowLayout
            // 
            this._flowLayout.Controls.Add(this._zmInBtn);
            this._flowLayout.Controls.Add(this._zmOutBtn);
            this._flowLayout.Controls.Add(this._fullVesselBtn);
            this._flowLayout.Controls.Add(this._nxtTimeBtn);
            this._flowLayout.Controls.Add(this._prevTimeBtn);
            this._flowLayout.Controls.Add(this._slideShowButton);
            this._flowLayout.Controls.Add(this._spacerLabel);
            this._flowLayout.Controls.Add(this._rulerToolButton);
            this._flowLayout.Controls.Add(this._legendOverlayButton);
            this._flowLayout.Controls.Add(this._colorMapScale);
            this._flowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flowLayout.Location = new System.Drawing.Point(0, 0);
            this._flowLayout.Name = "_flowLayout";
            this._flowLayout.Size = new System.Drawing.Size(43, 371);
            this._flowLayout.TabIndex = 6;
            // 
            // _spacerLabel
            // 
            this._spacerLabel.BackColor = System.Drawing.Color.DimGray;
            this._spacerLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this._spacerLabel.Location = new System.Drawing.Point(4, 244);
            this._spacerLabel.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this._spacerLabel.Name = "_spacerLabel";
            this._spacerLabel.Size = new System.Drawing.Size(34, 1);
            this._spacerLabel.TabIndex = 7;
            // 
            // _zmInBtn
            // 
            this._zmInBtn.BackColor = System.Drawing.Color.Black;
            this._zmInBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._zmInBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._zmInBtn.ForeColor = System.Drawing.Color.White;
            this._zmInBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.white_zoomin_32x32;
            this._zmInBtn.Location = new System.Drawing.Point(0, 0);
            this._zmInBtn.Margin = new System.Windows.Forms.Padding(0);
            this._zmInBtn.Name = "_zmInBtn";
            this._zmInBtn.Size = new System.Drawing.Size(40, 40);
            this._zmInBtn.TabIndex = 0;
            this._zmInBtn.UseVisualStyleBackColor = false;
            this._zmInBtn.Click += new System.EventHandler(this._zmInBtn_Click);
            // 
            // _zmOutBtn
            // 
            this._zmOutBtn.BackColor = System.Drawing.Color.Black;
            this._zmOutBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._zmOutBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._zmOutBtn.ForeColor = System.Drawing.Color.White;
            this._zmOutBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.white_zoomout_32X32;
            this._zmOutBtn.Location = new System.Drawing.Point(0, 40);
            this._zmOutBtn.Margin = new System.Windows.Forms.Padding(0);
            this._zmOutBtn.Name = "_zmOutBtn";
            this._zmOutBtn.Size = new System.Drawing.Size(40, 40);
            this._zmOutBtn.TabIndex = 1;
            this._zmOutBtn.UseVisualStyleBackColor = false;
            this._zmOutBtn.Click += new System.EventHandler(this._zmOutBtn_Click);
            // 
            // _fullVesselBtn
            // 
            this._fullVesselBtn.BackColor = System.Drawing.Color.Black;
            this._fullVesselBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._fullVesselBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._fullVesselBtn.ForeColor = System.Drawing.Color.White;
            this._fullVesselBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.white_home_32x32;
            this._fullVesselBtn.Location = new System.Drawing.Point(0, 80);
            this._fullVesselBtn.Margin = new System.Windows.Forms.Padding(0);
            this._fullVesselBtn.Name = "_fullVesselBtn";
            this._fullVesselBtn.Size = new System.Drawing.Size(40, 40);
            this._fullVesselBtn.TabIndex = 2;
            this._fullVesselBtn.UseVisualStyleBackColor = false;
            this._fullVesselBtn.Click += new System.EventHandler(this._fullVesselBtn_Click);
            // 
            // _nxtTimeBtn
            // 
            this._nxtTimeBtn.BackColor = System.Drawing.Color.Black;
            this._nxtTimeBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._nxtTimeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._nxtTimeBtn.ForeColor = System.Drawing.Color.White;
            this._nxtTimeBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.white_next_time_32x32;
            this._nxtTimeBtn.Location = new System.Drawing.Point(0, 120);
            this._nxtTimeBtn.Margin = new System.Windows.Forms.Padding(0);
            this._nxtTimeBtn.Name = "_nxtTimeBtn";
            this._nxtTimeBtn.Size = new System.Drawing.Size(40, 40);
            this._nxtTimeBtn.TabIndex = 3;
            this._nxtTimeBtn.UseVisualStyleBackColor = false;
            this._nxtTimeBtn.Click += new System.EventHandler(this._nxtTimeBtn_Click);
            // 
            // _prevTimeBtn
            // 
            this._prevTimeBtn.BackColor = System.Drawing.Color.Black;
            this._prevTimeBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._prevTimeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._prevTimeBtn.ForeColor = System.Drawing.Color.White;
            this._prevTimeBtn.Image = global::Solletra.IncuCyte.Win.Properties.Resources.white_prev_time_32x32;
            this._prevTimeBtn.Location = new System.Drawing.Point(0, 160);
            this._prevTimeBtn.Margin = new System.Windows.Forms.Padding(0);
            this._prevTimeBtn.Name = "_prevTimeBtn";
            this._prevTimeBtn.Size = new System.Drawing.Size(40, 40);
            this._prevTimeBtn.TabIndex = 4;
            this._prevTimeBtn.UseVisualStyleBackColor = false;
            this._prevTimeBtn.Click += new System.EventHandler(this._prevTimeBtn_Click);
            // 
            // _slideShowButton
            // 
            this._slideShowButton.BackColor = System.Drawing.Color.Black;
            this._slideShowButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this._slideShowButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._slideShowButton.ForeColor = System.Drawing.Color.White;
            this._slideShowButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RightArrow;
            this._slideShowButton.Location = new System.Drawing.Point(0, 200);
            this._slideShowButton.Margin = new System.Windows.Forms.Padding(0);
            this._slideShowButton.Name = "_slideShowButton";
            this._slideShowButton.Size = new System.Drawing.Size(40, 40);
            this._slideShowButton.TabIndex = 8;
            this._slideShowButton.UseVisualStyleBackColor = false;
            this._slideShowButton.Click += new System.EventHandler(this._slideShowButton_Click);
            // 
            // _rulerToolButton
            // 
            this._rulerToolButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._rulerToolButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._rulerToolButton.Appearance.Options.UseBackColor = true;
            this._rulerToolButton.Appearance.Options.UseForeColor = true;
            this._rulerToolButton.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._rulerToolButton.AppearanceDisabled.Options.UseForeColor = true;
            this._rulerToolButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._rulerToolButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._rulerToolButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Measure_Ruler;
            this._rulerToolButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._rulerToolButton.Location = new System.Drawing.Point(0, 249);
            this._rulerToolButton.Margin = new System.Windows.Forms.Padding(0);
            this._rulerToolButton.Name = "_rulerToolButton";
            this._rulerToolButton.Size = new System.Drawing.Size(40, 40);
            this._rulerToolButton.TabIndex = 5;
            this._rulerToolButton.CheckedChanged += new System.EventHandler(this._rulerToolButton_CheckedChanged);
            // 
            // _legendOverlayButton
            // 
            this._legendOverlayButton.Appearance.BackColor = System.Drawing.Color.Black;
            this._legendOverlayButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._legendOverlayButton.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this._legendOverlayButton.Appearance.Options.UseBackColor = true;
            this._legendOverlayButton.Appearance.Options.UseForeColor = true;
            this._legendOverlayButton.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._legendOverlayButton.AppearanceDisabled.Options.UseForeColor = true;
            this._legendOverlayButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._legendOverlayButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._legendOverlayButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Legend_32x32;
            this._legendOverlayButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._legendOverlayButton.Location = new System.Drawing.Point(0, 289);
            this._legendOverlayButton.Margin = new System.Windows.Forms.Padding(0);
            this._legendOverlayButton.Name = "_legendOverlayButton";
            this._legendOverlayButton.Size = new System.Drawing.Size(40, 40);
            this._legendOverlayButton.TabIndex = 6;
            this._legendOverlayButton.CheckedChanged += new System.EventHandler(this._legendOverlayButton_CheckedChanged);
            // 
            // _colorMapScale
            // 
            this._colorMapScale.Appearance.BackColor = System.Drawing.Color.Black;
            this._colorMapScale.Appearance.ForeColor = System.Drawing.Color.White;
            this._colorMapScale.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this._colorMapScale.Appearance.Options.UseBackColor = true;
            this._colorMapScale.Appearance.Options.UseForeColor = true;
            this._colorMapScale.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(66)))), ((int)(((byte)(69)))));
            this._colorMapScale.AppearanceDisabled.Options.UseForeColor = true;
            this._colorMapScale.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._colorMapScale.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._colorMapScale.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.ColorMapIcon_32x32;
            this._colorMapScale.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._colorMapScale.Location = new System.Drawing.Point(0, 329);
            this._colorMapScale.Margin = new System.Windows.Forms.Padding(0);
            this._colorMapScale.Name = "_colorMapScale";
            this._colorMapScale.Size = new System.Drawing.Size(40, 40);
            this._colorMapScale.TabIndex = 9;
            this._colorMapScale.CheckedChanged += new System.EventHandler(this._colorMapScale_CheckedChanged);
            // 
            // DvImageControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this._flowLayout);
            this.Name = "DvImageControls";
            this.Size = new System.Drawing.Size(43, 371);
            this._flowLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button _zmInBtn;
        private System.Windows.Forms.Button _zmOutBtn;
        private System.Windows.Forms.Button _fullVesselBtn;
        private System.Windows.Forms.Button _nxtTimeBtn;
        private System.Windows.Forms.Button _prevTimeBtn;
        private SnCheckButton _rulerToolButton;
        private System.Windows.Forms.FlowLayoutPanel _flowLayout;
        private SnCheckButton _legendOverlayButton;
        private System.Windows.Forms.Label _spacerLabel;
        private System.Windows.Forms.Button _slideShowButton;
        private SnCheckButton _colorMapScale;
    }
}
