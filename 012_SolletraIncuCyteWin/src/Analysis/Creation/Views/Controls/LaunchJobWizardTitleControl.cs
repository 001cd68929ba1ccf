/*
 * Header for a launch-job wizard page: a large title label, a smaller description label beneath it
 * and a one-pixel divider line, with the two texts exposed as properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls
{
    public class LaunchJobWizardTitleControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl _titleLabel;
        private DevExpress.XtraEditors.LabelControl _descLabel;
        private System.Windows.Forms.Panel _div;

        public LaunchJobWizardTitleControl()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the title label's Text directly; the designer placeholder shows until
        /// this is set.
        /// </summary>
        public String StepTitle
        {
            get
            {
                return this._titleLabel.Text;
            }
            set
            {
                this._titleLabel.Text = value;
            }
        }
        /// <summary>
        /// Works the same way for the description label.
        /// </summary>
        public String StepDescription
        {
            get
            {
                return this._descLabel.Text;
            }
            set
            {
                this._descLabel.Text = value;
            }
        }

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
        /// Designer layout: the divider is anchored left and right so it stretches with the
        /// control's width, and AutoScaleMode None keeps the positions in fixed pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this._titleLabel = new DevExpress.XtraEditors.LabelControl();
            this._descLabel = new DevExpress.XtraEditors.LabelControl();
            this._div = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            this._titleLabel.Appearance.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleLabel.Appearance.Options.UseFont = true;
            this._titleLabel.Appearance.Options.UseForeColor = true;
            this._titleLabel.Location = new System.Drawing.Point(0, 3);
            this._titleLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._titleLabel.LookAndFeel.UseDefaultLookAndFeel = false;
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Padding = new System.Windows.Forms.Padding(27, 2, 27, 2);
            this._titleLabel.Size = new System.Drawing.Size(324, 41);
            this._titleLabel.TabIndex = 0;
            this._titleLabel.Text = "{Title set in code}";
            // 
            // _descLabel
            // 
            this._descLabel.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._descLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._descLabel.Appearance.Options.UseFont = true;
            this._descLabel.Appearance.Options.UseForeColor = true;
            this._descLabel.Appearance.Options.UseTextOptions = true;
            this._descLabel.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this._descLabel.Location = new System.Drawing.Point(5, 65);
            this._descLabel.Name = "_descLabel";
            this._descLabel.Padding = new System.Windows.Forms.Padding(27, 0, 0, 0);
            this._descLabel.Size = new System.Drawing.Size(197, 18);
            this._descLabel.TabIndex = 1;
            this._descLabel.Text = "{Description set in code}";
            // 
            // _div
            // 
            this._div.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._div.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._div.Location = new System.Drawing.Point(25, 103);
            this._div.Name = "_div";
            this._div.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this._div.Size = new System.Drawing.Size(636, 1);
            this._div.TabIndex = 2;
            // 
            // LaunchJobWizardTitleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Controls.Add(this._div);
            this.Controls.Add(this._descLabel);
            this.Controls.Add(this._titleLabel);
            this.Name = "LaunchJobWizardTitleControl";
            this.Size = new System.Drawing.Size(686, 109);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
