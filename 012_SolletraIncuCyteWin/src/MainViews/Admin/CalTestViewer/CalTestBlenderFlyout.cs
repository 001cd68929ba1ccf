/*
 * Lets the user open and close a flyout panel that belongs to an ImageBlendingControl's channels
 * control, using this control's two buttons. SetBlendingControl must run before any click or
 * collapse, because those handlers use the panel it stores. When the panel shows, the buttons are
 * hidden and the control records that the panel is open. When the panel hides, the buttons come
 * back and that record is cleared. Each open or close request raises FlyoutStateChanged, so
 * listeners can re-read FlyoutRight.
 */
using Solletra.IncuCyte.Win.Jobs;
using System;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer
{
    public partial class CalTestBlenderFlyout : UserControl
    {
        private ImageBlendingControl _blender;
        private DevExpress.Utils.FlyoutPanel _flyout;
        private bool _isFlownOut;

        /// <summary>
        /// Starts as an empty delegate so it can be raised without a null check.
        /// </summary>
        public event Action FlyoutStateChanged = () => { };

        public CalTestBlenderFlyout()
        {
            InitializeComponent();
        }

        public void SetBlendingControl(ImageBlendingControl blender)
        {
            _blender = blender;
            var channelsControl = _blender.ImageChannelsControl;
            _flyout = channelsControl.ActionStripFlyoutPanel;
            // A collapse requested from the channels control hides the panel and notifies
            // listeners.
            channelsControl.CollapseTriggered += FlyoutCollapse;
            _flyout.OwnerControl = this;
            _flyout.Hiding += _flyout_Hiding;
            _flyout.Showing += _flyout_Showing;
        }

        private void _flyout_Showing(object sender, DevExpress.Utils.FlyoutPanelEventArgs e)
        {
            _showBtn.Visible = _blenderBtn.Visible = _isFlownOut = false;
            _isFlownOut = true;
        }

        private void _flyout_Hiding(object sender, DevExpress.Utils.FlyoutPanelEventArgs e)
        {
            _showBtn.Visible = _blenderBtn.Visible = true;
            _isFlownOut = false;
        }

        private void FlyoutCollapse()
        {
            _flyout.HidePopup();
            FlyoutStateChanged();
        }

        private void _blenderBtn_Click(object sender, EventArgs e)
        {
            _flyout.ShowPopup();
            FlyoutStateChanged();
        }

        private void _showBtn_Click(object sender, EventArgs e)
        {
            _flyout.ShowPopup();
            FlyoutStateChanged();
        }

        /// <summary>
        /// While the panel is open this is the panel's right edge; otherwise it is this control's
        /// own right edge.
        /// </summary>
        public int FlyoutRight => _isFlownOut ? _flyout.Right : Right;
    }
}
