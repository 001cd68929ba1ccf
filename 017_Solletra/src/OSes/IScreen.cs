using System.Drawing;

namespace Solletra.OSes
{
    /// <summary>
    /// A display screen (the WinForms side wraps System.Windows.Forms.Screen).
    /// </summary>
    public interface IScreen
    {
        int BitsPerPixel { get; }
        Rectangle Bounds { get; }
        string DeviceName { get; }
        bool Primary { get; }
        Rectangle WorkingArea { get; }
    }
}
