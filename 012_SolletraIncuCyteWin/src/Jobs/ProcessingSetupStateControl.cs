/*
 * Draws a coloured status strip for a processing setup mode. Setting Mode copies the background
 * colour, the foreground colour and the label text from the mode object, then raises ModeChanged.
 * The label control stays hidden. OnPaint draws its text by hand, using the label's font, location
 * and colour.
 */
namespace Solletra.IncuCyte.Win.Jobs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
    using Solletra.IncuCyte.Win.Controls;

    using Properties;


    public class ProcessingSetupStateControl : IcControlBase
    {
        private ProcessingSetupStateMode _mode;

        private IContainer components;
        private LabelControl _modeLabel;

        public event Action ModeChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);

        }

        protected override void InitializeComponent()
        {
            this._modeLabel = new LabelControl();
            this.SuspendLayout();
            // 
            // _modeLabel
            // 
            this._modeLabel.Anchor = AnchorStyles.Left;
            this._modeLabel.AutoSize = true;
            this._modeLabel.BackColor = Color.Transparent;
            this._modeLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._modeLabel.Location = new Point(3, 21);
            this._modeLabel.Name = "_modeLabel";
            this._modeLabel.Size = new Size(82, 14);
            this._modeLabel.TabIndex = 0;
            this._modeLabel.Text = "[set by code]";
            // 
            // ProcessingSetupStateControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._modeLabel);
            this.Name = "ProcessingSetupStateControl";
            this.Size = new Size(790, 54);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ProcessingSetupStateControl()
        {
            // Hidden so the text is not shown twice: OnPaint draws it instead.
            this._modeLabel.Visible = false;
        }



        public ProcessingSetupStateMode Mode
        {
            get { return this._mode; }
            set
            {
                this._mode = value;

                // A null mode leaves the previous colours and text in place, but it is still
                // stored and still raises ModeChanged.
                if (this._mode != null) {

                    this.BackColor = this._mode.BackGroundColor;
                    this._modeLabel.Text = this._mode.LabelText;
                    this.ForeColor = this._mode.ForeGroundColor;
                }


                // Raised on every assignment, even when the new mode equals the old one.
                if (this.ModeChanged != null) {
                    this.ModeChanged();
                }
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The brush takes the hidden label's ForeColor, not the ForeColor just set on this
            // control from the mode.
            using (var brush = new SolidBrush(this._modeLabel.ForeColor))
            {
                e.Graphics.DrawString(this._modeLabel.Text, this._modeLabel.Font, brush, this._modeLabel.Location);
            }
        }
    }
}
