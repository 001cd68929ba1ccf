using System;
using System.Runtime.InteropServices;

namespace Solletra
{
    /// <summary>
    /// Frees icon handles that GDI+ made (Bitmap.GetHicon) for custom cursors. Only Windows has
    /// user32's DestroyIcon; elsewhere (Mono) the cursor's own Dispose frees its icon.
    /// </summary>
    public static class IconDestroyer
    {
        [DllImport("user32.dll", EntryPoint = "DestroyIcon", SetLastError = true)]
        private static extern bool DestroyUser32Icon(IntPtr handle);

        public static bool DestroyIcon(IntPtr handle)
        {
            return Environment.OSVersion.Platform != PlatformID.Win32NT || DestroyUser32Icon(handle);
        }
    }
}
