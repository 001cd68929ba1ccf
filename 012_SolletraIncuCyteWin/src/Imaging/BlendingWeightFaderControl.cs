/*
 * A vertical trackbar fader whose integer position is exposed as a float in tenths, plus a
 * container that hosts several faders side by side. Each fader docks left and pins its minimum,
 * maximum and current size to its trackbar's size. The container's UncollapsedControlSize reads
 * its height from the first fader it holds.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging {
    public partial class BlendingWeightFaderControl : IcControlBase {
        public BlendingWeightFaderControl() {
            Dock = DockStyle.Left;
            /// We just use the size of the trackbar, for consistency with the FrameGraph thingies.
            MaximumSize = _trackBar.Size;
            Size = _trackBar.Size;
            MinimumSize = _trackBar.Size;
        }

        public DevExpress.XtraEditors.TrackBarControl TrackBar {
            get { return _trackBar; }
        }
        public float TrackBarValue {
            // Position is stored in tenths, so a trackbar position of 7 reads as 0.7f, and setting
            // 0.74f rounds 7.4 down to position 7.
            get { return (float)_trackBar.Value / 10; }
            set { _trackBar.Value = (int)Math.Round(value * 10); }
        }
    }
/// <summary>
    /// Container for multiple of the above faders.
    /// </summary>
    public partial class BlendingWeightFaderControlContainer : IcControlBase {
        public BlendingWeightFaderControlContainer() {
        }

        public void AddFaderControl(BlendingWeightFaderControl faderControl) {
            Controls.Add(faderControl);
        }

        /// <summary>
        /// Returns the trackbar height of the first fader found among the child controls, or 0 when
        /// the container holds no fader.
        /// </summary>
        public int UncollapsedControlSize {
            get {
                foreach (System.Windows.Forms.Control ctrl in Controls) {
                    if (ctrl is BlendingWeightFaderControl) {
                        return ((BlendingWeightFaderControl)ctrl).TrackBar.Height;
                    }
                }
                return 0;
            }
        }
    }
}
