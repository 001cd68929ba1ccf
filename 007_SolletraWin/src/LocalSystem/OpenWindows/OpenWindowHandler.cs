/*
 * Serves the open-windows button from the program's own Forms, looked up by handle with
 * Control.FromHandle. Handles of other processes, or of controls that are not Forms, match
 * nothing, and each action on them does nothing. Two optional watches feed static events.
 * KeyboardHookEnable adds a message filter to the Application message loop, so only keys sent to
 * this program are seen. WindowsHookEnable starts a Windows Forms timer that compares each form's
 * visibility and window state with the last recorded values. Both watches run on the UI thread and
 * start and stop without error when called twice. Subscribers to the static events must
 * unsubscribe themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win.LocalSystem.OpenWindows
{
    /// <summary>
    /// The windows of this program as the open-windows button sees them: listing, showing,
    /// minimizing, hiding and closing them by handle, a keyboard watch for the Windows and
    /// Apps keys (and Windows+D or Windows+M), and a watch that reports windows as they are
    /// shown or minimized. Works on the program's own forms through Windows Forms.
    /// </summary>
    public static class OpenWindowHandler
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYUP = 0x105;

        /// <summary>
        /// A Windows key released with no other key pressed meanwhile, or the Apps key, reports
        /// WinOrApps; D or M pressed while a Windows key is down reports WinAndDOrM.
        /// </summary>
        private sealed class KeyboardFilter : IMessageFilter
        {
            private bool _winDown;
            private bool _otherKeyWithWin;

            /// <summary>
            /// Returning true swallows the message, so the Windows key, the Apps key on key-down,
            /// and D or M held with Windows never reach the focused control.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                bool down = m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN;
                bool up = m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP;
                if (!down && !up)
                    return false;
                // Masking with Keys.KeyCode drops the modifier bits, leaving the bare key.
                Keys key = (Keys)((int)m.WParam & (int)Keys.KeyCode);
                bool winKey = key == Keys.LWin || key == Keys.RWin;
                if (winKey)
                {
                    if (down)
                    {
                        // Every press of a Windows key starts a new gesture, which clears the
                        // record of other keys pressed with it.
                        _winDown = true;
                        _otherKeyWithWin = false;
                        return true;
                    }
                    _winDown = false;
                    // Windows+E, for example, sets _otherKeyWithWin on E's key-down, so releasing
                    // Windows afterwards reports nothing.
                    if (!_otherKeyWithWin)
                        KeyboardHookKeyPressWinOrApps?.Invoke();
                    return true;
                }
                // Key-up messages of other keys always pass through unchanged.
                if (!down)
                    return false;
                if (_winDown)
                {
                    _otherKeyWithWin = true;
                    if (key == Keys.D || key == Keys.M)
                    {
                        KeyboardHookKeyPressWinAndDOrM?.Invoke();
                        return true;
                    }
                    return false;
                }
                // The Apps key is reported on key-down only. Its key-up passes through.
                if (key == Keys.Apps)
                {
                    KeyboardHookKeyPressWinOrApps?.Invoke();
                    return true;
                }
                return false;
            }
        }

        private static KeyboardFilter _keyboardFilter;
        private static Timer _windowsWatch;
        /// <summary>
        /// This holds the last seen visibility and state per handle. It is seeded by
        /// WindowsHookEnable, updated on each tick, and emptied by WindowsHookDisable. Entries for
        /// forms that have closed stay until then.
        /// </summary>
        private static readonly Dictionary<IntPtr, (bool Visible, FormWindowState State)> _knownWindows = new Dictionary<IntPtr, (bool, FormWindowState)>();

        public static event Action KeyboardHookKeyPressWinOrApps;
        public static event Action KeyboardHookKeyPressWinAndDOrM;
        public static event Action<IntPtr> WindowsHookMinimized;
        public static event Action<IntPtr> WindowsHookShown;

        private static Form FormOf(IntPtr hWnd) => Control.FromHandle(hWnd) as Form;

        /// <summary>
        /// The ToList snapshot keeps enumeration independent of Application.OpenForms. Event
        /// handlers run during CheckWindows may open or close forms. Forms that are disposed or
        /// have no handle yet are left out, because reading Handle would create one.
        /// </summary>
        private static IEnumerable<Form> ProgramForms => Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.IsHandleCreated).ToList();

        /// <summary>The handle and title of each titled window; with visibleOnly false the hidden ones too.</summary>
        public static Dictionary<IntPtr, string> GetWindows(bool visibleOnly)
        {
            // Untitled forms are always left out. Handles are unique, so ToDictionary cannot meet
            // a duplicate key.
            return ProgramForms.Where(f => !string.IsNullOrEmpty(f.Text) && (!visibleOnly || f.Visible))
                               .ToDictionary(f => f.Handle, f => f.Text);
        }

        public static bool BelongsWindowToCurrentProcess(IntPtr hWnd) => FormOf(hWnd) != null;

        public static string GetWindowText(IntPtr hWnd) => FormOf(hWnd)?.Text ?? string.Empty;

        public static Image GetSmallWindowIcon(IntPtr hWnd)
        {
            Icon icon = FormOf(hWnd)?.Icon;
            // This asks for the 16x16 size of the form's icon. The caller owns the returned bitmap
            // and must dispose it.
            return icon == null ? null : new Icon(icon, 16, 16).ToBitmap();
        }

        /// <summary>Shows the window (restoring it when minimized) and brings it to the front.</summary>
        public static void BringWindowToFront(IntPtr hWnd)
        {
            Form form = FormOf(hWnd);
            if (form == null)
                return;
            // A hidden form is shown first. A form hidden while minimized reappears minimized, and
            // the next step restores it.
            if (!form.Visible)
                form.Show();
            if (form.WindowState == FormWindowState.Minimized)
                form.WindowState = FormWindowState.Normal;
            form.BringToFront();
            form.Activate();
        }

        public static void MinimizeWindow(IntPtr hWnd)
        {
            Form form = FormOf(hWnd);
            if (form != null)
                form.WindowState = FormWindowState.Minimized;
        }

        public static void HideWindow(IntPtr hWnd) => FormOf(hWnd)?.Hide();

        public static void HideMinimizedWindow(IntPtr hWnd)
        {
            Form form = FormOf(hWnd);
            // A form that is not minimized stays visible.
            if (form != null && form.WindowState == FormWindowState.Minimized)
                form.Hide();
        }

        public static void CloseWindow(IntPtr hWnd) => FormOf(hWnd)?.Close();

        public static void KeyboardHookEnable()
        {
            if (_keyboardFilter != null)
                return;
            _keyboardFilter = new KeyboardFilter();
            Application.AddMessageFilter(_keyboardFilter);
        }

        public static void KeyboardHookDisable()
        {
            if (_keyboardFilter == null)
                return;
            Application.RemoveMessageFilter(_keyboardFilter);
            _keyboardFilter = null;
        }

        /// <summary>Starts reporting windows that become visible or minimized (checked every 200 ms).</summary>
        public static void WindowsHookEnable()
        {
            if (_windowsWatch != null)
                return;
            // Seeding with the current state means forms that are already visible or minimized are
            // not reported on the first tick.
            _knownWindows.Clear();
            foreach (Form form in ProgramForms)
                _knownWindows[form.Handle] = (form.Visible, form.WindowState);
            // At 200 ms, a form that is shown and hidden again between two ticks is never
            // reported.
            _windowsWatch = new Timer { Interval = 200 };
            _windowsWatch.Tick += (s, e) => CheckWindows();
            _windowsWatch.Start();
        }

        public static void WindowsHookDisable()
        {
            _windowsWatch?.Dispose();
            _windowsWatch = null;
            _knownWindows.Clear();
        }

        private static void CheckWindows()
        {
            foreach (Form form in ProgramForms)
            {
                IntPtr hWnd = form.Handle;
                // For a handle not yet recorded, before keeps the default (false, Normal). A new
                // form that is already visible is reported as shown, and one that is already
                // minimized is reported as minimized.
                _knownWindows.TryGetValue(hWnd, out var before);
                var now = (form.Visible, form.WindowState);
                _knownWindows[hWnd] = now;
                // Both events can fire for the same form in one tick, for example when a hidden
                // form reappears minimized.
                if (now.Visible && !before.Visible)
                    WindowsHookShown?.Invoke(hWnd);
                if (now.WindowState == FormWindowState.Minimized && before.State != FormWindowState.Minimized)
                    WindowsHookMinimized?.Invoke(hWnd);
            }
        }
    }
}
