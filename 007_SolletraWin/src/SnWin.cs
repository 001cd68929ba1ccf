/*
 * Window-owner and keyboard helpers for WinForms. GuessOwner picks a form to parent dialogs.
 * SnKeys and KeyCombos read Control.ModifierKeys at call time, so they report the keys held at
 * that moment.
 */
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win
{
    public static class SnWin
    {
        public static Form GuessOwner()
        {
            Form owner = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault();
            // A form whose handle belongs to another thread is not returned; null is returned
            // instead.
            if (owner != null && owner.InvokeRequired)
                return null;
            
            // Climbs to the owner while the form is owned, hidden from the taskbar and not
            // topmost, so an owned tool window yields the form above it.
            while (owner != null
                && owner.Owner != null
                && !owner.ShowInTaskbar
                && !owner.TopMost)
            {
                owner = owner.Owner;
            }
            return owner;
        }

        public static class SnKeys
        {
            public static bool IsShiftPressed
            {
                get { return IsPressed(Keys.Shift); }
            }

            public static bool IsCtrlPressed
            {
                get { return IsPressed(Keys.Control); }
            }

            public static bool IsAltPressed
            {
                get { return IsPressed(Keys.Alt); }
            }

            public static bool IsPressed(Keys k)
            {
                // Masked compare, so extra modifiers don't matter: with Ctrl+Shift held,
                // IsPressed(Keys.Shift) is true, and each KeyCombos check likewise still passes
                // when more keys are held.
                return (Control.ModifierKeys & k) == k;
            }
        }

        public static class KeyCombos
        {
            public static bool IsCtrlAltShiftPressed
            {
                get { return SnKeys.IsCtrlPressed && SnKeys.IsAltPressed && SnKeys.IsShiftPressed; }
            }

            public static bool IsCtrlAltPressed
            {
                get { return SnKeys.IsCtrlPressed && SnKeys.IsAltPressed; }
            }

            public static bool IsCtrlShiftPressed
            {
                get { return SnKeys.IsCtrlPressed && SnKeys.IsShiftPressed; }
            }
        }
    }
}
