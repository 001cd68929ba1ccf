/*
 * Exposes the Win32 AnimateWindow call together with its flag values. The time parameter is in
 * milliseconds.
 */
using System;
using System.Runtime.InteropServices;

namespace Solletra.Win.Forms
{

    public class FormAnimator
    {
        /// <summary>
        /// Marked [Flags] so callers can OR a direction, an effect (AW_SLIDE, AW_BLEND, AW_CENTER),
        /// and AW_HIDE or AW_ACTIVATE into one value.
        /// </summary>
        [Flags()]
        public enum AnimateWindowFlags : int
        {
            AW_HOR_POSITIVE = 0x00000001,
            AW_HOR_NEGATIVE = 0x00000002,
            AW_VER_POSITIVE = 0x00000004,
            AW_VER_NEGATIVE = 0x00000008,
            AW_CENTER = 0x00000010,
            AW_HIDE = 0x00010000,
            AW_ACTIVATE = 0x00020000,
            AW_SLIDE = 0x00040000,
            AW_BLEND = 0x00080000
        }

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        public static extern bool AnimateWindow(IntPtr hWnd, int time, AnimateWindowFlags flags);
    }// end FormAnimator
}
