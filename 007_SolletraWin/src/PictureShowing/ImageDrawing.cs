/*
 * Draws one image into a scrollable, zoomable picture box and keeps a cached high quality
 * rendering for reuse. Draw replays the cached BufferedGraphics when the viewport mapping and
 * visible area are unchanged, renders a new cached copy on a final draw, or otherwise draws
 * directly with a scroll/zoom interpolation mode. Three interpolation modes (final, zoomed in,
 * zoomed out) are held per instance and mirrored into static fields, so new instances start with
 * the last chosen values. A double click opens a dialog to change them. The image and the buffer
 * each have their own lock, and Dispose releases the buffer, its context and, when owned, the
 * image.
 */
using Solletra.Drawing;
using Solletra.Win.Forms;
using Solletra.Win.PictureShowing.Interfaces;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.Win.PictureShowing
{
    /// <summary>
    /// Represents an image drawer.
    /// </summary>
    public class ImageDrawing : DisposableBase, IPictureBoxImage, IPictureBoxDrawingProvider
    {
        /// <summary>
        /// Owning picture box; its BackColor fills the margins around the image, and its
        /// ViewportSize feeds the zoom engine.
        /// </summary>
        private ScrollableZoomPictureBox _parent;

        private Image _image;
        private object _imageLock = new object();
        /// <summary>
        /// When false, Dispose drops the reference but leaves the image for its owner to dispose.
        /// </summary>
        private bool _imageDispose = true;
        /// <summary>
        /// Cached at construction so Size, Bounds, Width and Height never touch the image or its
        /// lock, and still answer after Dispose.
        /// </summary>
        private Size _imageSize = Size.Empty;

        /// <summary>
        /// Allocates the final-draw buffer; it must outlive that buffer, so Dispose releases the
        /// buffer first.
        /// </summary>
        private BufferedGraphicsContext _bufferedGraphicsContext;
        private BufferedGraphics _finalDrawBufferedGraphics;
        private object _finalDrawBufferedGraphicsLock = new object();
        /// <summary>
        /// Viewport mapping the cached buffer was drawn for; null means the buffer holds no valid
        /// rendering to replay.
        /// </summary>
        private RectanglePair _finalDrawRectanglePair;

        private IImageZoomEngine _zoomEngine;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageDrawing"/> class.
        /// </summary>
        /// <param name="parent">The owning picture box.</param>
        /// <param name="image">The image.</param>
        /// <param name="createCopy">Whether a copy of the image is kept.</param>
        /// <param name="dispose">Whether the image is disposed together with this object.</param>
        public ImageDrawing(ScrollableZoomPictureBox parent, Image image, bool createCopy = false, bool dispose = true)
        {
            // Both the owner and the image are required.
            SnAssert.NotNull(parent, image);
            _parent = parent;

            lock (_imageLock)
            {
                // With a copy, the caller may dispose its own image right away without affecting
                // drawing.
                if (createCopy) _image = image.Clone() as Image;
                else _image = image;
                _imageDispose = dispose;
                _imageSize = _image.Size;
            }

            _bufferedGraphicsContext = new BufferedGraphicsContext();
            lock (_finalDrawBufferedGraphicsLock)
            {
                _finalDrawBufferedGraphics = null;
            }
            // Starts with no cached rendering, so the first Draw cannot take the replay path.
            _finalDrawRectanglePair = null;

            // Must come after _imageSize is set, because CreateZoomEngine reads Size.
            _zoomEngine = CreateZoomEngine();

            // The static values override the instance field initializers, so the final mode starts
            // as High unless an earlier instance chose another mode.
            _ScrollZoomOutInterpolationMode = _ScrollZoomOutInterpolationModeStatic;
            _ScrollZoomInInterpolationMode = _ScrollZoomInInterpolationModeStatic;
            _InterpolationMode = _InterpolationModeStatic;
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="userCalled">Whether the call came from user code.</param>
        protected override void Dispose(bool userCalled)
        {
            // A second call skips the release block and only reaches the base class.
            if (!base.IsDisposed)
            {
                if (userCalled)
                {
                    // Release managed resources...
                    _zoomEngine = null;
                    _finalDrawRectanglePair = null;
                    lock (_finalDrawBufferedGraphicsLock)
                    {
                        if (_finalDrawBufferedGraphics != null)
                        {
                            // The buffer is disposed while its context still exists, since the
                            // context allocated it.
                            _finalDrawBufferedGraphics.Dispose();
                            _finalDrawBufferedGraphics = null;
                        }
                    }
                    if (_bufferedGraphicsContext != null)
                    {
                        _bufferedGraphicsContext.Dispose();
                        _bufferedGraphicsContext = null;
                    }
                    // Taken alone, not nested in the buffer lock, so it cannot wait against Draw
                    // in reverse order.
                    lock (_imageLock)
                    {
                        // The image is released only when ownership was passed in; the reference
                        // is cleared either way.
                        if (_imageDispose)
                            _image.SafeDisposeCollect();
                        _image = null;
                    }
                }
            }

            base.Dispose(userCalled);
        }

        #region IDrawingProvider Members

        /// <summary>
        /// Represents an image drawing priority.
        /// </summary>
        public PictureBoxDrawingProviderPriority Priority
        {
            // The image layer is always drawn, at draw priority 0.
            get { return PictureBoxDrawingProviderPriority.AlwaysShow; }
        }

        /// <summary>
        /// Represents an image drawing draw priority.
        /// </summary>
        public short DrawPriority
        {
            get { return 0; }
        }

        /// <summary>
        /// Represents an image drawing method.
        /// </summary>
        /// <param name="graphics">The graphics to use.</param>
        /// <param name="finalDraw">Whether this is the final, high quality drawing.</param>
        /// <param name="font">The font to use.</param>
        /// <param name="imageViewportToScreenViewport">The mapping from image viewport to screen viewport.</param>
        /// <param name="scaleFactorOverall">The overall scale factor.</param>
        /// <param name="imageSpaceFlippedAlongXYAxis">Whether the image space is flipped.</param>
        /// <param name="unitsPerPixel">The units per pixel.</param>
        public void Draw(Graphics graphics, bool finalDraw, Font font, RectanglePair imageViewportToScreenViewport,
            double scaleFactorOverall, bool imageSpaceFlippedAlongXYAxis, float unitsPerPixel)
        {
            // Image lock first, then buffer lock; every other method takes these locks one at a
            // time, so the nesting order is the same everywhere.
            lock (_imageLock)
            {
                lock (_finalDrawBufferedGraphicsLock)
                {
                    // draw from buffer

                    if (_finalDrawBufferedGraphics != null && _finalDrawRectanglePair != null &&
                        _finalDrawRectanglePair.Equals(imageViewportToScreenViewport) &&
                        _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Contains(graphics.VisibleClipBounds))
                    {
                        _finalDrawBufferedGraphics.Render(graphics);
                        return;
                    }

                    // recreate buffered graphics and (outdated) recreated

                    if (finalDraw)
                    {
                        if (_finalDrawBufferedGraphics != null)
                        {
                            _finalDrawBufferedGraphics.Dispose();
                            _finalDrawBufferedGraphics = null;
                        }
                        // The buffer matches the target's visible clip bounds, which is the area
                        // the replay check later compares against.
                        _finalDrawBufferedGraphics = _bufferedGraphicsContext.Allocate(graphics, graphics.VisibleClipBounds.ToRectangle());
                        if (_finalDrawBufferedGraphics != null)
                        {
                            // The buffer's own interpolation mode is saved and restored around the
                            // draw, so the chosen final mode affects only this image.
                            var orgIntModeBuffered = _finalDrawBufferedGraphics.Graphics.InterpolationMode;
                            _finalDrawBufferedGraphics.Graphics.InterpolationMode = InterpolationMode;
                            // The image is drawn first, then the strips outside it are painted
                            // with the parent's back colour.
                            _finalDrawBufferedGraphics.Graphics.DrawImage(_image, imageViewportToScreenViewport.DestinationRect,
                                imageViewportToScreenViewport.SourceRect, GraphicsUnit.Pixel);

                            // fill background

                            var backBrush = new SolidBrush(_parent.BackColor);
                            var dstRect = imageViewportToScreenViewport.DestinationRect;
                            // Side strips are painted only when the image is offset horizontally.
                            // For X = 10.4 and Width = 200, the left strip covers 0 to
                            // Ceiling(10.4) = 11 and the right one runs from Floor(210.4) = 210 to
                            // the clip width, so both partial pixels at the edges are covered.
                            if (dstRect.X != 0)
                            {
                                _finalDrawBufferedGraphics.Graphics.FillRectangle(backBrush,
                                    0, 0, Convert.ToSingle(Math.Ceiling(dstRect.X)), _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Height);
                                _finalDrawBufferedGraphics.Graphics.FillRectangle(backBrush,
                                    Convert.ToSingle(Math.Floor(dstRect.X + dstRect.Width)),
                                    0,
                                    _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Width -
                                    Convert.ToSingle(Math.Floor(dstRect.X + dstRect.Width)),
                                    _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Height);
                            }
                            // Same rule vertically: the top strip reaches Ceiling(Y) and the
                            // bottom one starts at Floor(Y + Height), and both are painted only
                            // when Y is not 0.
                            if (dstRect.Y != 0)
                            {
                                _finalDrawBufferedGraphics.Graphics.FillRectangle(backBrush,
                                    0, 0, _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Width, Convert.ToSingle(Math.Ceiling(dstRect.Y)));
                                _finalDrawBufferedGraphics.Graphics.FillRectangle(backBrush,
                                    0,
                                    Convert.ToSingle(Math.Floor(dstRect.Y + dstRect.Height)),
                                    _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Width,
                                    _finalDrawBufferedGraphics.Graphics.VisibleClipBounds.Height -
                                    Convert.ToSingle(Math.Floor(dstRect.Y + dstRect.Height)));
                            }

                            _finalDrawBufferedGraphics.Graphics.InterpolationMode = orgIntModeBuffered;

                            // draw buffered to graphics

                            _finalDrawBufferedGraphics.Render();
                            // Storing the mapping lets the next call with the same mapping replay
                            // the buffer instead of redrawing the image.
                            _finalDrawRectanglePair = imageViewportToScreenViewport;
                            return;
                        }
                        // Allocation gave no buffer, so nothing is cached; control falls through
                        // to the direct draw below.
                        _finalDrawRectanglePair = null;
                    }

                    // The direct draw uses the final mode when finalDraw is set, and otherwise
                    // picks by zoom. A scale of 0.5 uses ScrollZoomOutInterpolationMode, while 1.0
                    // or 2.0 use ScrollZoomInInterpolationMode.
                    var orgIntMode2 = graphics.InterpolationMode;
                    graphics.InterpolationMode = finalDraw
                        ? InterpolationMode
                        : (scaleFactorOverall < 1.0d
                            ? ScrollZoomOutInterpolationMode : ScrollZoomInInterpolationMode);
                    graphics.DrawImage(_image, imageViewportToScreenViewport.DestinationRect,
                        imageViewportToScreenViewport.SourceRect, GraphicsUnit.Pixel);
                    // Restores the caller's mode so later drawing on the same Graphics is
                    // unaffected.
                    graphics.InterpolationMode = orgIntMode2;
                }
            }
        }

        #endregion

        #region IImage Members

        public Size Size
        {
            get { return _imageSize; }
        }

        #endregion

        #region INotMovableDrawingMemberBase Members

        /// <summary>
        /// Represents an image bounds.
        /// </summary>
        public RectangleF Bounds
        {
            // Image space starts at the origin and spans the cached pixel size.
            get { return new RectangleF(PointF.Empty, Size); }
        }

        /// <summary>
        /// Represents an image height.
        /// </summary>
        public int Height
        {
            get { return Size.Height; }
        }

        /// <summary>
        /// Represents an image width.
        /// </summary>
        public int Width
        {
            get { return Size.Width; }
        }

        #endregion

        #region IPictureBoxDrawingProvider Members

        /// <summary>
        /// Represents a method to execute when control is double clicked.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <param name="mouseButtons">The pressed mouse buttons.</param>
        /// <returns>Whether the final interpolation mode was changed.</returns>
        public bool MouseDoubleClick(IWin32Window owner, MouseButtons mouseButtons)
        {
            // The right button selects a scroll/zoom mode and the left button the final mode. Ctrl
            // held picks the zoomed-out mode, and without Ctrl the zoomed-in mode is chosen.
            return ShowInterpolationModeSelection(owner,
                mouseButtons == MouseButtons.Right,
                SnWin.SnKeys.IsCtrlPressed);
        }

        #endregion

        #region IPictureBoxImage Members

        /// <summary>
        /// Gets the copy of the image.
        /// </summary>
        /// <returns>Copy of the image.</returns>
        public Image GetDisposableImage()
        {
            // The clone is made under the lock so it cannot race with Dispose; the caller owns the
            // returned copy and must dispose it.
            lock (_imageLock)
            {
                return _image.Clone() as Image;
            }
        }

        #endregion

        #region IZoomEngineHelper Members

        /// <summary>
        /// Gets the zoom scale factor by level.
        /// </summary>
        /// <param name="zoomLevel">The zoom level.</param>
        /// <returns>The scale factor.</returns>
        public double GetZoomScaleFactor(int zoomLevel)
        {
            // After Dispose the engine is null, and every level then maps to a scale factor of
            // 1.0.
            if (_zoomEngine != null)
                return _zoomEngine.GetScaleFactor(_parent.ViewportSize, zoomLevel);
            else
                return 1.0d;
        }

        #endregion

        #region InterpolationMode Members

        /// <summary>
        /// Shared by all instances and read by each constructor, so a mode chosen in one viewer
        /// becomes the starting mode of viewers created later.
        /// </summary>
        private static InterpolationMode _ScrollZoomOutInterpolationModeStatic = InterpolationMode.Low;
        public InterpolationMode ScrollZoomOutInterpolationMode
        {
            get { return _ScrollZoomOutInterpolationMode; }
            set
            {
                // The static copy is written only when the value actually changes.
                if (_ScrollZoomOutInterpolationMode != value)
                {
                    _ScrollZoomOutInterpolationMode = value;
                    _ScrollZoomOutInterpolationModeStatic = _ScrollZoomOutInterpolationMode;
                }
            }
        }
        private InterpolationMode _ScrollZoomOutInterpolationMode = InterpolationMode.Low;

        private static InterpolationMode _ScrollZoomInInterpolationModeStatic = InterpolationMode.Low;
        public InterpolationMode ScrollZoomInInterpolationMode
        {
            get { return _ScrollZoomInInterpolationMode; }
            set
            {
                if (_ScrollZoomInInterpolationMode != value)
                {
                    _ScrollZoomInInterpolationMode = value;
                    _ScrollZoomInInterpolationModeStatic = value;
                }
            }
        }
        private InterpolationMode _ScrollZoomInInterpolationMode = InterpolationMode.Low;

        private static InterpolationMode _InterpolationModeStatic = InterpolationMode.High;
        public InterpolationMode InterpolationMode
        {
            get { return _InterpolationMode; }
            set
            {
                if (_InterpolationMode != value)
                {
                    _InterpolationMode = value;
                    _InterpolationModeStatic = _InterpolationMode;
                }
            }
        }
        /// <summary>
        /// The initializer value is overwritten in the constructor by _InterpolationModeStatic.
        /// </summary>
        private InterpolationMode _InterpolationMode = InterpolationMode.Low;

        /// <summary>
        /// Shows a modal combo box of interpolation modes and applies the choice to one of the
        /// three modes. It returns true only when the final InterpolationMode changed; a changed
        /// scroll/zoom mode still yields false.
        /// </summary>
        public bool ShowInterpolationModeSelection(IWin32Window owner, bool scrollZoomInterpolationMode, bool zoomedOut)
        {
            var result = false;
            using (var selWindow = new ComboBoxForm())
            {
                // The title names which mode is being edited, for example "Scroll + Zoom
                // Interpolation Mode (Zoomed Out)".
                selWindow.Text = scrollZoomInterpolationMode ? "Scroll + Zoom Interpolation Mode" +
                    (zoomedOut ? " (Zoomed Out)" : " (Zoomed In)") : "Interpolation Mode";
                // Every InterpolationMode value is offered except Invalid, which cannot be
                // assigned as a drawing mode.
                selWindow.Items = Enum.GetValues(typeof(System.Drawing.Drawing2D.InterpolationMode))
                    .Cast<Enum>().Where(e => !(
                    (System.Drawing.Drawing2D.InterpolationMode)e == System.Drawing.Drawing2D.InterpolationMode.Invalid
                    )).ToArray();
                // Preselects the value currently in effect for the mode being edited.
                selWindow.Selection = scrollZoomInterpolationMode ? (zoomedOut ? ScrollZoomOutInterpolationMode :
                    ScrollZoomInInterpolationMode) : InterpolationMode;
                selWindow.Width *= 2;
                selWindow.ShowDialog(owner);
                // A cancelled or closed dialog changes nothing, and the method returns false.
                if (selWindow.DialogResult == DialogResult.OK)
                {
                    if (scrollZoomInterpolationMode)
                    {
                        if (zoomedOut)
                        {
                            // Assigns through the property, so the static default is updated as
                            // well.
                            if (ScrollZoomOutInterpolationMode != (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection)
                            {
                                ScrollZoomOutInterpolationMode
                                    = (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection;
                            }
                        }
                        else
                        {
                            if (ScrollZoomInInterpolationMode != (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection)
                            {
                                ScrollZoomInInterpolationMode
                                    = (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection;
                            }
                        }
                    }
                    else
                    {
                        if (InterpolationMode != (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection)
                        {
                            InterpolationMode = (System.Drawing.Drawing2D.InterpolationMode)selWindow.Selection;
                            // The result is true here only, for a changed final mode.
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        #region Zoom Methods

        /// <summary>
        /// The engine is sized from the cached image size and the picture box's shared zoom level
        /// count and maximum scale factor.
        /// </summary>
        private IImageZoomEngine CreateZoomEngine()
        {
            return new ZoomEngine(Size, ScrollableZoomPictureBox.ZoomLevelCount, ScrollableZoomPictureBox.ZoomScaleFactorMax);
        }

        #endregion
    }
}
