/*
 * Supplies a transparent 285×28 editor panel with no input controls that still satisfies the
 * change-event and color-unit interfaces; it loads no settings, ignores color units and never
 * raises its change event.
 */
namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
    using Solletra.IncuCyte.Win.Controls;
    using System;
    using System.ComponentModel;

    public class NoMaskSegmentationEditor : IcControlBase, IProcDefChanged, ISupportThresholdColorUnits
    {
        private IContainer components = null;

        public event Action ProcDefChanged = delegate { };

        public NoMaskSegmentationEditor()
        {
        }

        public void SetColorUnits(string colorUnits)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Name = nameof(NoMaskSegmentationEditor);
            Size = new System.Drawing.Size(285, 28);
            ResumeLayout(false);
        }
    }
}
