/*
 * A marquee progress bar with a Cancel button beside it; clicking the button raises the Cancelling
 * event. The constructor only hooks up the click handler, and it needs _cancelButton to exist, so
 * InitializeComponent must already have run, because this constructor does not call it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace Solletra.Win.Controls
{
    public class SnCancellableProgressBar : SnControlBase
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


        #region Event Handling
        private DevExpress.XtraEditors.MarqueeProgressBarControl _previewProgressBarControl;
        private SimpleButton _cancelButton;

        // Events
        public event EventHandler Cancelling;

        // Methods
        protected virtual void OnCancelling(EventArgs e)
        {
            // Copying the delegate to a local keeps a handler that unsubscribes between the null
            // check and the call from causing a null reference.
            EventHandler handler = Cancelling;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// This sets the bar's Text, which is shown over the marquee because ShowTitle is true.
        /// </summary>
        public string MarqueeText
        {
            get
            {
                return _previewProgressBarControl.Text;
            }
            set
            {
                _previewProgressBarControl.Text = value;
            }
        }
        #endregion

        public SnCancellableProgressBar()
        {
            InitializeEventing();
        }


        #region Eventing
        private void InitializeEventing()
        {
            this._cancelButton.Click += new System.EventHandler(_cancelButton_Click);
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            OnCancelling(e);
        }
        #endregion


        /// <summary>
        /// The control is 150 px wide. The bar starts at x 0 with a width of 95 and stretches with
        /// its left and right anchors. The 57-px button starts at x 93 and is anchored right.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._previewProgressBarControl = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._previewProgressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _previewProgressBarControl
            // 
            this._previewProgressBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._previewProgressBarControl.EditValue = "";
            this._previewProgressBarControl.Location = new System.Drawing.Point(0, 0);
            this._previewProgressBarControl.Name = "_previewProgressBarControl";
            this._previewProgressBarControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._previewProgressBarControl.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._previewProgressBarControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._previewProgressBarControl.Properties.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            this._previewProgressBarControl.Properties.LookAndFeel.SkinName = "Visual Studio 2013 Dark";
            this._previewProgressBarControl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._previewProgressBarControl.Properties.MarqueeAnimationSpeed = 50;
            this._previewProgressBarControl.Properties.MarqueeWidth = 350;
            this._previewProgressBarControl.Properties.ShowTitle = true;
            this._previewProgressBarControl.Size = new System.Drawing.Size(95, 18);
            this._previewProgressBarControl.TabIndex = 13;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._cancelButton.Appearance.Font = new System.Drawing.Font("Arial", 9F);
            this._cancelButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._cancelButton.Appearance.Options.UseBackColor = true;
            this._cancelButton.Appearance.Options.UseFont = true;
            this._cancelButton.Appearance.Options.UseForeColor = true;
            this._cancelButton.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._cancelButton.AppearanceHovered.Font = new System.Drawing.Font("Arial", 9F);
            this._cancelButton.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._cancelButton.AppearanceHovered.Options.UseBackColor = true;
            this._cancelButton.AppearanceHovered.Options.UseFont = true;
            this._cancelButton.AppearanceHovered.Options.UseForeColor = true;
            this._cancelButton.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._cancelButton.AppearancePressed.Font = new System.Drawing.Font("Arial", 9F);
            this._cancelButton.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._cancelButton.AppearancePressed.Options.UseBackColor = true;
            this._cancelButton.AppearancePressed.Options.UseFont = true;
            this._cancelButton.AppearancePressed.Options.UseForeColor = true;
            this._cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._cancelButton.Location = new System.Drawing.Point(93, 0);
            this._cancelButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(57, 18);
            this._cancelButton.TabIndex = 14;
            this._cancelButton.Text = "Cancel";
            // 
            // SnCancellableProgressBar
            // 
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._previewProgressBarControl);
            this.Name = "SnCancellableProgressBar";
            this.Size = new System.Drawing.Size(150, 18);
            ((System.ComponentModel.ISupportInitialize)(this._previewProgressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
