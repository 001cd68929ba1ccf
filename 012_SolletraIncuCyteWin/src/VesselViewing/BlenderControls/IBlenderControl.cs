/*
 * Declares two contracts. IBlenderControl draws itself into given bounds during a DevExpress
 * custom-draw pass, takes mouse move, button, click, leave and hover input with bool results for
 * most of these, and reports a channel name. IAcquiredBlenderControl exposes only an index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraNavBar.ViewInfo;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public interface IBlenderControl
    {
        void DrawControl(CustomDrawObjectEventArgs e, Rectangle bounds);

        bool MouseMoved(MouseEventArgs e, Control owner);
        bool MouseButtonUp(MouseEventArgs e);
        bool MouseButtonDown(MouseEventArgs e);
        bool MouseClicked(MouseEventArgs e);
        void MouseLeft(Control owner);
        void MouseHover(Point loc, Control owner);

        string ChannelName { get; }
    }

    public interface IAcquiredBlenderControl
    {
        IAcquiredBlenderControlIndex Index { get; }
    }
}
