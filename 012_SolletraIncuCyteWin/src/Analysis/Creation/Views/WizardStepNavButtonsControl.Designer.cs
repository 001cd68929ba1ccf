namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class WizardStepNavButtonsControl
    {
        //************************************************************************
        // Methods
        //************************************************************************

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
            this._nextButton = new Solletra.Win.Controls.SnDirectionalUltraFlatButton();
            this._backButton = new Solletra.Win.Controls.SnDirectionalUltraFlatButton();
            this.SuspendLayout();
            // 
            // _nextButton
            // 
            this._nextButton.AllowFocus = false;
            this._nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nextButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._nextButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._nextButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._nextButton.Appearance.Options.UseBackColor = true;
            this._nextButton.Appearance.Options.UseFont = true;
            this._nextButton.Appearance.Options.UseForeColor = true;
            this._nextButton.Appearance.Options.UseTextOptions = true;
            this._nextButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._nextButton.AutoWidthInLayoutControl = true;
            this._nextButton.Direction = Solletra.Win.Controls.SnButtonDirection.Forward;
            this._nextButton.Location = new System.Drawing.Point(278, 11);
            this._nextButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._nextButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._nextButton.MinimumSize = new System.Drawing.Size(96, 35);
            this._nextButton.Name = "_nextButton";
            this._nextButton.Size = new System.Drawing.Size(96, 35);
            this._nextButton.TabIndex = 1;
            this._nextButton.Text = "&Next";
            this._nextButton.Click += new System.EventHandler(this._nextButton_Click);
            // 
            // _backButton
            // 
            this._backButton.AllowFocus = false;
            this._backButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._backButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._backButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._backButton.Appearance.Options.UseBackColor = true;
            this._backButton.Appearance.Options.UseFont = true;
            this._backButton.Appearance.Options.UseForeColor = true;
            this._backButton.Appearance.Options.UseTextOptions = true;
            this._backButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._backButton.AutoWidthInLayoutControl = true;
            this._backButton.Direction = Solletra.Win.Controls.SnButtonDirection.Backward;
            this._backButton.Location = new System.Drawing.Point(6, 11);
            this._backButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._backButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._backButton.MinimumSize = new System.Drawing.Size(96, 35);
            this._backButton.Name = "_backButton";
            this._backButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._backButton.Size = new System.Drawing.Size(96, 35);
            this._backButton.TabIndex = 0;
            this._backButton.Text = "&Back";
            this._backButton.Click += new System.EventHandler(this._backButton_Click);
            // 
            // WizardStepNavButtonsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.Controls.Add(this._nextButton);
            this.Controls.Add(this._backButton);
            this.MinimumSize = new System.Drawing.Size(200, 60);
            this.Name = "WizardStepNavButtonsControl";
            this.Size = new System.Drawing.Size(384, 60);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WizardStepNavButtonsControl_Paint);
            this.ResumeLayout(false);

        }

        private Solletra.Win.Controls.SnDirectionalUltraFlatButton _backButton;
        private Solletra.Win.Controls.SnDirectionalUltraFlatButton _nextButton;
        private System.ComponentModel.IContainer components;
    }
}
