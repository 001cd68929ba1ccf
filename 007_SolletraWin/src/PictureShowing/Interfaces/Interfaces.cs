/*
 * Declares the two contracts the zoom picture box works against: a context that reports whether
 * image content is circular, and the image members it reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace Solletra.Win.PictureShowing.Interfaces
{
    public interface IScrollableZoomPictureboxContext
    {
        bool IsImageContentCircular
        {
            get;
        }
    }


    // only this methods of a image are important for ZoomBox
    public interface IPictureBoxImage : IPictureBoxDrawingProvider, IDisposable
    {
        Size Size { get; }

        RectangleF Bounds { get; }
        int Height { get; }
        int Width  { get; }
        bool MouseDoubleClick(IWin32Window owner, MouseButtons mouseButtons);

        Image GetDisposableImage();
        double GetZoomScaleFactor(int zoomLevel);
    }
}
