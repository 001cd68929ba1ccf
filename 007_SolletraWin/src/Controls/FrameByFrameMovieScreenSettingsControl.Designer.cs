namespace Solletra.Win.Controls
{
    partial class FrameByFrameMovieScreenSettingsControl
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

        private void InitializeComponent()
        {
            this._playbackLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this._colorMax = new DevExpress.XtraEditors.SpinEdit();
            this._colorMin = new DevExpress.XtraEditors.SpinEdit();
            this._collectedFpsLabel = new DevExpress.XtraEditors.LabelControl();
            this._loopChk = new Solletra.Win.Controls.SnCheckEdit();
            this._fpsNud = new SnValidatedSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._loopChk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fpsNud.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _playbackLabel
            // 
            this._playbackLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._playbackLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._playbackLabel.Appearance.Options.UseFont = true;
            this._playbackLabel.Appearance.Options.UseForeColor = true;
            this._playbackLabel.Location = new System.Drawing.Point(7, 15);
            this._playbackLabel.Name = "_playbackLabel";
            this._playbackLabel.Size = new System.Drawing.Size(133, 16);
            this._playbackLabel.TabIndex = 0;
            this._playbackLabel.Text = "Playback Speed (FPS)";
            this._playbackLabel.ToolTip = "Playback speed in Frames Per Second";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(82, 74);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(58, 16);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Scale Min";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(78, 104);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 16);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "Scale Max";
            // 
            // _colorMax
            // 
            this._colorMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._colorMax.Location = new System.Drawing.Point(155, 100);
            this._colorMax.Name = "_colorMax";
            this._colorMax.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._colorMax.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._colorMax.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._colorMax.Properties.Appearance.Options.UseBackColor = true;
            this._colorMax.Properties.Appearance.Options.UseFont = true;
            this._colorMax.Properties.Appearance.Options.UseForeColor = true;
            this._colorMax.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMax.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMax.Properties.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._colorMax.Properties.Mask.EditMask = "G1";
            this._colorMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMax.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMax.Size = new System.Drawing.Size(66, 24);
            this._colorMax.TabIndex = 10;
            // 
            // _colorMin
            // 
            this._colorMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._colorMin.Location = new System.Drawing.Point(155, 70);
            this._colorMin.Name = "_colorMin";
            this._colorMin.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._colorMin.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._colorMin.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._colorMin.Properties.Appearance.Options.UseBackColor = true;
            this._colorMin.Properties.Appearance.Options.UseFont = true;
            this._colorMin.Properties.Appearance.Options.UseForeColor = true;
            this._colorMin.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._colorMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._colorMin.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._colorMin.Properties.Mask.EditMask = "G1";
            this._colorMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this._colorMin.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._colorMin.Size = new System.Drawing.Size(66, 24);
            this._colorMin.TabIndex = 8;
            // 
            // _collectedFpsLabel
            // 
            this._collectedFpsLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._collectedFpsLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._collectedFpsLabel.Appearance.Options.UseFont = true;
            this._collectedFpsLabel.Appearance.Options.UseForeColor = true;
            this._collectedFpsLabel.Location = new System.Drawing.Point(134, 41);
            this._collectedFpsLabel.Name = "_collectedFpsLabel";
            this._collectedFpsLabel.Size = new System.Drawing.Size(86, 16);
            this._collectedFpsLabel.TabIndex = 14;
            this._collectedFpsLabel.Text = "*Acquired FPS";
            this._collectedFpsLabel.ToolTip = "The movie was acquired at this rate";
            this._collectedFpsLabel.Visible = false;
            // 
            // _loopChk
            // 
            this._loopChk.Location = new System.Drawing.Point(155, 134);
            this._loopChk.Name = "_loopChk";
            this._loopChk.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._loopChk.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._loopChk.Properties.Appearance.Options.UseFont = true;
            this._loopChk.Properties.Appearance.Options.UseForeColor = true;
            this._loopChk.Properties.Caption = "Repeat";
            this._loopChk.Size = new System.Drawing.Size(75, 20);
            this._loopChk.TabIndex = 13;
            // 
            // _fpsNud
            // 
            this._fpsNud.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._fpsNud.Location = new System.Drawing.Point(155, 11);
            this._fpsNud.Name = "_fpsNud";
            this._fpsNud.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._fpsNud.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._fpsNud.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._fpsNud.Properties.Appearance.Options.UseBackColor = true;
            this._fpsNud.Properties.Appearance.Options.UseFont = true;
            this._fpsNud.Properties.Appearance.Options.UseForeColor = true;
            this._fpsNud.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._fpsNud.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._fpsNud.Properties.IsFloatValue = false;
            this._fpsNud.Properties.Mask.EditMask = "N00";
            this._fpsNud.Properties.MaxValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this._fpsNud.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._fpsNud.Size = new System.Drawing.Size(66, 24);
            this._fpsNud.TabIndex = 5;
            this._fpsNud.ToolTip = "Playback speed in Frames Per Second";
            // 
            // FrameByFrameMovieScreenSettingsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this._collectedFpsLabel);
            this.Controls.Add(this._loopChk);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._colorMax);
            this.Controls.Add(this._colorMin);
            this.Controls.Add(this._fpsNud);
            this.Controls.Add(this._playbackLabel);
            this.MaximumSize = new System.Drawing.Size(228, 159);
            this.MinimumSize = new System.Drawing.Size(228, 159);
            this.Name = "FrameByFrameMovieScreenSettingsControl";
            this.OptionsBeakPanel.BackColor = System.Drawing.Color.Black;
            this.Size = new System.Drawing.Size(226, 157);
            ((System.ComponentModel.ISupportInitialize)(this._colorMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._loopChk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fpsNud.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl _playbackLabel;
        private SnValidatedSpinEdit _fpsNud;
        private DevExpress.XtraEditors.SpinEdit _colorMax;
        private DevExpress.XtraEditors.SpinEdit _colorMin;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Solletra.Win.Controls.SnCheckEdit _loopChk;
        private DevExpress.XtraEditors.LabelControl _collectedFpsLabel;
    }
}
