using Android.Views;
using Java.Lang;

namespace FrontPanel.Listeners
{
    /// <summary>
    /// A touch listener that consumes ALL touch events. Use to make a view "modal"
    /// </summary>
    public class TouchConsumingListener: Object, View.IOnTouchListener
    {
        /// <summary>
        /// Returning true marks every touch as handled, so views beneath never receive it.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            // Always return true
            return true;
        }
    }
}
