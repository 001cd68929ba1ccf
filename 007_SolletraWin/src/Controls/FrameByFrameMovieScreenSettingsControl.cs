/*
 * A flyout panel of playback settings: an integer FPS spinner limited to 1 to 25, min and max
 * scale spinners stepping by 0.1 up to 10000, and a Repeat check box. Each editor is exposed as a
 * property so the owner reads and wires it directly. The panel anchors below its owner, closes
 * when the owner hides and opens without animation.
 */
using DevExpress.Utils.Win;

namespace Solletra.Win.Controls
{
    public partial class FrameByFrameMovieScreenSettingsControl : DevExpress.Utils.FlyoutPanel
    {
        private bool _isCollectedFps;
        public FrameByFrameMovieScreenSettingsControl()
        {
            this.InitializeComponent();

            this.Options.CloseOnHidingOwner = true;
            this.Options.AnchorType = PopupToolWindowAnchor.Bottom;
            this.Options.AnimationType = PopupToolWindowAnimation.None;

            // This assignment replaces the fore color set in the designer.
            this._collectedFpsLabel.ForeColor = SolletraConstants.S3GuiBlue;
        }
        
        public DevExpress.XtraEditors.SpinEdit FPSNud { get { return this._fpsNud; } }
        public DevExpress.XtraEditors.SpinEdit MinNud { get { return this._colorMin; } }
        public DevExpress.XtraEditors.SpinEdit MaxNud { get { return this._colorMax; } }
        public Solletra.Win.Controls.SnCheckEdit Repeat { get { return this._loopChk; } }
        public bool IsCollectedFPS
        {
            get
            {
                return this._isCollectedFps;
            }
            set
            {
                this._isCollectedFps = value;
                // The acquired-FPS note is visible only while this flag is true.
                this._collectedFpsLabel.Visible = this._isCollectedFps;
            }
        }
    }
}
