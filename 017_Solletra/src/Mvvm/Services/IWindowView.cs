using System.Drawing;

namespace Solletra.Mvvm.Services
{
    /// <summary>How a view wants the window that shows it: resizing, minimum size, minimize and maximize boxes, taskbar.</summary>
    public interface IWindowView
    {
        Size MinimumViewSize { get; }

        bool AllowResizing { get; }

        bool AllowMinimize { get; }

        bool AllowMaximize { get; }

        bool ShowInTaskbar { get; }
    }
}
