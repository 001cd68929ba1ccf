/*
 * Separate handlers for keyboard pan, which takes a PointF, and keyboard zoom, which takes a
 * double delta.
 */
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers
{
    public interface IDvKeyboardPanHandler
    {
        void DoKeyboardPan( PointF point );
    }
    
    public interface IDvKeyboardZoomHandler
    {
        void DoKeyboardZoom( double delta );
    }
}
