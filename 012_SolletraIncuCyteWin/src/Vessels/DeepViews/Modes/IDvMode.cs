/*
 * Deep view mode contract: a disposable mode that can be enabled, exposes its layers and handles
 * mouse events given both a vessel-space point and a screen point.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes
{
    public interface IDvMode : IDisposable
    {
        bool Enabled { get; }
        void Enable( bool enable );
        IEnumerable<ILayer> Layers { get; }
        bool MouseClick( MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc );
        bool MouseDown( MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc );
        bool MouseUp( MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc );
        /// <summary>
        /// cursor is passed by ref, so the mode can replace the caller's cursor variable.
        /// </summary>
        bool MouseMove( MouseEventArgs e, PointF vesselSpacePoint, Point screenLoc, ref Cursor cursor );
    }
}
