/*
 * A borderless black form with no control box and no taskbar entry, drawn with optimized double
 * buffering.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls
{
    public class TransparentFlyout : Form
    {
        private IContainer components;

        public TransparentFlyout()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Manual start position means the form opens wherever its Location is set before it is
            // shown.
            StartPosition = FormStartPosition.Manual;
        }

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
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            ClientSize = new Size(284, 261);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.None;
            Name = "TransparentFlyout";
            ShowInTaskbar = false;
            Text = "TransparentFlyout";
            ResumeLayout(false);
        }
    }
}
