/*
 * Translates key presses into zoom steps for a handler: plus keys zoom in by one step, minus keys
 * zoom out by one step, and Home sends a distinct value.
 */
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers
{
    public class ZoomKeysHandler
    {

        public void HandleKeyPress(KeyEventArgs e, IDvKeyboardZoomHandler handler)
        {
            switch (e.KeyCode)
            {
                case Keys.Oemplus:
                    // Modifiers must equal Shift exactly, so Ctrl+Shift+= or a bare = does not
                    // zoom.
                    if (e.Modifiers == Keys.Shift)
                        handler.DoKeyboardZoom(1);
                    break;
                // The numeric keypad keys zoom whatever modifiers are held.
                case Keys.Add:
                    handler.DoKeyboardZoom(1);
                    break;
                case Keys.OemMinus:
                    if (e.Modifiers == Keys.Shift)
                        handler.DoKeyboardZoom(-1);
                    break;
                case Keys.Subtract:
                    handler.DoKeyboardZoom(-1);
                    break;
                case Keys.Home:
                    // int.MinValue is passed instead of a one-step change, so the handler receives
                    // a value that no +1 or -1 press can produce.
                    handler.DoKeyboardZoom(int.MinValue);
                    break;
            }
        }

    }
}
