using System;
using System.Runtime.InteropServices;

namespace Solletra
{
    /// <summary>
    /// Frees icon handles that GDI+ made (Bitmap.GetHicon) for custom cursors.
    /// </summary>
    public static class IconDestroyer
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool DestroyIcon(IntPtr handle);
    }
}
