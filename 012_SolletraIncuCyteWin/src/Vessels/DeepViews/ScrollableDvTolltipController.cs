/*
 * Tooltip controller for a ScrollableDeepViewControl. The tip content comes from the control's
 * BuildToolTipInfoForLocation, and the control's ToolTipInfoAvailable event triggers an immediate
 * show at the last mouse position.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class ScrollableDvTolltipController : DvToolTipController
    {
        /// <summary>
        /// Set by BindSubControl during base construction. When it is false, SuperTip returns null,
        /// so no tip is shown after unbinding.
        /// </summary>
        private bool _isSubControlBound;

        public ScrollableDvTolltipController(ScrollableDeepViewControl control) :
            base(control)
        {
        }

        /// <summary>
        /// The cast holds because the only constructor accepts a ScrollableDeepViewControl.
        /// </summary>
        private ScrollableDeepViewControl ScrollableControl => (ScrollableDeepViewControl) _control;

        protected override SuperToolTip SuperTip(Point location)
        {
            return _isSubControlBound ? ScrollableControl.BuildToolTipInfoForLocation(location) : null;
        }

        public override void BindSubControl()
        {
            ScrollableControl.ToolTipInfoAvailable += _control_ToolTipInfoAvailable;
            _isSubControlBound = true;
        }

        public override void UnBindSubControl()
        {
            _isSubControlBound = false;
            ScrollableControl.ToolTipInfoAvailable -= _control_ToolTipInfoAvailable;
        }

        // Called On SubControl
        private void _control_ToolTipInfoAvailable()
        {
            // BeginInvoke queues the show on the control's UI thread, so it runs after the event
            // handler returns.
            _control.BeginInvoke((Action) (() => ShowToolTip(true, _ttMouseLoc)));
        }
    }
}
