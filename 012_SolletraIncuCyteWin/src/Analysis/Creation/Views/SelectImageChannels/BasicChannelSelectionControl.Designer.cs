namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels {
    partial class BasicChannelSelectionControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicChannelSelectionControl));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._phaseCheckBox = new Solletra.Win.Controls.SnCheckEdit();
            this._color1CheckBox = new Solletra.Win.Controls.SnCheckEdit();
            this._color2CheckBox = new Solletra.Win.Controls.SnCheckEdit();
            this._color3CheckBox = new Solletra.Win.Controls.SnCheckEdit();
            this._overlapToggleSwitch = new Solletra.Win.Controls.SnRoundToggleSwitchControl();
            this._imageLabel = new DevExpress.XtraEditors.LabelControl();
            this._asterixLabel = new DevExpress.XtraEditors.LabelControl();
            this._overlapLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this._phaseCheckBox);
            this.flowLayoutPanel1.Controls.Add(this._color1CheckBox);
            this.flowLayoutPanel1.Controls.Add(this._color2CheckBox);
            this.flowLayoutPanel1.Controls.Add(this._color3CheckBox);
            this.flowLayoutPanel1.Controls.Add(this._overlapToggleSwitch);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(141, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(195, 234);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // _phaseCheckBox
            // 
            this._phaseCheckBox.Location = new System.Drawing.Point(3, 10);
            this._phaseCheckBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 4);
            this._phaseCheckBox.MaximumSize = new System.Drawing.Size(164, 22);
            this._phaseCheckBox.MinimumSize = new System.Drawing.Size(0, 22);
            this._phaseCheckBox.Name = "_phaseCheckBox";
            this._phaseCheckBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._phaseCheckBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._phaseCheckBox.Properties.Appearance.Options.UseBackColor = true;
            this._phaseCheckBox.Properties.Appearance.Options.UseFont = true;
            this._phaseCheckBox.Properties.Appearance.Options.UseForeColor = true;
            this._phaseCheckBox.Properties.Caption = "Phase";
            this._phaseCheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this._phaseCheckBox.Size = new System.Drawing.Size(164, 22);
            this._phaseCheckBox.TabIndex = 3;
            // 
            // _color1CheckBox
            // 
            this._color1CheckBox.Location = new System.Drawing.Point(3, 46);
            this._color1CheckBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 4);
            this._color1CheckBox.MaximumSize = new System.Drawing.Size(104, 22);
            this._color1CheckBox.MinimumSize = new System.Drawing.Size(0, 22);
            this._color1CheckBox.Name = "_color1CheckBox";
            this._color1CheckBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color1CheckBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color1CheckBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._color1CheckBox.Properties.Appearance.Options.UseBackColor = true;
            this._color1CheckBox.Properties.Appearance.Options.UseFont = true;
            this._color1CheckBox.Properties.Appearance.Options.UseForeColor = true;
            this._color1CheckBox.Properties.Caption = "color1";
            this._color1CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this._color1CheckBox.Size = new System.Drawing.Size(104, 22);
            this._color1CheckBox.TabIndex = 4;
            // 
            // _color2CheckBox
            // 
            this._color2CheckBox.Location = new System.Drawing.Point(3, 82);
            this._color2CheckBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 4);
            this._color2CheckBox.MaximumSize = new System.Drawing.Size(104, 22);
            this._color2CheckBox.MinimumSize = new System.Drawing.Size(0, 22);
            this._color2CheckBox.Name = "_color2CheckBox";
            this._color2CheckBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._color2CheckBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color2CheckBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this._color2CheckBox.Properties.Appearance.Options.UseBackColor = true;
            this._color2CheckBox.Properties.Appearance.Options.UseFont = true;
            this._color2CheckBox.Properties.Appearance.Options.UseForeColor = true;
            this._color2CheckBox.Properties.Caption = "color2";
            this._color2CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this._color2CheckBox.Size = new System.Drawing.Size(104, 22);
            this._color2CheckBox.TabIndex = 5;
            // 
            // _color3CheckBox
            // 
            this._color3CheckBox.Location = new System.Drawing.Point(3, 118);
            this._color3CheckBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 4);
            this._color3CheckBox.MaximumSize = new System.Drawing.Size(104, 22);
            this._color3CheckBox.MinimumSize = new System.Drawing.Size(0, 22);
            this._color3CheckBox.Name = "_color3CheckBox";
            this._color3CheckBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3CheckBox.Properties.Appearance.Options.UseBackColor = true;
            this._color3CheckBox.Properties.Appearance.Options.UseFont = true;
            this._color3CheckBox.Properties.Appearance.Options.UseForeColor = true;
            this._color3CheckBox.Properties.Caption = "color3";
            this._color3CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
            this._color3CheckBox.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckBox.Properties.ImageOptions.ImageChecked")));
            this._color3CheckBox.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckBox.Properties.ImageOptions.ImageUnchecked")));
            this._color3CheckBox.Size = new System.Drawing.Size(104, 22);
            this._color3CheckBox.TabIndex = 6;
            // 
            // _overlapToggleSwitch
            // 
            this._overlapToggleSwitch.BackColor = System.Drawing.Color.Transparent;
            this._overlapToggleSwitch.Checked = false;
            this._overlapToggleSwitch.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._overlapToggleSwitch.CheckedText = "Yes";
            this._overlapToggleSwitch.ForeColor = System.Drawing.Color.Black;
            this._overlapToggleSwitch.LabelFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._overlapToggleSwitch.Location = new System.Drawing.Point(3, 149);
            this._overlapToggleSwitch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this._overlapToggleSwitch.Name = "_overlapToggleSwitch";
            this._overlapToggleSwitch.Size = new System.Drawing.Size(87, 32);
            this._overlapToggleSwitch.TabIndex = 7;
            this._overlapToggleSwitch.ToggleColor = System.Drawing.Color.Silver;
            this._overlapToggleSwitch.UncheckedColor = System.Drawing.Color.Black;
            this._overlapToggleSwitch.UncheckedText = "No";
            // 
            // _imageLabel
            // 
            this._imageLabel.Appearance.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
            this._imageLabel.Appearance.Options.UseFont = true;
            this._imageLabel.Location = new System.Drawing.Point(13, 16);
            this._imageLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._imageLabel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._imageLabel.Name = "_imageLabel";
            this._imageLabel.Size = new System.Drawing.Size(97, 16);
            this._imageLabel.TabIndex = 10;
            this._imageLabel.Text = "Image Channel";
            // 
            // _asterixLabel
            // 
            this._asterixLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._asterixLabel.Appearance.Font = new System.Drawing.Font("Arial", 10f);
            this._asterixLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            this._asterixLabel.Appearance.Options.UseBackColor = true;
            this._asterixLabel.Appearance.Options.UseFont = true;
            this._asterixLabel.Appearance.Options.UseForeColor = true;
            this._asterixLabel.Location = new System.Drawing.Point(116, 13);
            this._asterixLabel.Name = "_asterixLabel";
            this._asterixLabel.Size = new System.Drawing.Size(5, 16);
            this._asterixLabel.TabIndex = 20;
            this._asterixLabel.Text = "*";
            this._asterixLabel.ToolTip = "Please select at least one image channel.";
            this._asterixLabel.Visible = false;
            // 
            // _overlapLabelControl
            // 
            this._overlapLabelControl.Appearance.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
            this._overlapLabelControl.Appearance.Options.UseFont = true;
            this._overlapLabelControl.Location = new System.Drawing.Point(13, 160);
            this._overlapLabelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._overlapLabelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._overlapLabelControl.Name = "_overlapLabelControl";
            this._overlapLabelControl.Size = new System.Drawing.Size(50, 16);
            this._overlapLabelControl.TabIndex = 21;
            this._overlapLabelControl.Text = "Overlap";
            // 
            // BasicChannelSelectionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._overlapLabelControl);
            this.Controls.Add(this._asterixLabel);
            this.Controls.Add(this._imageLabel);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "BasicChannelSelectionControl";
            this.Size = new System.Drawing.Size(353, 240);
            this.VisibleChanged += new System.EventHandler(this.BasicChannelSelectionControl_VisibleChanged);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Solletra.Win.Controls.SnCheckEdit _phaseCheckBox;
        private Solletra.Win.Controls.SnCheckEdit _color1CheckBox;
        private Solletra.Win.Controls.SnCheckEdit _color2CheckBox;
        private Solletra.Win.Controls.SnCheckEdit _color3CheckBox;
        private Solletra.Win.Controls.SnRoundToggleSwitchControl _overlapToggleSwitch;
        private DevExpress.XtraEditors.LabelControl _imageLabel;
        private DevExpress.XtraEditors.LabelControl _asterixLabel;
        private DevExpress.XtraEditors.LabelControl _overlapLabelControl;
    }
}
