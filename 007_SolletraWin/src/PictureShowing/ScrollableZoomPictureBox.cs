/*
 * Shows an IPictureBoxImage zoomed and scrolled, with overlays, tooltips, drag-out and stepwise
 * navigation across the image. A scroll panel (_panScroll) holds the scroll range and position,
 * and a canvas (_canCanvas) layered above it is painted directly by Draw. Rectangles turns scroll
 * position, zoom and viewport size into a source rectangle in image pixels and a destination
 * rectangle in canvas pixels, and ToImageSpace, ToViewportSpace and ScrollToLocation all rely on
 * it. RequestDraw queues timestamps, the UI timer _timDraw folds them into one background draw,
 * and after a quiet period a final draw raises FinalDraw, with _drawStart telling each draw
 * whether a newer one has superseded it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraRichEdit;

using Solletra;
using Solletra.Drawing;
using Solletra.Eventing.EventAggregator;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;
using Solletra.Win.PictureShowing;
using Solletra.Win.PictureShowing.Interfaces;
using Solletra.Win.Properties;

using SnWin = Solletra.Win;
using static Solletra.Win.SnWin;

namespace Solletra.Win.PictureShowing
{
	/// <summary>
	/// The child controls come from InitializeComponent. The canvas is added first, so it is
	/// topmost in z-order. The scroll-size code keeps the canvas at the scroll panel's client size,
	/// which leaves the panel's scrollbars uncovered. The canvas receives all mouse input, and this
	/// control forwards focus and invalidation to it.
	/// </summary>
	public class ScrollableZoomPictureBox
		: System.Windows.Forms.Control
	{
        #region AWWN

        /// <summary>
        /// Direction of the row-by-row sweep used by Advance and Move_Back: true while stepping
        /// east. Each successful jog to the next row flips it, giving a back-and-forth path, and
        /// Home resets it to true.
        /// </summary>
        private bool _awwnMovingRight = true;
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check. It is raised when
        /// a sweep reaches the top or bottom limit, when JogSouth cannot move further, and on every
        /// mouse press on the canvas, so a click ends automatic navigation.
        /// </summary>
        public event Action AutoWholeWellNavigationStopRequested = () => { };

        #endregion       

        #region DRAW TIMER VARIABLES

        /// <summary>
        /// Guards _drawRequests, which RequestDraw can fill from any thread while the timer tick on
        /// the UI thread drains it.
        /// </summary>
        private object
            _drawRequestsLock = new object();
        /// <summary>
        /// Only whether the list is empty matters. A tick clears all entries at once and starts one
        /// draw, so many requests between two ticks collapse into a single redraw.
        /// </summary>
        private List<DateTime>
            _drawRequests = new List<DateTime>();
        /// <summary>
        /// Milliseconds between draw-timer ticks, which is the shortest delay before a requested
        /// redraw can begin.
        /// </summary>
        private int
            _DrawInterval = 20;
        /// <summary>
        /// Milliseconds of quiet after the last regular draw before a final draw runs. The tick
        /// compares it with _stopwatchFinalDraw.
        /// </summary>
        private int
            _FinalDrawInterval = 200;
        /// <summary>
        /// Measures time since the last current regular draw finished. Draw restarts it, and a tick
        /// that launches a draw resets and stops it, so a final draw fires once per quiet period
        /// rather than on every tick.
        /// </summary>
        private Stopwatch
            _stopwatchFinalDraw = new Stopwatch();
        /// <summary>
        /// Start time of the most recent draw, used as a generation token. Each Draw copies it on
        /// entry. Once the copy no longer matches, a newer draw has begun, and the old one stops
        /// calling providers, skips Render and leaves the busy flags alone.
        /// </summary>
        private DateTime
            _drawStart = DateTime.MinValue;
        /// <summary>
        /// Buffer allocator owned by this control and disposed in Dispose. Draw allocates an
        /// off-screen buffer from it for each frame and renders that buffer to the canvas in one
        /// step.
        /// </summary>
        private BufferedGraphicsContext
            _bufferedGraphicsContext = new BufferedGraphicsContext();

        /// <summary>
        /// Raised by UpdateFieldOfView with the visible source rectangle scaled by the tooltip
        /// provider's UnitsPerPixel over 1000. The no-op initial handler avoids a null check.
        /// </summary>
        public event Action<RectangleF> FieldOfViewChanged = (a) => { };

        #endregion

        #region MESSAGE VARIABLES

        /// <summary>
        /// Guards _messageShow, which the UI thread sets in ShowMessage and HideMessage and
        /// background draws read.
        /// </summary>
        private object
            _messageShowLock = new object();
        /// <summary>
        /// While this is true, Draw returns before touching the canvas, so the rich-text message
        /// stays visible. The constructor calls HideMessage, so a new control starts with it false.
        /// </summary>
        private bool
            _messageShow = true;

        #endregion

        #region MOUSE VARIABLES ( MOVING )

        /// <summary>
        /// Last cursor position during a left-button pan. Point.Empty means no pan anchor is set
        /// yet, and MouseMove seeds it on the first drag event.
        /// </summary>
        private Point _mousePanMovingStart = Point.Empty;
        /// <summary>
        /// The viewport point that zoom changes and ScrollToLocation keep fixed. It is the cursor
        /// while the cursor is over the canvas, and the viewport centre after the cursor leaves or
        /// the control resizes. Navigation steps are also measured from it.
        /// </summary>
        private Point _zoomCenterViewportSpacePoint = Point.Empty;

        #endregion

        #region MOUSE VARIABLES ( TOOLTIP )

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why the tooltip work it
        /// starts takes a lock and marshals back with Invoke. It is used one-shot: each tick stops
        /// it and RequestTooltipForStateAndViewportSpacePoint restarts it.
        /// </summary>
        private System.Timers.Timer
            _timTooltip = new System.Timers.Timer();
        /// <summary>
        /// Serializes tooltip builds, because pool-thread ticks can overlap.
        /// </summary>
        private object
            _timTooltip_Tick_Lock = new object();
        /// <summary>
        /// Latest point for which a tooltip was requested. A build compares it with its own
        /// snapshot and drops its result if the mouse has moved on.
        /// </summary>
        private Point
            _tooltipLastRequestedViewportSpacePoint = Point.Empty;
        /// <summary>
        /// Point for which _lastToolTipText was shown. A repeat request at the same point reuses
        /// that text without rebuilding it.
        /// </summary>
        private Point
            _tooltipLastViewportSpacePoint = Point.Empty;

        #endregion

        #region PUBLIC FIELDS

        /// <summary>
        /// Ten levels, as many as ZoomLevelMin to ZoomLevelMax span.
        /// </summary>
        public static readonly int
            ZoomLevelCount
            = 10;
        public static readonly double
            ZoomScaleFactorMax
            = 8d;

        #endregion

        #region PRIVATE FIELDS

        /// <summary>
        /// Computes the aspect-preserving fit of the image in the viewport, which GetScaledAspect
        /// uses to derive the stretch scale.
        /// </summary>
        private AspectRatioPreservingSizer
            _imageSizer;
        /// <summary>
        /// Backing list for DrawingProviders. It is null until first accessed, and again after
        /// ClearDrawingProviders.
        /// </summary>
        private List<IPictureBoxDrawingProvider>
            _DrawingProviders;

        private IPictureBoxImage
            _Image;
        /// <summary>
        /// Set false whenever Image changes. It becomes true once a current draw completes, or once
        /// a draw is skipped because a message is shown.
        /// </summary>
        private bool
            _ImageInitialDrawn;
        /// <summary>
        /// While this is false, only providers with AlwaysShow priority draw.
        /// </summary>
        private bool
            _ShowOverlays;

        /// <summary>
        /// _doDraw is true while a regular draw task runs, and _doFinalDraw while a final one runs.
        /// The timer tick reads them to avoid stacking draws, and only the still-current draw
        /// clears them.
        /// </summary>
        private bool _doDraw;
        private bool _doFinalDraw;

        /// <summary>
        /// Interaction state set by SelectMouseMode and the mouse handlers. CurrentMouseMode may
        /// override it with Wait, but only for the cursor.
        /// </summary>
        private MouseMode
            _mouseMode;

        #endregion

        #region PUBLIC PROPERTIES

        /// <summary>
        /// Supplies IsImageContentCircular to the navigation geometry. It is null until
        /// LoadContext, and while null the image content is treated as the full rectangle.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IScrollableZoomPictureboxContext Context { get; private set; }

        /// <summary>
        /// The canvas size, i.e. the visible area in pixels; Size.Empty once the canvas is gone.
        /// The private setter runs only from the scroll-size updates, which keep it equal to the
        /// scroll panel's client size.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ViewportSize
        {
            get
            {
                if (_canCanvas != null && !_canCanvas.IsDisposed)
                {
                    return _canCanvas.Size;
                }
                else
                {
                    return Size.Empty;
                }
            }
            private set
            {
                // The canvas is resized only on a real difference, so ViewportSizeChanged is not
                // raised repeatedly. The event is sent with null arguments.
                if (_canCanvas != null && !_canCanvas.IsDisposed && _canCanvas.Size != value)
                {
                    _canCanvas.Size = value;

                    if (ViewportSizeChanged != null)
                    {
                        ViewportSizeChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new RectanglePair on every read. It is empty when there is no image or either
        /// child control is unusable. Callers that need both rectangles from one scroll state read
        /// the property once, as ToImageSpace does.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectanglePair Rectangles
        {
            get
            {
                RectanglePair rectangles = new RectanglePair();

                if
                (
                    this.HasImage == false
                    || _panScroll == null || _panScroll.IsDisposed == true
                    || _canCanvas == null || _canCanvas.IsDisposed == true
                )
                {
                    return rectangles;
                }

                // Example: a 2000x1000 image at overall scale 2 in an 800x600 viewport, scrolled
                // 400 px right. The scaled image is 4000x2000, so 800x600 viewport pixels are
                // visible, and the source rectangle is (200, y, 400, 300) in image pixels.
                Double scaleFactorOverall = this.GetScaleFactorOverall();
                Point sourceLocation = Point.Empty;
                Size sourceSize = Size.Empty;

                // DisplayRectangle X and Y are zero or negative while scrolled, so their
                // magnitudes are the scroll offsets in scaled pixels.
                sourceLocation.X = Math.Abs(_panScroll.DisplayRectangle.X);
                sourceLocation.Y = Math.Abs(_panScroll.DisplayRectangle.Y);

                // drawing width/height
                {
                    SizeF imageSizeF = GetImageSizeF(scaleFactorOverall);

                    // When the scaled image is smaller than the viewport, only its scaled size is
                    // shown. For example, a 500x300 scaled image in an 800x600 viewport gives a
                    // 500x300 span.
                    sourceSize.Width = Math.Min(this.ViewportSize.Width, Convert.ToInt32(imageSizeF.Width));
                    sourceSize.Height = Math.Min(this.ViewportSize.Height, Convert.ToInt32(imageSizeF.Height));
                }

                PointF sourcePoint = PointF.Empty;
                SizeF sourceWidthAndHeight = SizeF.Empty;

                // Dividing by the overall scale converts scaled pixels back to image pixels.
                sourcePoint.X = Convert.ToSingle(sourceLocation.X / scaleFactorOverall);
                sourcePoint.Y = Convert.ToSingle(sourceLocation.Y / scaleFactorOverall);

                sourceWidthAndHeight.Width = Convert.ToSingle(sourceSize.Width / scaleFactorOverall);
                sourceWidthAndHeight.Height = Convert.ToSingle(sourceSize.Height / scaleFactorOverall);

                rectangles.SourceRect = new RectangleF(sourcePoint, sourceWidthAndHeight);

                //Stops "System.ArgumentException: 'Parameter must be positive and nonzero.'" on bitmap creation
                {
                    if (rectangles.SourceRect.Width < 1)
                    {
                        rectangles.SourceRect.Width = 1;
                    }
                    if (rectangles.SourceRect.Height < 1)
                    {
                        rectangles.SourceRect.Height = 1;
                    }

                    // Rounding or the 1-pixel minimum can push the source past the image edge, so
                    // the width or height is trimmed to end on the image border.
                    if (rectangles.SourceRect.X + rectangles.SourceRect.Width > this.ImageSize.Width)
                    {
                        rectangles.SourceRect.Width = this.ImageSize.Width - rectangles.SourceRect.X;
                    }
                    if (rectangles.SourceRect.Y + rectangles.SourceRect.Height > this.ImageSize.Height)
                    {
                        rectangles.SourceRect.Height = this.ImageSize.Height - rectangles.SourceRect.Y;
                    }
                }

                // Centres a smaller image: 500x300 shown in an 800x600 viewport starts at (150,
                // 150). When the image fills the viewport, the offset is 0.
                Point destinationLocation = new Point
                (
                    Convert.ToInt32(Math.Floor((ViewportSize.Width - sourceSize.Width) / 2.0f)),
                    Convert.ToInt32(Math.Floor((ViewportSize.Height - sourceSize.Height) / 2.0f))
                );
                Size destinationSize = sourceSize;

                rectangles.DestinationRect = new RectangleF(destinationLocation, destinationSize);

                //Stops "System.ArgumentException: 'Parameter must be positive and nonzero.'" on bitmap creation
                {
                    if (rectangles.DestinationRect.Width < 1)
                    {
                        rectangles.DestinationRect.Width = 1;
                    }
                    if (rectangles.DestinationRect.Height < 1)
                    {
                        rectangles.DestinationRect.Height = 1;
                    }

                    // After the minimum-size fix, the destination is trimmed back inside the
                    // viewport.
                    if (rectangles.DestinationRect.X + rectangles.DestinationRect.Width > this.ViewportSize.Width)
                    {
                        rectangles.DestinationRect.Width = this.ViewportSize.Width - rectangles.DestinationRect.X;
                    }
                    if (rectangles.DestinationRect.Y + rectangles.DestinationRect.Height > this.ViewportSize.Height)
                    {
                        rectangles.DestinationRect.Height = this.ViewportSize.Height - rectangles.DestinationRect.Y;
                    }
                }

                return rectangles;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ScaleFactorOverallPercent
        {
            get
            {
                // Example: an overall scale of 0.4 reads as 40.
                return Convert.ToInt32(Math.Round(this.GetScaleFactorOverall() * 100));
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size UnusedSize
        {
            get
            {
                if (!this.HasImage)
                {
                    return this.ViewportSize;
                }

                Double scaleFactorOverall = GetScaleFactorOverall();
                Int32 unusedWidth = Math.Max(0, this.ViewportSize.Width - Convert.ToInt32(this.ImageWidth * scaleFactorOverall));
                Int32 unusedHeight = Math.Max(0, this.ViewportSize.Height - Convert.ToInt32(this.ImageHeight * scaleFactorOverall));

                return new Size(unusedWidth, unusedHeight);
            }
        }
        #endregion

        #region EVENTS

        /// <summary>
        /// Raised at the end of each final draw that gets past the message check, including one
        /// that threw or was superseded. It runs on the thread that ran the draw, which for
        /// timer-started draws is a Task's pool thread.
        /// </summary>
        public event EventHandler FinalDraw;
        public event EventHandler ViewportSizeChanged;

        #endregion

        #region EVENT-RAISERS

        protected virtual void OnFinalDraw(EventArgs e)
        {
            if (this.FinalDraw != null)
            {
                FinalDraw(this, e);
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// InitializeComponent must run first, because the rest of the setup touches the timer,
        /// panel, rich-edit box and tooltip controller it creates. The draw timer starts here, so
        /// draw requests are served from construction onwards.
        /// </summary>
        public ScrollableZoomPictureBox()
            : base()
        {
            InitializeComponent();

            Context = null;

            _imageSizer = new AspectRatioPreservingSizer();

            //
            this.DragDropMode = DragDropMode.FileAndImage;

            DragDropFilename = "default.jpg";
            DragDropJpegQuality = -1;
            DragDropTiffType = Solletra.Drawing.Tiffs.TiffHandler.TiffCompression.CCITT4;
            DragDropTiffTiles = true;
            //
            _panScroll.AutoScroll = true;
            // The message background matches the control. HideMessage then hides the box and
            // clears _messageShow, so drawing can proceed.
            _rtxMessage.Views.SimpleView.BackColor = this.BackColor;
            this.HideMessage();

            #region Draw Setup

            _timDraw.Interval = this.DrawInterval;
            _timDraw.Start();

            #endregion

            #region Tooltip Setup

            _toolTipController.InitialDelay = 0;
            _toolTipController.ReshowDelay = 0;

            _timTooltip.Elapsed += _timTooltip_Tick;
            // TooltipDelay clamps to at least 300 ms, so the timer interval starts at 300 even
            // though the backing field is still 0.
            _timTooltip.Interval = this.TooltipDelay;

            #endregion

            // Anchors zoom and scrolling at the viewport centre until the mouse provides a
            // position.
            _zoomCenterViewportSpacePoint = new Point(ViewportSize.Width / 2, ViewportSize.Height / 2);

            this.UpdateAfterChange();
        }

        /// <summary>
        /// Only stores the context. Navigation reads it on each call, so no refresh is needed.
        /// </summary>
        public void LoadContext(IScrollableZoomPictureboxContext context)
        {
            Context = context;
        }

        /// <summary>
        /// The canvas, not this control, receives mouse and keyboard input, so focus is passed on
        /// to it.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            if (_canCanvas != null && !_canCanvas.IsDisposed)
            {
                _canCanvas.Focus();
            }
        }
        /// <summary>
        /// Invalidating this control also invalidates both children, so callers only need to
        /// invalidate the outer control.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);

            if (_panScroll != null && !_panScroll.IsDisposed)
            {
                _panScroll.Invalidate();
            }
            if (_canCanvas != null && !_canCanvas.IsDisposed)
            {
                _canCanvas.Invalidate();
            }
        }
        /// <summary>
        /// Keeps the image point at the viewport centre in place across a resize. The point is
        /// mapped to image space with the old rectangles and the scroll sizes are updated. The
        /// point is then mapped back with the new rectangles and scrolled under the new centre.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // hold the old pos
            _zoomCenterViewportSpacePoint = new Point(ViewportSize.Width / 2, ViewportSize.Height / 2);
            // This must be read before UpdateAfterChange, which changes the viewport size and
            // therefore the rectangles.
            PointF imageSpacePoint = ToImageSpace(_zoomCenterViewportSpacePoint);

            UpdateAfterChange();

            //Center on the old pos.
            _zoomCenterViewportSpacePoint = new Point(ViewportSize.Width / 2, ViewportSize.Height / 2);
            PointF viewportSpacePoint = ToViewportSpace(imageSpacePoint);

            ScrollToLocation(viewportSpacePoint);
        }

        /// <summary>
        /// Scroll sizes are refreshed first, so the viewport size is current before the control is
        /// invalidated and before the field of view is recomputed from Rectangles.
        /// </summary>
        private void UpdateAfterChange()
        {
            this.UpdateAutoScrollMinSize();
            this.Invalidate();
            this.UpdateFieldOfView();
        }

        /// <summary>
        /// Factor from image pixels to viewport pixels. Without stretch, it is just the zoom
        /// factor. With stretch, the zoom factor is multiplied by the best-fit width over the image
        /// width: a 2000 px wide image that fits at 800 gives 0.4 at zoom factor 1 and 0.8 at zoom
        /// factor 2. With no image, it is 1.
        /// </summary>
        private Double GetScaleFactorOverall()
        {
            if (this.HasImage)
            {
                if (this.StretchImage)
                {
                    return (GetScaleFactorZoom() * Convert.ToDouble(GetScaledAspect().Width) / Convert.ToDouble(this.ImageWidth));
                }
                else
                {
                    return (GetScaleFactorZoom());
                }
            }
            else
            {
                return (1);
            }
        }
        /// <summary>
        /// The zoom factor comes from the image for the current ZoomLevel. It is 1 when zoom is
        /// disabled or there is no image.
        /// </summary>
        private Double GetScaleFactorZoom()
        {
            const Double SCALE_FACTOR_MIN = 1.0d;

            if (this.AllowZoom && this.HasImage)
            {
                return (Image.GetZoomScaleFactor(this.ZoomLevel));
            }
            else
            {
                return (SCALE_FACTOR_MIN);
            }
        }

        /// <summary>
        /// Scaled image size as floats, before any rounding.
        /// </summary>
        private SizeF GetImageSizeF(Double scaleFactorOverall)
        {
            Double width = ImageWidth * scaleFactorOverall;
            Double height = ImageHeight * scaleFactorOverall;

            return (new SizeF(Convert.ToSingle(width), Convert.ToSingle(height)));
        }

        /// <summary>
        /// Empty without an image. Otherwise it is the aspect-preserving fit of the image into the
        /// viewport, and its width drives the stretch scale.
        /// </summary>
        private Size GetScaledAspect()
        {
            if (!this.HasImage)
            {
                return Size.Empty;
            }
            else
            {
                return (_imageSizer.GetBestFit(this.ImageSize, this.ViewportSize));
            }
        }

        /// <summary>
        /// Maps a canvas point to image pixels, using a single read of Rectangles so both
        /// rectangles come from the same scroll state.
        /// </summary>
        private PointF ToImageSpace(PointF viewportSpacePoint)
        {
            RectanglePair rectangles = this.Rectangles;
            return PointMapper.MapPoint(viewportSpacePoint, rectangles.DestinationRect, rectangles.SourceRect);
        }

        /// <summary>
        /// Inverse of ToImageSpace: maps image pixels to canvas pixels from one Rectangles read.
        /// </summary>
        private PointF ToViewportSpace(PointF imageSpacePoint)
        {
            RectanglePair rectangles = this.Rectangles;
            return PointMapper.MapPoint(imageSpacePoint, rectangles.SourceRect, rectangles.DestinationRect);
        }

        #endregion

        #region Drawing Providers

        #region Auto Whole Well Navigation

        /// <summary>
        /// Compass directions step the view away from the zoom centre by one viewport minus the
        /// overlap percentage. Diagonals apply the vertical move and then the horizontal one, and
        /// each move reads fresh rectangles. Advance and Move_Back follow the back-and-forth sweep.
        /// The method does nothing without an image and otherwise ends with UpdateAfterChange.
        /// </summary>
        public void AutoWholeWellNavigation(WholeWellNavigationToolDirection direction, float overlap)
        {
            if(!this.HasImage)
            {
                return;
            }
            switch (direction)
            {
                case WholeWellNavigationToolDirection.North_East:
                    AWWN_MoveNorth(_zoomCenterViewportSpacePoint, overlap);
                    AWWN_MoveEast(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.East:
                    AWWN_MoveEast(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.North:
                    AWWN_MoveNorth(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.North_West:
                    AWWN_MoveNorth(_zoomCenterViewportSpacePoint, overlap);
                    AWWN_MoveWest(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.South:
                    AWWN_MoveSouth(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.South_East:
                    AWWN_MoveSouth(_zoomCenterViewportSpacePoint, overlap);
                    AWWN_MoveEast(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.South_West:
                    AWWN_MoveSouth(_zoomCenterViewportSpacePoint, overlap);
                    AWWN_MoveWest(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.West:
                    AWWN_MoveWest(_zoomCenterViewportSpacePoint, overlap);
                    break;
                case WholeWellNavigationToolDirection.Advance:
                    this.NextViewport(overlap);
                    break;
                case WholeWellNavigationToolDirection.Move_Back:
                    this.PreviousViewport(overlap);
                    break;
                case WholeWellNavigationToolDirection.Home:
                    // Passes the current AutoScrollPosition values as a viewport point.
                    // KeepViewportInSwell then pulls the view back inside the content at its
                    // centre row, and the sweep direction resets to east.
                    PointF yTop = new PointF(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
                    this.ScrollToLocation(yTop);
                    this.KeepViewportInSwell();
                    this._awwnMovingRight = true;
                    break;
            }

            this.UpdateAfterChange();
        }
        /// <summary>
        /// Continues the sweep in its current direction: east while _awwnMovingRight is true,
        /// otherwise west.
        /// </summary>
        private void NextViewport(float overlap)
        {
            if (this._awwnMovingRight)
            {
                MoveEastOrJog(overlap, true);
            }
            else
            {
                MoveWestOrJog(overlap, true);
            }
        }

        /// <summary>
        /// Steps against the current direction with movingForward false, so at the end of a row the
        /// view jogs up instead of down.
        /// </summary>
        private void PreviousViewport(float overlap)
        {
            if (!this._awwnMovingRight)
            {
                MoveEastOrJog(overlap, false);
            }
            else
            {
                MoveWestOrJog(overlap, false);
            }
        }

        /// <summary>
        /// Shifts the current comparison row by yOffset image pixels.
        /// </summary>
        private float GetBestJogYComparison(float yOffset)
        {
            return this.CurrentComparisonY + yOffset;
        }

        /// <summary>
        /// First tries an eastward step clamped to the image content. If that fails, the row is
        /// finished. Unless AtImageLimits stops the sweep, the view then jogs one viewport (minus
        /// overlap) down when moving forward, or up when moving back, at the far right, and the
        /// direction flips.
        /// </summary>
        private void MoveEastOrJog(float overlap, bool movingForward)
        {
            if (!this.AWWN_MoveEast(_zoomCenterViewportSpacePoint, overlap, true))
            {
                //Check for stop condition.
                if (AtImageLimits(movingForward))
                {
                    return;
                }

                //Handle jogging.
                PointF jog = PointF.Empty;
                // offset tracks the comparison row in image pixels and moves by the source height.
                // jog.Y moves in canvas pixels by the destination height, here held in xOffset.
                // With 20 overlap and a 600 px destination, the jog is 480 canvas pixels.
                float offset = this.CurrentComparisonY;
                float xOffset = Rectangles.DestinationRect.Height * (1 - overlap / 100);
                float destOffset = Rectangles.SourceRect.Height * (1 - overlap / 100);
                if (movingForward)
                {
                    jog.Y = _zoomCenterViewportSpacePoint.Y + xOffset;
                    offset += destOffset;
                }
                else
                {
                    jog.Y = _zoomCenterViewportSpacePoint.Y - xOffset;
                    offset -= destOffset;
                }
                // Aims at the scroll maximum. MoveRightEnsured then clamps the view's right edge
                // to the content's right end on the new row.
                jog.X = HorizontalScroll.Maximum;

                //Do not jog off the image.
                PointF origInView = ToImageSpace(jog);
                if (origInView.Y > this.ImageBounds.Bottom)
                {
                    origInView.Y = (float)this.ImageBounds.Bottom;
                    jog = ToViewportSpace(origInView);
                }
                else if (origInView.Y < this.ImageBounds.Top)
                {
                    origInView.Y = (float)this.ImageBounds.Top;
                    jog = ToViewportSpace(origInView);
                }

                // jogging is true here, so TestMoveX skips its at-edge refusal, which would
                // otherwise block the move while the view still sits at the row's end. After a
                // forward jog the sweep heads west; after a backward jog it heads east.
                if (this.MoveRightEnsured(jog, true, this.WellIntersectionsForCurrentAdaptive(offset).Max))
                {
                    _awwnMovingRight = !movingForward;
                }
            }
        }

        /// <summary>
        /// Mirror of MoveEastOrJog. It steps west, and at the row's left end it jogs to the scroll
        /// minimum on the next row, clamped to the content's left end.
        /// </summary>
        private void MoveWestOrJog(float overlap, bool movingForward)
        {
            if (!this.AWWN_MoveWest(_zoomCenterViewportSpacePoint, overlap, true))
            {
                //Check for stop condition.
                if (AtImageLimits(movingForward))
                {
                    return;
                }

                //Handle jogging.
                PointF jog = PointF.Empty;
                float offset = this.CurrentComparisonY;
                float xOffset = Rectangles.DestinationRect.Height * (1 - overlap / 100);
                float destOffset = Rectangles.SourceRect.Height * (1 - overlap / 100);
                if (movingForward)
                {
                    jog.Y = _zoomCenterViewportSpacePoint.Y + xOffset;
                    offset += destOffset;
                }
                else
                {
                    jog.Y = _zoomCenterViewportSpacePoint.Y - xOffset;
                    offset -= destOffset;
                }
                jog.X = HorizontalScroll.Minimum;

                //Do not jog off the image.
                PointF origInView = ToImageSpace(jog);
                if (origInView.Y > this.ImageBounds.Bottom)
                {
                    origInView.Y = (float)this.ImageBounds.Bottom;
                    jog = ToViewportSpace(origInView);
                }
                else if (origInView.Y < this.ImageBounds.Top)
                {
                    origInView.Y = (float)this.ImageBounds.Top;
                    jog = ToViewportSpace(origInView);
                }

                if (this.MoveLeftEnsured(jog, true, this.WellIntersectionsForCurrentAdaptive(offset).Min))
                {
                    // A forward jog from the west end makes the sweep head east again; a backward
                    // jog leaves it heading west.
                    _awwnMovingRight = movingForward;
                }
            }
        }

        /// <summary>
        /// Ends the sweep when the view's bottom edge (moving forward) or top edge (moving back) is
        /// within 10 image pixels of the image border. In that case it raises
        /// AutoWholeWellNavigationStopRequested before returning true.
        /// </summary>
        private bool AtImageLimits(bool movingForward)
        {
            if (movingForward)
            {
                if (ApproximatelyEqual(this.Rectangles.SourceRect.Bottom, this.ImageBounds.Bottom))
                {
                    AutoWholeWellNavigationStopRequested();
                    return true;
                }
            }
            else
            {
                if (ApproximatelyEqual(this.Rectangles.SourceRect.Top, this.ImageBounds.Top))
                {
                    AutoWholeWellNavigationStopRequested();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Moves one viewport down when moving forward and up otherwise, places the view at
        /// desiredXLocation, then pulls it back inside the content.
        /// </summary>
        private bool Jog(float overlap, bool movingForward, float desiredXLocation)
        {
            if (movingForward)
            {
                return JogSouth(overlap, desiredXLocation);
            }
            else
            {
                return JogNorth(overlap, desiredXLocation);
            }
        }

        private bool JogNorth(float overlap, float desiredXLocation)
        {
            if (!this.AWWN_MoveNorth(_zoomCenterViewportSpacePoint, overlap, desiredXLocation))
            {
                return false;
            }
            this.KeepViewportInSwell();

            return true;
        }

        /// <summary>
        /// Unlike JogNorth, a failed southward move raises the stop event, because the vertical
        /// scroll has no room left below.
        /// </summary>
        private bool JogSouth(float overlap, float desiredXLocation)
        {
            if (!this.AWWN_MoveSouth(_zoomCenterViewportSpacePoint, overlap, desiredXLocation))
            {
                AutoWholeWellNavigationStopRequested();
                return false;
            }
            this.KeepViewportInSwell();

            return true;
        }

        private bool IsLocationWithinSwell(bool isCircular, PointF location)
        {
            PointF center = this.ImageBounds.Center();
            return (Math.Sqrt(Math.Pow(location.X - center.X, 2) + Math.Pow(location.Y - center.Y, 2)) > ImageBounds.Width / 2);
        }

        /// <summary>
        /// Top-centre of the visible source rectangle in image pixels; it and the two properties
        /// after it read Rectangles afresh each time.
        /// </summary>
        private PointF ImageViewTopCenter
        {
            get
            {
                return new PointF(this.Rectangles.SourceRect.Center().X, this.Rectangles.SourceRect.Top);
            }
        }
        private PointF ImageViewBottomCenter
        {
            get
            {
                return new PointF(this.Rectangles.SourceRect.Center().X, this.Rectangles.SourceRect.Bottom);
            }
        }
        private PointF ImageViewCenter
        {
            get
            {
                return this.Rectangles.SourceRect.Center();
            }
        }

        /// <summary>
        /// Left and right ends of the image content along the row at comparisonYImageCoords. By
        /// default these are the image's left and right edges. If Context reports circular content,
        /// they become the points where that row meets a circle centred in the image with a radius
        /// of half the image width. For a 1000 px wide image, a row 300 px from the centre meets
        /// the circle 400 px either side of it.
        /// </summary>
        private PointFMaxMinPair WellIntersectionsForCurrentAdaptive(float comparisonYImageCoords)
        {
            float y = comparisonYImageCoords;
            PointF left = new PointF(ImageBounds.Left, y);
            PointF right = new PointF(ImageBounds.Right, y);

            PointF center = this.ImageBounds.Center();
            float radius = this.ImageBounds.Width / 2;

            //Adjust for circular wells.
            PointFMaxMinPair wellIntersectPoint = new PointFMaxMinPair() { Max = right, Min = left };
            if (this.Context != null)
            {
                if (this.Context.IsImageContentCircular)
                {
                    wellIntersectPoint = SnMath.FindIntersectionsOfCircleAndLine(center, radius, left, right);
                }
            }
            return wellIntersectPoint;
        }

        /// <summary>
        /// Same as the adaptive version, but taken along the row through the view's centre.
        /// </summary>
        private PointFMaxMinPair WellIntersectionsForCurrentCentered
        {
            get
            {
                PointF left = new PointF(ImageBounds.Left, this.ImageViewCenter.Y);
                PointF right = new PointF(ImageBounds.Right, this.ImageViewCenter.Y);

                PointF center = this.ImageBounds.Center();
                float radius = this.ImageBounds.Width / 2;

                //Adjust for circular wells.
                PointFMaxMinPair wellIntersectPoint = new PointFMaxMinPair() { Max = right, Min = left };
                if (this.Context != null)
                {
                    if (this.Context.IsImageContentCircular)
                    {
                        wellIntersectPoint = SnMath.FindIntersectionsOfCircleAndLine(center, radius, left, right);
                    }
                }
                return wellIntersectPoint;
            }
        }

        /// <summary>
        /// If the view centre lies beyond the content's end on its own row, scrolls that content
        /// end under the zoom centre, pulling the view back over the content.
        /// </summary>
        private void KeepViewportInSwell()
        {
            PointFMaxMinPair wellIntersectPoint = this.WellIntersectionsForCurrentCentered;

            if (ImageViewCenter.X > wellIntersectPoint.Max.X)
            {
                this.ScrollToLocation(ToViewportSpace(wellIntersectPoint.Max));
            }

            if (ImageViewCenter.X < wellIntersectPoint.Min.X)
            {
                this.ScrollToLocation(ToViewportSpace(wellIntersectPoint.Min));
            }
        }

        /// <summary>
        /// Moves the view so its centre aims at newCenter (canvas pixels) without its right edge
        /// passing wellIntersectPoint. The right edge is tested in image pixels at the comparison
        /// row. If it overshoots, the centre is pulled back: a half width of 150, a target centre X
        /// of 900 and a content end at 1000 give a right edge of 1050, so the centre becomes 850.
        /// Returns false only when TestMoveX refuses.
        /// </summary>
        private bool MoveRightEnsured(PointF newCenter, bool jogging, PointF wellIntersectPoint)
        {
            PointF desiredCenter = newCenter;
            PointF desiredCenterImageCoords = this.ToImageSpace(desiredCenter);
            float halfWidth = this.Rectangles.SourceRect.Width / 2;
            PointF desiredRight = new PointF(desiredCenterImageCoords.X + halfWidth, this.CurrentComparisonY);
            PointF beta = PointF.Empty;
            if (!TestMoveX(desiredRight, wellIntersectPoint, out beta, this.IsGreaterThanX, jogging))
            {
                return false;
            }
            desiredCenter = ToViewportSpace(new PointF(beta.X - halfWidth, desiredCenterImageCoords.Y));
            this.ScrollToLocation(desiredCenter);
            return true;
        }

        /// <summary>
        /// Mirror of MoveRightEnsured for the left edge, clamping against the content's left end.
        /// </summary>
        private bool MoveLeftEnsured(PointF newCenter, bool jogging, PointF wellIntersectPoint)
        {
            PointF desiredCenter = newCenter;
            PointF desiredCenterImageCoords = this.ToImageSpace(desiredCenter);
            float halfWidth = this.Rectangles.SourceRect.Width / 2;
            PointF desiredLeft = new PointF(desiredCenterImageCoords.X - halfWidth, this.CurrentComparisonY);
            PointF beta = PointF.Empty;
            if (!TestMoveX(desiredLeft, wellIntersectPoint, out beta, this.IsLessThanX, jogging))
            {
                return false;
            }
            desiredCenter = ToViewportSpace(new PointF(beta.X + halfWidth, desiredCenterImageCoords.Y));
            this.ScrollToLocation(desiredCenter);
            return true;
        }

        /// <summary>
        /// Compares magnitudes with a tolerance of 10, so 995 and 1004 count as equal, as do -3 and
        /// 3. It is used on image-pixel edges.
        /// </summary>
        private bool ApproximatelyEqual(float a, float b)
        {
            return (Math.Abs(Math.Abs(a) - Math.Abs(b)) <= 10f);
        }

        /// <summary>
        /// When not jogging, refuses the move while either edge of the view is already within
        /// tolerance of the content end, which marks the end of a row. Otherwise it returns true.
        /// If comparisonX says the proposed edge passes the content end, the X of moveToPoint is
        /// clamped to that end and Y is kept.
        /// </summary>
        public bool TestMoveX(PointF proposedPoint, PointF wellIntersectionPoint, out PointF moveToPoint, Func<PointF, PointF, bool> comparisonX, bool jogging)
        {
            if (!jogging)
            {
                if
                (
                    ApproximatelyEqual(this.Rectangles.SourceRect.Left, wellIntersectionPoint.X)
                    || ApproximatelyEqual(this.Rectangles.SourceRect.Right, wellIntersectionPoint.X)
                )
                {
                    moveToPoint = PointF.Empty;
                    return false;
                }
            }
            if (comparisonX(proposedPoint, wellIntersectionPoint))
            {
                moveToPoint = new PointF(wellIntersectionPoint.X, proposedPoint.Y);
                return true;
            }
            moveToPoint = proposedPoint;
            return true;
        }

        private bool IsGreaterThanX(PointF pt1, PointF pt2)
        {
            return (pt1.X > pt2.X);
        }
        private bool IsLessThanX(PointF pt1, PointF pt2)
        {
            return (pt1.X < pt2.X);
        }

        /// <summary>
        /// Gives the view's bottom edge when the view centre lies above the image centre, otherwise
        /// its top edge, i.e. the edge facing the image's middle row. For a centred circle, the row
        /// nearer the middle has the longer chord, so clamping against it keeps the widest part of
        /// the content in reach.
        /// </summary>
        private float CurrentComparisonY
        {
            get
            {
                float y = this.ImageViewTopCenter.Y;
                if (this.ImageViewCenter.Y < this.ImageBounds.Center().Y)
                {
                    y = this.ImageViewBottomCenter.Y;
                }
                return y;
            }
        }

        /// <summary>
        /// Steps right by the destination width minus the overlap percentage: with an 800 px wide
        /// destination and 20 overlap, the zoom-centre target moves 640 px. Fails once the
        /// horizontal scroll is at its end, when Value plus LargeChange reaches Maximum. With
        /// ensure set, the move goes through MoveRightEnsured, so the view stops at the content end
        /// of the comparison row.
        /// </summary>
        private bool AWWN_MoveEast(PointF zoomCenter, float overlap, bool ensure = false)
        {
            float xChange = zoomCenter.X + (this.Rectangles.DestinationRect.Width * (1 - (overlap / 100.0f)));
            float yChange = zoomCenter.Y;

            PointF step = new PointF(xChange, yChange);

            if (HorizontalScroll.Value + HorizontalScroll.LargeChange >= HorizontalScroll.Maximum)
            {
                return false;
            }

            if (ensure)
            {
                return MoveRightEnsured(step, false, WellIntersectionsForCurrentAdaptive(this.CurrentComparisonY).Max);
            }

            ScrollToLocation(step);
            return true;
        }
        /// <summary>
        /// Mirror step to the left. It fails once the horizontal scroll value has reached its
        /// minimum.
        /// </summary>
        private bool AWWN_MoveWest(PointF zoomCenter, float overlap, bool ensure = false)
        {
            float xChange = zoomCenter.X - (this.Rectangles.DestinationRect.Width * (1 - (overlap / 100.0f)));
            float yChange = zoomCenter.Y;

            PointF step = new PointF(xChange, yChange);

            if (HorizontalScroll.Value <= HorizontalScroll.Minimum)
            {
                return false;
            }

            if (ensure)
            {
                return MoveLeftEnsured(step, false, WellIntersectionsForCurrentAdaptive(this.CurrentComparisonY).Min);
            }

            ScrollToLocation(step);
            return true;
        }

        /// <summary>
        /// Scrolls to step unless the vertical scroll is already at its minimum. In that case
        /// nothing moves and it returns false.
        /// </summary>
        private bool AWWN_MoveNorth(PointF step)
        {
            if (VerticalScroll.Value <= VerticalScroll.Minimum)
            {
                return false;
            }

            ScrollToLocation(step);
            return true;
        }
        /// <summary>
        /// Vertical step up by the destination height minus overlap, landing at desiredXLocation
        /// instead of keeping the zoom centre's X.
        /// </summary>
        private bool AWWN_MoveNorth(PointF zoomCenter, float overlap, float desiredXLocation)
        {
            float xChange = desiredXLocation;
            float yChange = zoomCenter.Y - (this.Rectangles.DestinationRect.Height * (1 - (overlap / 100.0f)));

            PointF step = new PointF(xChange, yChange);

            return AWWN_MoveNorth(step);
        }
        private bool AWWN_MoveNorth(PointF zoomCenter, float overlap)
        {
            float xChange = zoomCenter.X;
            float yChange = zoomCenter.Y - (this.Rectangles.DestinationRect.Height * (1 - (overlap / 100.0f)));

            PointF step = new PointF(xChange, yChange);

            return AWWN_MoveNorth(step);
        }

        /// <summary>
        /// Refuses when the vertical scroll is at its end, with Value plus LargeChange reaching
        /// Maximum.
        /// </summary>
        private bool AWWN_MoveSouth(PointF step)
        {
            if (VerticalScroll.Value + VerticalScroll.LargeChange >= VerticalScroll.Maximum)
            {
                return false;
            }

            ScrollToLocation(step);
            return true;
        }
        private bool AWWN_MoveSouth(PointF zoomCenter, float overlap, float desiredXLocation)
        {
            float xChange = desiredXLocation;
            float yChange = zoomCenter.Y + (this.Rectangles.DestinationRect.Height * (1 - (overlap / 100.0f)));

            PointF step = new PointF(xChange, yChange);

            return AWWN_MoveSouth(step);
        }
        private bool AWWN_MoveSouth(PointF zoomCenter, float overlap)
        {
            float xChange = zoomCenter.X;
            float yChange = zoomCenter.Y + (this.Rectangles.DestinationRect.Height * (1 - (overlap / 100.0f)));

            PointF step = new PointF(xChange, yChange);

            return AWWN_MoveSouth(step);
        }        
        #endregion

        #region Drag-and-Drop

        /// <summary>
        /// Also decides whether a drag happens at all: in Disallow mode, PerformDragDrop disposes
        /// its copy and does nothing more.
        /// </summary>
        [Category("Behavior")]
        [Description("The way images should be posted to the clipboard.")]
        [DefaultValue(typeof(DragDropMode), "FileAndImage")]
        public DragDropMode DragDropMode { get; set; }

        [Category("Behavior")]
        [Description("The filename to use at the drop site when \"DragDropMode\" is set to \"DragDropMode.File\" or \"DragDropMode.FileAndImage\".")]
        [DefaultValue("default.jpg")]
        public String DragDropFilename { get; set; }

        [Category("Behavior")]
        [Description("\"-1\" is internally handled as default.")]
        [DefaultValue(-1)]
        public Int32 DragDropJpegQuality { get; set; }

        [Category("Behavior")]
        [DefaultValue(typeof(Solletra.Drawing.Tiffs.TiffHandler.TiffCompression), "CCITT4")]
        public Solletra.Drawing.Tiffs.TiffHandler.TiffCompression DragDropTiffType { get; set; }

        [Category("Behavior")]
        [DefaultValue(true)]
        public Boolean DragDropTiffTiles { get; set; }


        public delegate void BeforeDragDropHandler(ScrollableZoomPictureBox scrollableZoomPictureBox);
        public event BeforeDragDropHandler BeforeDragDrop;
        /// <summary>
        /// Raised before the image copy is taken and before the control is disabled.
        /// </summary>
        private void RaiseBeforeDragDrop()
        {
            if (BeforeDragDrop != null)
            {
                BeforeDragDrop(this);
            }
        }

        /// <summary>
        /// Drags out a disposable copy of the image in the chosen form, with the control disabled
        /// meanwhile. A missing filename throws in the file modes. The copy is disposed afterwards,
        /// also in Disallow mode, which returns early.
        /// </summary>
        private void PerformDragDrop()
        {
            if (!this.HasImage)
            {
                return;
            }

            this.RaiseBeforeDragDrop();

            // The copy is taken and handed to the drag while the control is disabled, for the
            // duration of the using block.
            using (new ControlDisableEnabler(this))
            {
                Image imageToSend = this.Image.GetDisposableImage();

                if (imageToSend != null)
                {
                    switch (DragDropMode)
                    {
                        case DragDropMode.Disallow:
                            {
                                imageToSend.SafeDisposeCollect();
                                return;
                            }
                        case DragDropMode.Bitmap:
                            {
                                DragDrops.DoImageAsBitmap(this, imageToSend);
                                break;
                            }
                        case DragDropMode.File:
                            {
                                if (String.IsNullOrEmpty(DragDropFilename))
                                {
                                    // The message names the enum type and member, which gives text
                                    // such as "DragDropMode.File".
                                    throw new InvalidOperationException("DragDropFilename must be supplied when DragDropMode is set to " + DragDropMode.File.GetType().Name + "." + DragDropMode.File.ToString());
                                }
                                DragDrops.DoImageAsFile(this, imageToSend, DragDropFilename, DragDropJpegQuality, DragDropTiffType, DragDropTiffTiles);
                                break;
                            }
                        case DragDropMode.FileAndImage:
                            {
                                if (String.IsNullOrEmpty(DragDropFilename))
                                {
                                    throw new InvalidOperationException("DragDropFilename must be supplied when DragDropMode is set to " + DragDropMode.FileAndImage.GetType().Name + "." + DragDropMode.FileAndImage.ToString());
                                }
                                DragDrops.DoImageAsBitmapAndFile(this, imageToSend, DragDropFilename, DragDropJpegQuality, DragDropTiffType, DragDropTiffTiles);
                                break;
                            }
                        default:
                            {
                                throw new UnexpectedCaseException();
                            }
                    }

                    imageToSend.SafeDisposeCollect();
                    imageToSend=null;
                }
            }
        }        
        #endregion

        #region Overlays

        /// <summary>
        /// Created lazily, so callers never see null. The list keeps insertion order, which decides
        /// ActivePictureBoxOverlay; drawing order comes from DrawPriority instead.
        /// </summary>
        private List<IPictureBoxDrawingProvider> DrawingProviders
        {
            get
            {
                if (_DrawingProviders == null)
                {
                    _DrawingProviders = new List<IPictureBoxDrawingProvider>();
                }
                return _DrawingProviders;
            }
            set
            {
                if (_DrawingProviders != value)
                {
                    _DrawingProviders = value;
                }
            }
        }

        /// <summary>
        /// Narrows the providers to those that are overlays. The query is evaluated again on each
        /// enumeration.
        /// </summary>
        private IEnumerable<IPictureBoxOverlay> PictureBoxOverlays
        {
            get
            {
                return (
                    from pictureBoxOverlay in DrawingProviders
                    where (pictureBoxOverlay is IPictureBoxOverlay)
                    select
                        pictureBoxOverlay as IPictureBoxOverlay
                );
            }
        }
        /// <summary>
        /// The first enabled overlay in list order, or null if none is enabled. Mouse handling,
        /// cursors and tooltips all go through it.
        /// </summary>
        private IPictureBoxOverlay ActivePictureBoxOverlay
        {
            get
            {
                return
                (
                    from pictureBoxOverlay in DrawingProviders
                    where (pictureBoxOverlay is IPictureBoxOverlay) && (pictureBoxOverlay != null) && ((pictureBoxOverlay as IPictureBoxOverlay).OverlayEnabled == true)
                    select pictureBoxOverlay as IPictureBoxOverlay
                ).FirstOrDefault();
            }
        }
        #endregion

        #region Image


        /// <summary>
        /// The setter replaces the image without disposing the old one; SetImage and
        /// DisposeAndNullImage do the disposing. The image is itself a drawing provider and is
        /// inserted at index 0 of the list.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPictureBoxImage Image
        {
            get
            {
                return _Image;
            }
            set
            {
                if (_Image != null)
                {
                    this.RemoveDrawingProvider(_Image);
                }

                _Image = value;

                this.ImageInitialDrawn = false;

                if (_Image != null)
                {
                    this.AddDrawingProvider(_Image, 0);
                }

                this.UpdateAfterChange();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean HasImage
        {
            get
            {
                return (this.Image != null);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean ImageInitialDrawn
        {
            get
            {
                return _ImageInitialDrawn;
            }
            private set
            {
                _ImageInitialDrawn = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSize
        {
            get
            {
                if (this.HasImage)
                {
                    return this.Image.Size;
                }
                else
                {
                    return Size.Empty;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Int32 ImageHeight
        {
            get
            {
                return this.ImageSize.Height;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Int32 ImageWidth
        {
            get
            {
                return this.ImageSize.Width;
            }
        }
        /// <summary>
        /// The image's own bounds in image pixels. The navigation code uses its edges, centre and
        /// width as the content extent. Empty without an image.
        /// </summary>
        private RectangleF ImageBounds
        {
            get
            {
                if (this.HasImage)
                {
                    return this.Image.Bounds;
                }
                else
                {
                    return default(RectangleF);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SizeF ImageSizeScaledF
        {
            get
            {
                return GetImageSizeF(this.GetScaleFactorOverall());
            }
        }
        /// <summary>
        /// Rounded scaled size, at least 1x1: a 0.4 px result rounds to 0 and is raised to 1. This
        /// size becomes the scroll range.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSizeScaled
        {
            get
            {
                SizeF sizeScaledF = this.ImageSizeScaledF;

                Size imageSizeScaled = new Size(Convert.ToInt32(sizeScaledF.Width), Convert.ToInt32(sizeScaledF.Height));

                //Stops "System.ArgumentException: 'Parameter must be positive and nonzero.'" on bitmap creation
                {
                    if (imageSizeScaled.Width < 1)
                    {
                        imageSizeScaled.Width = 1;
                    }
                    if (imageSizeScaled.Height < 1)
                    {
                        imageSizeScaled.Height = 1;
                    }
                }

                return imageSizeScaled;
            }
        }


        /// <summary>
        /// Write-only here. A change redraws through Invalidate.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        public Boolean ShowOverlays
        {
            set
            {
                if (_ShowOverlays != value)
                {
                    _ShowOverlays = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Drawing (old)

        /// <summary>
        /// Setting a new value applies it to the running timer at once.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(20)]
        public Int32 DrawInterval
        {
            get
            {
                return _DrawInterval;
            }
            set
            {
                if (_timDraw.Interval != value)
                {
                    _DrawInterval = value;
                    _timDraw.Interval = _DrawInterval;
                }
            }
        }
        [Category("Behavior")]
        [DefaultValue(200)]
        public Int32 FinalDrawInterval
        {
            get
            {
                return _FinalDrawInterval;
            }
            set
            {
                if (_FinalDrawInterval != value)
                {
                    _FinalDrawInterval = value;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The timer is stopped while the tick works and restarted at the
        /// end, so ticks never overlap. A pending request launches a regular draw on a Task. With
        /// no request pending, a final draw starts once FinalDrawInterval has passed since the last
        /// regular draw.
        /// </summary>
        private void _timDraw_Tick(object sender, EventArgs e)
        {
            _timDraw.Stop();

            // Goes ahead when no regular draw is running and either no final draw is running or
            // requests are waiting. In the second case a regular draw may start alongside a final
            // draw, and its new _drawStart makes the final draw stop.
            if (_doDraw == false && ((_doFinalDraw == false) || _drawRequests.Count > 0))
            {
                Boolean drawResult = false;

                lock (_drawRequestsLock)
                {
                    if (_drawRequests.Count > 0)
                    {
                        drawResult = true;

                        _drawRequests.Clear();
                    }
                }

                if (_canCanvas != null && !_canCanvas.IsDisposed)
                {
                    if (drawResult == true)
                    {
                        _doDraw = true;

                        _drawStart = DateTime.Now;
                        // Reset also stops the stopwatch, so no final draw can fire until Draw
                        // restarts it after this draw finishes.
                        _stopwatchFinalDraw.Reset();
                        Task task = new Task(DoDraw);
                        task.Start();
                    }
                    else if (_stopwatchFinalDraw.ElapsedMilliseconds > this.FinalDrawInterval)
                    {
                        _doFinalDraw = true;

                        _drawStart = DateTime.Now;
                        _stopwatchFinalDraw.Reset();
                        Task task = new Task(DoFinalDraw);
                        task.Start();
                    }
                }
            }
            else
            {
                // While a draw is busy, restarting the stopwatch pushes the final draw back, so it
                // follows the busy period by the full interval.
                if (_stopwatchFinalDraw.IsRunning)
                {
                    _stopwatchFinalDraw.Restart();
                }
            }

            _timDraw.Start();
        }

        /// <summary>
        /// Paints a white background, the error icon and the exception text, centred in a strip 40%
        /// of the canvas wide, straight onto the canvas. Then, on the UI thread and only if no
        /// newer draw has started, it sets up a retry: a regular draw re-requests itself for the
        /// next tick, and a final draw restarts the quiet-period stopwatch.
        /// </summary>
        private void DisplayError(Exception exception, DateTime drawStart, bool finalDraw)
        {
            Graphics graphics = _canCanvas.CreateGraphics();
            {
                if (graphics != null)
                {
                    graphics.FillRectangle(Brushes.White, _canCanvas.Bounds);

                    Bitmap bitmap = Resources.Icon_Error_24x24;
                    // The icon is centred horizontally and placed half its height below the canvas
                    // top.
                    Rectangle bitmapLocation = new Rectangle(_canCanvas.Width / 2 - bitmap.Width / 2, _canCanvas.Top + bitmap.Height / 2, bitmap.Width, bitmap.Height);

                    graphics.DrawImage(bitmap, bitmapLocation);

                    RectangleF textRectangle = new RectangleF(_canCanvas.Width * 0.30f, bitmapLocation.Bottom, _canCanvas.Width * 0.40f, _canCanvas.Height);

                    StringFormat textFormat = new StringFormat();
                    {
                        textFormat.LineAlignment = StringAlignment.Center;
                        textFormat.Alignment = StringAlignment.Center;
                    }

                    graphics.DrawString(exception.ToString(), _canCanvas.Font, Brushes.Black, textRectangle, textFormat);
                }
            }

            this.ExecuteOnUiThread(() =>
            {
                if (drawStart == _drawStart)
                {
                    if (finalDraw)
                    {
                        _stopwatchFinalDraw.Restart();
                    }
                    else
                    {
                        this.RequestDraw();
                    }
                }
            });
        }

        /// <summary>
        /// A negative index appends; otherwise the provider is inserted at that position. Position
        /// affects ActivePictureBoxOverlay but not draw order. The argument is checked with
        /// SnAssert.NotNull.
        /// </summary>
        public void AddDrawingProvider(IPictureBoxDrawingProvider drawingProvider, int index = -1)
        {
            SnAssert.NotNull(drawingProvider);

            if (index < 0)
            {
                DrawingProviders.Add(drawingProvider);
            }
            else
            {
                DrawingProviders.Insert(index, drawingProvider);
            }
        }
        public void RemoveDrawingProvider(IPictureBoxDrawingProvider drawingProvider)
        {
            SnAssert.NotNull(drawingProvider);

            DrawingProviders.Remove(drawingProvider);
        }
        /// <summary>
        /// Empties the list and drops it; the next access creates a new one. This also removes the
        /// entry that the Image setter added.
        /// </summary>
        public void ClearDrawingProviders()
        {
            DrawingProviders.Clear();

            DrawingProviders = null;
        }


        /// <summary>
        /// Disposes the current image, then clears Image, whose setter removes it from the
        /// providers and refreshes the view.
        /// </summary>
        public void DisposeAndNullImage()
        {
            if (this.HasImage)
            {
                this.Image.Dispose();

                this.Image = null;
            }
        }
        /// <summary>
        /// Assigns the new image before disposing the old one, so the control never holds a
        /// disposed image. A null argument disposes and clears the current image.
        /// </summary>
        public void SetImage(IPictureBoxImage image)
        {
            if (image != null)
            {
                IPictureBoxImage oldImage = this.Image;

                this.Image = image;

                if (oldImage != null)
                {
                    oldImage.Dispose();
                    oldImage=null;
                }
            }
            else
            {
                this.DisposeAndNullImage();
            }
        }
        /// <summary>
        /// Wraps a plain Image in an ImageDrawing bound to this control, passing createCopy and
        /// dispose through. Null behaves as in the other overload.
        /// </summary>
        public void SetImage(System.Drawing.Image image, Boolean createCopy = false, Boolean dispose = true)
        {
            if (image != null)
            {
                this.SetImage(new ImageDrawing(this, image, createCopy, dispose));
            }
            else
            {
                this.DisposeAndNullImage();
            }
        }
        /// <summary>
        /// The control is disabled while the copy is made. PerformDragDrop disposes what this
        /// returns, and other callers handle the result the same way.
        /// </summary>
        public Image GetDisposableImage()
        {
            if (this.HasImage)
            {
                using (new ControlDisableEnabler(this))
                {
                    return (this.Image.GetDisposableImage());
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Can be called from any thread, since the list is locked. It only queues a timestamp; the
        /// drawing happens on the next timer tick.
        /// </summary>
        public void RequestDraw()
        {
            lock (_drawRequestsLock)
            {
                _drawRequests.Add(DateTime.Now);
            }
        }
        /// <summary>
        /// Draws synchronously on the UI thread with a new _drawStart. The canvas is repainted at
        /// the new size at once, and any background draw still running is superseded.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            _drawStart = DateTime.Now;

            this.DoDraw();
        }
        private void DoDraw()
        {
            this.Draw(false);
        }
        private void DoFinalDraw()
        {
            this.Draw(true);
        }
        /// <summary>
        /// Runs on whichever thread calls it. It snapshots _drawStart, and each later step checks
        /// that the snapshot still matches. A superseded draw therefore neither renders its buffer
        /// nor clears the busy flags, which now belong to the newer draw.
        /// </summary>
        private void Draw(bool finalDraw)
        {
            DateTime? drawStart = _drawStart;

            Graphics graphics = null;
            BufferedGraphics bufferedGraphics = null;

            lock (_messageShowLock)
            {
                // A visible message suppresses drawing, but the draw still counts as finished, so
                // the timer can schedule further draws.
                if (_messageShow)
                {
                    if (drawStart.HasValue && drawStart.Value == _drawStart)
                    {
                        this.ImageInitialDrawn = true;

                        _doDraw = false;
                        _doFinalDraw = false;
                    }

                    return;
                }
            }

            try
            {
                graphics = _canCanvas.CreateGraphics();

                if (graphics != null)
                {
                    // Drawing goes to an off-screen buffer the size of the canvas, and Render
                    // copies it to the canvas in one step.
                    bufferedGraphics = _bufferedGraphicsContext.Allocate(graphics, _canCanvas.DisplayRectangle);

                    if (bufferedGraphics != null)
                    {
                        DrawGraphics(bufferedGraphics.Graphics, finalDraw, drawStart);

                        // A superseded draw discards its buffer instead of painting over the newer
                        // frame.
                        if (drawStart.HasValue && drawStart.Value == _drawStart)
                        {
                            bufferedGraphics.Render();
                        }
                    }
                }

                if (drawStart.HasValue && drawStart.Value == _drawStart)
                {
                    // The quiet-period clock starts only after a regular draw, and it later
                    // triggers the final draw.
                    if (!finalDraw)
                    {
                        _stopwatchFinalDraw.Restart();
                    }
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                this.DisplayError(ex, drawStart ?? DateTime.Now, finalDraw);
            }
            finally
            {
                // Captured before cleanup, so FinalDraw is raised for a final draw even if it
                // threw or was superseded.
                Boolean raiseFinalDraw = finalDraw;

                // Only the current draw clears the busy flags; a superseded draw leaves them to
                // the draw that replaced it.
                if (drawStart.HasValue && drawStart.Value == _drawStart)
                {
                    this.ImageInitialDrawn = true;

                    _doDraw = false;
                    _doFinalDraw = false;
                }

                if (bufferedGraphics != null)
                {
                    bufferedGraphics.Dispose();
                    bufferedGraphics=null;
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics=null;
                }

                if (raiseFinalDraw)
                {
                    this.OnFinalDraw(new EventArgs());
                }
            }
        }
        /// <summary>
        /// Clears the buffer to BackColor and calls each provider in ascending DrawPriority with
        /// the same rectangles and scale. The list is copied to an array first, so adding or
        /// removing providers meanwhile does not break the loop. unitsPerPixel is 0 without a
        /// tooltip provider.
        /// </summary>
        private void DrawGraphics(Graphics graphics, Boolean finalDraw, DateTime? drawStart)
        {
            if (this.HasImage)
            {
                graphics.Clear(this.BackColor);

                var font = this.Font;
                RectanglePair rectangles = this.Rectangles;
                Double scaleFactorOverall = this.GetScaleFactorOverall();
                float unitsPerPixel = this.HasTooltipProvider == true ? TooltipProvider.UnitsPerPixel : 0.0f;


                foreach (var drawingProvider in DrawingProviders.Select(dp=>dp).OrderBy(dp => dp.DrawPriority).ToArray())
                {
                    // Stops as soon as a newer draw begins, leaving the half-drawn buffer
                    // unrendered.
                    if (drawStart != _drawStart)
                    {
                        return;
                    }

                    // When ShowOverlays is off, providers without AlwaysShow priority are skipped.
                    if ((drawingProvider.Priority == PictureBoxDrawingProviderPriority.AlwaysShow) || _ShowOverlays)
                    {
                        drawingProvider.Draw(graphics, finalDraw, font, rectangles, scaleFactorOverall, false, unitsPerPixel);
                    }
                }
            }
            else
            {
                PictureBoxHelper.DrawNoImageText(graphics, this.BackColor);
            }
        }
        #endregion

        #region UI

        /// <summary>
        /// Needs a tooltip provider for UnitsPerPixel. It scales the source rectangle by
        /// UnitsPerPixel over 1000: with 2 units per pixel, a 500 px source width becomes 1.
        /// </summary>
        private void UpdateFieldOfView()
        {
            if (!this.HasTooltipProvider || Rectangles == null)
            {
                return;
            }

            float unitsPerPixel = TooltipProvider.UnitsPerPixel;
            RectangleF fieldOfView = new RectangleF(Rectangles.SourceRect.X * unitsPerPixel / 1000, Rectangles.SourceRect.Y * unitsPerPixel / 1000, Rectangles.SourceRect.Width * unitsPerPixel / 1000, Rectangles.SourceRect.Height * unitsPerPixel / 1000);

            FieldOfViewChanged(fieldOfView);
        }
        #region Message

        /// <summary>
        /// Each Show*Message variant loads the text into the read-only rich-edit box and shows it.
        /// If loading throws, the error is only traced and the message is not shown.
        /// </summary>
        public void ShowHtmlMessage(String htmlText)
        {
            try
            {
                _rtxMessage.HtmlText = htmlText;

                this.ShowMessage();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }
        public void ShowPlainTextMessage(String plainText)
        {
            try
            {
                _rtxMessage.Text = plainText;

                this.ShowMessage();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }
        public void ShowRtfMessage(String rtfText)
        {
            try
            {
                _rtxMessage.RtfText = rtfText;

                this.ShowMessage();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }
        /// <summary>
        /// Sets the flag under the lock first, so background draws stop painting, then puts the
        /// rich-edit box on top and enables it.
        /// </summary>
        private void ShowMessage()
        {
            lock (_messageShowLock)
            {
                _messageShow = true;
            }

            _rtxMessage.TabStop = _rtxMessage.Visible = _rtxMessage.Enabled = true;
            _rtxMessage.BringToFront();

            this.Invalidate();
        }
        /// <summary>
        /// Clears the flag and sends the box to the back. Invalidate then lets drawing resume.
        /// </summary>
        public void HideMessage()
        {
            lock (_messageShowLock)
            {
                _messageShow = false;
            }

            _rtxMessage.TabStop = _rtxMessage.Visible = _rtxMessage.Enabled = false;
            _rtxMessage.SendToBack();

            this.Invalidate();
        }
        #endregion

        #endregion

        #region UI (Helper)

        /// <summary>
        /// Runs the action directly on the UI thread; from any other thread it posts the action
        /// with BeginInvoke and does not wait.
        /// </summary>
        private void ExecuteOnUiThread(Action action)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Delegate)action);
            }
            else
            {
                action();
            }
        }
        #endregion

        #region Eventing

        /// <summary>
        /// Subscribes to the event aggregator only while visible. Dispose also unsubscribes.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                EventAggregator.Instance.Subscribe(this);
            }
            else
            {
                EventAggregator.Instance.Unsubscribe(this);
            }
        }
        #endregion

        #region Mouse

        /// <summary>
        /// OperationBeingPerformed forces a wait cursor without changing _mouseMode. The previous
        /// mode returns once the flag is cleared and UpdateCursor runs.
        /// </summary>
        private MouseMode
            CurrentMouseMode
        {
            get
            {
                if(OperationBeingPerformed)
                {
                    return MouseMode.Wait;
                }
                return _mouseMode;
            }
        }
        /// <summary>
        /// Panning is possible only while the scroll panel shows a scrollbar, i.e. when the scaled
        /// image is larger than the viewport on some axis.
        /// </summary>
        private bool
            MousePanMovingPossible
        {
            get
            {
                return (HorizontalScroll.Visible || VerticalScroll.Visible);
            }
        }

        #region CursorPanMoving

        /// <summary>
        /// Static, so the cursor is built once from resource bytes and shared by every instance.
        /// The stream is disposed right after the cursor is created.
        /// </summary>
        private static Cursor
            _CursorPanMoving = null;
        private Cursor
            CursorPanMoving
        {
            get
            {
                if (_CursorPanMoving == null)
                {
                    var stream = new MemoryStream(Resources.Cursor_PanMoving);
                    _CursorPanMoving = new Cursor(stream);

                    stream.Dispose();
                    stream=null;
                }
                return _CursorPanMoving;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the zoom centre under the cursor and gives the canvas focus when the form is
        /// active. Hovering shows pixel coordinates and schedules the fuller tooltip. Left-button
        /// drags update the ruler, move an overlay point or pan.
        /// </summary>
        private void _canCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            bool zoomCenterMoved = (_zoomCenterViewportSpacePoint != e.Location);
            _zoomCenterViewportSpacePoint = e.Location;

            var findForm = this.FindForm();
            if (findForm != null)
            {
                if (findForm.Focused || findForm.ContainsFocus)
                {
                    _canCanvas.Focus();
                }
            }

            // A right-button move without Ctrl or Alt starts a drag-out of the image. In Disallow
            // mode, PerformDragDrop returns without dragging.
            if (e.Button == MouseButtons.Right
                && SnKeys.IsCtrlPressed == false && SnKeys.IsAltPressed == false)
            {
                this.PerformDragDrop();
            }

            if ((zoomCenterMoved) && (e.Button == MouseButtons.None))
            {
                PointF imageSpacePoint = this.ToImageSpace(e.Location);

                if (this.ShowTooltip && this.ImageBounds.Contains(imageSpacePoint))
                {
                    this.SetCursorAndTooltip(e.Location);                    

                    // The pixel-coordinate hint shows immediately. SetCursorAndTooltip has already
                    // queued the provider tooltip, which replaces the hint after TooltipDelay.
                    SuperToolTip toolTip = _canCanvas.SetSuperTip(_toolTipController, "Pixel: ({0},{1})".FormatSafe((int)imageSpacePoint.X, (int)imageSpacePoint.Y));

                    _toolTipController.ShowHint(new ToolTipControllerShowEventArgs() { SuperTip = toolTip });
                }
                else
                {
                    _toolTipController.HideHint();
                    this.SetCursor(e.Location);
                }
            }

            if (zoomCenterMoved && e.Button == MouseButtons.Left)
            {
                IPictureBoxOverlay activePictureBoxOverlay = this.ActivePictureBoxOverlay;
                if (activePictureBoxOverlay != null)
                {
                    PointF imageSpacePoint = this.ToImageSpace(e.Location);
                    // The ruler's end follows the cursor; the assignment is skipped when the end
                    // is unchanged.
                    if ((activePictureBoxOverlay is RulerOverlay) && (_mouseMode == MouseMode.RulerActive)
                        && (activePictureBoxOverlay as RulerOverlay).EndImageSpace != imageSpacePoint)
                    {
                        (activePictureBoxOverlay as RulerOverlay).EndImageSpace = imageSpacePoint;
                        this.Invalidate();
                    }
                    else if ((activePictureBoxOverlay is IUserInputPictureboxOverlay) && (_mouseMode == MouseMode.UserInputOverlayMoving))
                    {
                        IUserInputPictureboxOverlay userInputPictureBoxOverlay = (activePictureBoxOverlay as IUserInputPictureboxOverlay);
                        try
                        {
                            if (userInputPictureBoxOverlay.MouseMove(imageSpacePoint, false, Rectangles, ImageBounds) == true)
                            {
                                Invalidate();
                            }
                        }
                        catch (CannotEditImageMarksException)
                        {
                            // If the overlay refuses edits, it shows its own message and the mouse
                            // mode is reset.
                            userInputPictureBoxOverlay.ShowCannotEditMessage(this);
                            this.SetCursor(e.Location, true);
                        }
                    }
                    else if (this.MousePanMovingPossible)
                    {
                        if (_mousePanMovingStart == Point.Empty)
                        {
                            _mousePanMovingStart = e.Location;
                        }
                        
                        if (_mousePanMovingStart != e.Location)
                        {
                            // AutoScrollPosition reads negative and is written positive, so
                            // negating it gives the current offset, and the drag delta is added to
                            // that. Moving the mouse 10 px left scrolls 10 px right.
                            this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X + _mousePanMovingStart.X - e.X, -this.AutoScrollPosition.Y + _mousePanMovingStart.Y - e.Y);
                            _mousePanMovingStart = e.Location;

                            _mouseMode = MouseMode.PanMoving;
                            this.UpdateCursor();
                            this.UpdateAfterChange();
                        }
                    }
                }
                else if (this.MousePanMovingPossible)
                {
                    if (_mousePanMovingStart == Point.Empty)
                    {
                        _mousePanMovingStart = e.Location;
                    }
                    
                    if (_mousePanMovingStart != e.Location)
                    {
                        this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X + _mousePanMovingStart.X - e.X, -this.AutoScrollPosition.Y + _mousePanMovingStart.Y - e.Y);
                        _mousePanMovingStart = e.Location;

                        _mouseMode = MouseMode.PanMoving;
                        this.UpdateCursor();
                        this.UpdateAfterChange();
                    }
                }
            }

        }
        /// <summary>
        /// Re-centres the zoom anchor on the viewport, so later zoom changes and navigation steps
        /// pivot on the middle, and hides the tooltip.
        /// </summary>
        private void _canCanvas_MouseLeave(object sender, EventArgs e)
        {
            _zoomCenterViewportSpacePoint = new Point(ViewportSize.Width / 2, ViewportSize.Height / 2);
            this.HideTooltip();
        }
        /// <summary>
        /// Any press stops automatic navigation and focuses the canvas. An active ruler takes the
        /// press as its start point. A user-input overlay may grab a point with the left button or
        /// open its context menu with the right one. Otherwise a left press starts panning when
        /// scrollbars exist, and anything else resets the mode.
        /// </summary>
        private void _canCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            _zoomCenterViewportSpacePoint = e.Location;
            this.AutoWholeWellNavigationStopRequested();
            _canCanvas.Focus();

            IPictureBoxOverlay activePictureBoxOverlay = this.ActivePictureBoxOverlay;
            if (activePictureBoxOverlay != null)
            {
                PointF imageSpacePoint = this.ToImageSpace(e.Location);

                if (activePictureBoxOverlay is RulerOverlay)
                {
                    _mouseMode = MouseMode.RulerActive;
                    if ((activePictureBoxOverlay as RulerOverlay).StartImageSpace != imageSpacePoint)
                    {
                        (activePictureBoxOverlay as RulerOverlay).StartImageSpace = imageSpacePoint;
                    }
                    this.UpdateCursor();
                    return;
                }

                if (activePictureBoxOverlay is IUserInputPictureboxOverlay)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // A point is grabbed only when SelectMouseMode already marked it grabbable
                        // and the overlay accepts the press.
                        if((_mouseMode == MouseMode.UserInputOverlayPointGrabable)
                        && (activePictureBoxOverlay as IUserInputPictureboxOverlay).MouseDown(imageSpacePoint, false, Rectangles))
                        {
                            _mouseMode = MouseMode.UserInputOverlayMoving;
                            this.UpdateCursor();
                            Invalidate();
                            return;
                        }
                        // In active mode the press is left for MouseUp, which hands it to the
                        // overlay as a click.
                        if(_mouseMode == MouseMode.UserInputOverlayActive)
                        {
                            return;
                        }
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        if ( SnKeys.IsCtrlPressed == false && SnKeys.IsAltPressed == false)
                        {
                            _mouseMode = MouseMode.Default;

                            IUserInputPictureboxOverlay mark = (activePictureBoxOverlay as IUserInputPictureboxOverlay);
                            try
                            {
                                mark.RefreshContextMenuForPoint(_menuManager, _contextMenu, imageSpacePoint, false, this.Rectangles);
                                _contextMenu.ShowPopup(_menuManager, this.PointToScreen(e.Location));

                                this.UpdateCursor();
                            }
                            catch (CannotEditImageMarksException)
                            {
                                mark.ShowCannotEditMessage(this);
                                this.SetCursor(e.Location, true);
                            }
                            return;
                        }
                    }
                }
            }
            if(this.MousePanMovingPossible && e.Button == MouseButtons.Left)
            {
                _mousePanMovingStart = e.Location;
                _mouseMode = MouseMode.PanMoving;
                this.UpdateCursor();
                return;
            }

            this.SetCursorAndTooltip(e.Location, true);
        }
        /// <summary>
        /// Completes an overlay point move, or hands a click to an active overlay. It then resets
        /// the mouse mode, which also ends panning.
        /// </summary>
        private void _canCanvas_MouseUp(object sender, MouseEventArgs e)
        {
            _zoomCenterViewportSpacePoint = e.Location;

            IPictureBoxOverlay activePictureBoxOverlay = this.ActivePictureBoxOverlay;
            if (activePictureBoxOverlay != null)
            {
                if (_mouseMode == MouseMode.UserInputOverlayMoving && (activePictureBoxOverlay is IUserInputPictureboxOverlay))
                {
                    IUserInputPictureboxOverlay markToolPictureBoxOverlay = (activePictureBoxOverlay as IUserInputPictureboxOverlay);

                    if(markToolPictureBoxOverlay.MouseUp(ToImageSpace(e.Location), false, Rectangles, ImageBounds) == true)
                    {
                        Invalidate();
                    }
                }
                else if ((_mouseMode == MouseMode.UserInputOverlayActive) && (activePictureBoxOverlay is IUserInputPictureboxOverlay))
                {
                    IUserInputPictureboxOverlay markToolPictureBoxOverlay = (activePictureBoxOverlay as IUserInputPictureboxOverlay);

					if(markToolPictureBoxOverlay.MouseClick(ToImageSpace(e.Location), false, Rectangles, ImageBounds) == true)
					{
						Invalidate();
					}
                }
            }

            this.SetCursorAndTooltip(e.Location, true);
        }
        /// <summary>
        /// With Ctrl or Alt held, the double-click goes to the image; otherwise the control raises
        /// its own DoubleClick.
        /// </summary>
        private void _canCanvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
           if (SnKeys.IsCtrlPressed == true || SnKeys.IsAltPressed == true)
            {
                if (this.HasImage == true)
                {
                    this.Image.MouseDoubleClick(this, e.Button);
                }
            }
            else
            {
                this.OnDoubleClick(e);
            }
        }
        /// <summary>
        /// One zoom level per 120 wheel units. Integer division drops partial deltas, so a delta of
        /// 60 changes nothing and 240 zooms two levels. The zoom centre is set first, so the point
        /// under the cursor stays in place.
        /// </summary>
        private void _canCanvas_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.AllowZoom == true)
            {
                _zoomCenterViewportSpacePoint = e.Location;

                this.ZoomLevel += e.Delta / 120;
            }
        }
        private void SetCursor(Point viewportSpacePoint, bool resetMouseMode = false)
        {
            this.SelectMouseMode(viewportSpacePoint, resetMouseMode);
            this.UpdateCursor();
        }
        private void SetCursorAndTooltip(Point viewportSpacePoint, bool resetMouseMode = false)
        {
            this.SelectMouseMode(viewportSpacePoint, resetMouseMode);
            this.RequestTooltipForStateAndViewportSpacePoint(viewportSpacePoint);
            this.UpdateCursor();
        }
        /// <summary>
        /// PanMoving and UserInputOverlayMoving persist until a reset. Otherwise the mode follows
        /// the active overlay and whether it offers a grabbable point here, falling back to
        /// Default.
        /// </summary>
        private void SelectMouseMode(Point viewportSpacePoint, bool reset)
        {
            if (reset)
            {
                _mouseMode = MouseMode.Default;
            }

            if (_mouseMode == MouseMode.PanMoving)
            {
                return;
            }

            IPictureBoxOverlay activePictureBoxOverlay = this.ActivePictureBoxOverlay;

            if (activePictureBoxOverlay != null)
            {
                if (activePictureBoxOverlay is RulerOverlay)
                {
                    _mouseMode = MouseMode.RulerActive;
                    return;
                }

                if (activePictureBoxOverlay is IUserInputPictureboxOverlay)
                {
                    if (_mouseMode == MouseMode.UserInputOverlayMoving)
                    {
                        return;
                    }

                    if ((activePictureBoxOverlay as IUserInputPictureboxOverlay).IsPointGrabable(this.ToImageSpace(viewportSpacePoint), false, this.Rectangles))
                    {
                        _mouseMode = MouseMode.UserInputOverlayPointGrabable;
                        return;
                    }

                    if ((activePictureBoxOverlay as IUserInputPictureboxOverlay).IsMarkToolEnabled)
                    {
                        _mouseMode = MouseMode.UserInputOverlayActive;
                        return;
                    }
                }
            }

            _mouseMode = MouseMode.Default;
        }
        public bool OperationBeingPerformed
        {
            get;set;
        }
        /// <summary>
        /// Overlay cursors may be null, and then the default cursor is used. The cursor is assigned
        /// only when it differs from the current one.
        /// </summary>
        private void UpdateCursor()
        {
            Cursor newCursor = null;
            switch (this.CurrentMouseMode)
            {
                case MouseMode.Default:
                    newCursor = Cursors.Default;
                    break;
                case MouseMode.PanMoving:
                    newCursor = this.CursorPanMoving;
                    break;
                case MouseMode.RulerActive:
                    RulerOverlay rulerOverlay = (this.ActivePictureBoxOverlay as RulerOverlay);
                    if (rulerOverlay != null)
                    {
                        newCursor = rulerOverlay.GetCursorOverlayActive();
                    }
                    break;
                case MouseMode.UserInputOverlayActive:
                    IUserInputPictureboxOverlay markOverlayActive = (this.ActivePictureBoxOverlay as IUserInputPictureboxOverlay);
                    if (markOverlayActive != null)
                    {
                        newCursor = markOverlayActive.GetCursorOverlayActive();
                    }
                    break;
                case MouseMode.UserInputOverlayPointGrabable:
                    IUserInputPictureboxOverlay markOverlayPointGrabable = (this.ActivePictureBoxOverlay as IUserInputPictureboxOverlay);
                    if (markOverlayPointGrabable != null)
                    {
                        newCursor = markOverlayPointGrabable.GetCursorOverlayPointGrabable();
                    }
                    break;
                case MouseMode.UserInputOverlayMoving:
                    IUserInputPictureboxOverlay markOverlayMoving = (this.ActivePictureBoxOverlay as IUserInputPictureboxOverlay);
                    if (markOverlayMoving != null)
                    {
                        newCursor = markOverlayMoving.GetCursorOverlayOverlayMoving();
                    }
                    break;
                case MouseMode.Wait:
                    newCursor = Cursors.WaitCursor;
                    break;
                default:
                    newCursor = Cursors.Default;
                    break;
            }

            if (newCursor == null)
            {
                newCursor = Cursors.Default;
            }

            if (this.Cursor != newCursor)
            {
                this.Cursor = newCursor;
            }
        }
        #endregion

        #region Scrolling

        /// <summary>
        /// The scroll range of the panel. The setter applies the value, then resyncs the viewport,
        /// because scrollbars appearing or vanishing change the client size. It then raises the
        /// range to at least the client size: a 500x300 scaled image in an 800x600 client gives
        /// 800x600, so no scrollbars appear.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size AutoScrollMinSize
        {
            get
            {
                if (_panScroll != null && !_panScroll.IsDisposed)
                {
                    return _panScroll.AutoScrollMinSize;
                }
                else
                {
                    return Size.Empty;
                }
            }
            private set
            {
                if (_panScroll != null && !_panScroll.IsDisposed && _panScroll.AutoScrollMinSize != value)
                {
                    _panScroll.AutoScrollMinSize = value;

                    if (ViewportSize != _panScroll.ClientSize)
                    {
                        ViewportSize = _panScroll.ClientSize;
                    }

                    Size minSize = new Size(Math.Max(_panScroll.AutoScrollMinSize.Width, _panScroll.ClientSize.Width), Math.Max(_panScroll.AutoScrollMinSize.Height, _panScroll.ClientSize.Height));

                    if (_panScroll.AutoScrollMinSize != minSize)
                    {
                        _panScroll.AutoScrollMinSize = minSize;
                    }
                }
            }
        }
        /// <summary>
        /// Setting it raises ScrollPositionChanged only when the position actually changes.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point AutoScrollPosition
        {
            get
            {
                if (_panScroll != null && !_panScroll.IsDisposed)
                {
                    return _panScroll.AutoScrollPosition;
                }
                else
                {
                    return Point.Empty;
                }
            }
            set
            {
                if (_panScroll != null && !_panScroll.IsDisposed && _panScroll.AutoScrollPosition != value)
                {
                    _panScroll.AutoScrollPosition = value;
                    this.RaiseScrollPositionChanged();
                }
            }
        }

        /// <summary>
        /// Null once the scroll panel is gone, as is VerticalScroll below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HorizontalScroll HorizontalScroll
        {
            get
            {
                if (_panScroll != null && !_panScroll.IsDisposed)
                {
                    return _panScroll.HorizontalScroll;
                }
                else
                {
                    return null;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VerticalScroll VerticalScroll
        {
            get
            {
                if (_panScroll != null && !_panScroll.IsDisposed)
                {
                    return _panScroll.VerticalScroll;
                }
                else
                {
                    return null;
                }
            }
        }

        #region Event Handling

        /// <summary>
        /// User scrolling refreshes the scroll range, the canvas and the field of view.
        /// </summary>
        private void _panScroll_Scroll(object sender, XtraScrollEventArgs e)
        {
            this.UpdateAfterChange();
        }
        #endregion

        public event EventHandler ScrollPositionChanged;
        private void RaiseScrollPositionChanged()
        {
            if (ScrollPositionChanged != null)
            {
                ScrollPositionChanged(this, null);
            }
        }

        /// <summary>
        /// Syncs the viewport to the panel's client area, then sets the range to the scaled image
        /// size, or to the viewport size when there is no image.
        /// </summary>
        private void UpdateAutoScrollMinSize()
        {
            Size imageMinSizeScaled = Size.Empty;

            if (ViewportSize != _panScroll.ClientSize)
            {
                ViewportSize = _panScroll.ClientSize;
            }

            if (!this.HasImage)
            {
                imageMinSizeScaled = ViewportSize;
            }
            else
            {
                imageMinSizeScaled = this.ImageSizeScaled;
            }

            if (this.AutoScrollMinSize != imageMinSizeScaled)
            {
                this.AutoScrollMinSize = imageMinSizeScaled;
            }
        }
        /// <summary>
        /// Scrolls so that mappedMarkLocation, in canvas pixels, lands under
        /// _zoomCenterViewportSpacePoint. Example: with centre (400, 300), target (600, 300) and a
        /// current offset of 100, offset.X is -200 and the new scroll X is 300, moving the target
        /// 200 px left. Does nothing without an image.
        /// </summary>
        public void ScrollToLocation(PointF mappedMarkLocation)
        {
            if (this.HasImage)
            {
                Point offset = new Point();
                offset.X = (int)(_zoomCenterViewportSpacePoint.X - mappedMarkLocation.X);
                offset.Y = (int)(_zoomCenterViewportSpacePoint.Y - mappedMarkLocation.Y);

                Point panScroll = AutoScrollPosition;
                // AutoScrollPosition reads as a negative offset, so it is negated before the shift
                // is applied.
                panScroll.X = -panScroll.X - offset.X;
                panScroll.Y = -panScroll.Y - offset.Y;

                this.AutoScrollPosition = panScroll;
                this.UpdateFieldOfView();
            }
        }
        #endregion

        #region Tooltip

        /// <summary>
        /// Tooltips show only while the user is not panning, moving a point or measuring.
        /// </summary>
        private bool ShowTooltip
        {
            get
            {
                return (_mouseMode == MouseMode.Default || _mouseMode == MouseMode.UserInputOverlayPointGrabable || _mouseMode == MouseMode.UserInputOverlayActive);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean HasTooltipProvider
        {
            get
            {
                return (TooltipProvider != null);
            }
        }

        /// <summary>
        /// Never below 300 ms: setting 100 stores 300. The setter compares against the timer's
        /// interval, so setting the interval the timer already has does nothing.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(300)]
        public Int32 TooltipDelay
        {
            get
            {
                if (_TooltipDelay < TOOLTIPDELAYMIN)
                {
                    return TOOLTIPDELAYMIN;
                }
                else
                {
                    return _TooltipDelay;
                }
            }
            set
            {
                if (_timTooltip.Interval != value)
                {
                    if (value < TOOLTIPDELAYMIN)
                    {
                        _TooltipDelay = TOOLTIPDELAYMIN;
                    }
                    else
                    {
                        _TooltipDelay = value;
                    }
                    _timTooltip.Interval = _TooltipDelay;
                }
            }
        }
        /// <summary>
        /// Runs on a pool thread and returns at once while the control is being torn down. Stopping
        /// the timer makes each request fire only once.
        /// </summary>
        private void _timTooltip_Tick(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (IsDisposed || Disposing)
            {
                return;
            }

            _timTooltip.Stop();
            this.SetTooltipForStateAndViewportSpacePoint();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPointDescriber TooltipProvider;

        private const int TOOLTIPDELAYMIN = 300;
        private int _TooltipDelay;
        private string _lastToolTipText;

        /// <summary>
        /// Builds and shows the tooltip for the last requested point, snapshotted before the lock.
        /// If that point was the last one shown, the cached text is reused. Otherwise new text is
        /// built and dropped if another request arrived meanwhile. Showing is marshalled to the UI
        /// thread and happens only if the cursor is still on that point. When there is no text or
        /// the point is outside the image, the tooltip is hidden.
        /// </summary>
        private void SetTooltipForStateAndViewportSpacePoint()
        {
            Point tooltipCurrentRequestedViewportSpacePoint = _tooltipLastRequestedViewportSpacePoint;

            lock (_timTooltip_Tick_Lock)
            {
                PointF imageSpacePoint = this.ToImageSpace(tooltipCurrentRequestedViewportSpacePoint);

                if (this.ShowTooltip && this.ImageBounds.Contains(imageSpacePoint))
                {
                    String tooltip = String.Empty;

                    if (_tooltipLastViewportSpacePoint == _tooltipLastRequestedViewportSpacePoint)
                    {
                        tooltip = _lastToolTipText;
                    }
                    else
                    {
                        tooltip = this.BuildTooltipForViewportSpacePoint(tooltipCurrentRequestedViewportSpacePoint);

                        if (tooltipCurrentRequestedViewportSpacePoint != _tooltipLastRequestedViewportSpacePoint)
                        {
                            return;
                        }
                    }

                    if (!String.IsNullOrEmpty(tooltip) && !this.IsDisposed && !this.Disposing)
                    {
                        this.Invoke((Action)delegate()
                        {
                            if (this.PointToClient(Cursor.Position) == tooltipCurrentRequestedViewportSpacePoint)
                            {
                                _lastToolTipText = tooltip;

                                SuperToolTip toolTip = _canCanvas.SetSuperTip(_toolTipController, _lastToolTipText);

                                _toolTipController.ShowHint(new ToolTipControllerShowEventArgs() { SuperTip = toolTip });

                                _tooltipLastViewportSpacePoint = tooltipCurrentRequestedViewportSpacePoint;
                            }
                        });
                        return;
                    }
                }

                this.Invoke((Action)delegate()
                {
                    this.HideTooltip();
                });
            }
        }
        /// <summary>
        /// The active user-input overlay describes the point first. If it gives nothing, the
        /// tooltip provider describes the pixel, with coordinates truncated to integers, and the
        /// result is trimmed. Returns null when neither gives text, and an empty string without an
        /// image.
        /// </summary>
        private String BuildTooltipForViewportSpacePoint(Point viewportSpacePoint)
        {
            if (!this.HasImage)
            {
                return String.Empty;
            }

            String toolTip = null;

            PointF imageSpacePoint = this.ToImageSpace(viewportSpacePoint);
            if (this.ImageBounds.Contains(imageSpacePoint))
            {
                IUserInputPictureboxOverlay activeOverlay = this.ActivePictureBoxOverlay as IUserInputPictureboxOverlay;
                if (activeOverlay != null)
                {
                    toolTip = activeOverlay.BuildTooltipForPoint(imageSpacePoint, false, this.Rectangles);
                }

                if (String.IsNullOrEmpty(toolTip) && this.HasTooltipProvider)
                {
                    string tooltipp = this.TooltipProvider.DescribePoint(new Point((int)imageSpacePoint.X, (int)imageSpacePoint.Y), this.ImageSize);
                    if (tooltipp != null)
                    {
                        toolTip = tooltipp.Trim();
                    }
                }
            }

            return toolTip;
        }

        /// <summary>
        /// Debounces requests: a new point stops the timer and, if tooltips may show, restarts it,
        /// so the tooltip appears only after the cursor has rested for TooltipDelay. A repeated
        /// point leaves a running timer alone.
        /// </summary>
        private void RequestTooltipForStateAndViewportSpacePoint(Point viewportSpacePoint)
        {
            if (_tooltipLastRequestedViewportSpacePoint != viewportSpacePoint)
            {
                _timTooltip.Stop();

                if (this.ShowTooltip)
                {
                    _tooltipLastRequestedViewportSpacePoint = viewportSpacePoint;
                    _timTooltip.Start();
                }
            }
        }
        private void HideTooltip()
        {
            _toolTipController.HideHint();
        }
        #endregion

        #region Image-Drawing-Related Optional Settings

        /// <summary>
        /// Changing it does not refresh the view by itself.
        /// </summary>
        [Category("Behavior")]
        [Description("The image is stretched or shrunk to fit the size of the PictureBox.")]
        [DefaultValue(true)]
        public Boolean StretchImage
        {
            get
            {
                return _stretchImage;
            }
            set
            {
                _stretchImage = value;
            }
        }

        [Category("Behavior")]
        [Description("Indicates whether the image can be zoomed or not.")]
        [DefaultValue(true)]
        public Boolean AllowZoom
        {
            get
            {
                return _allowZoom;
            }
            set
            {
                _allowZoom = value;
            }
        }

        //stops Designer from freaking out
        private Boolean _stretchImage = true;
        private Boolean _allowZoom = true;

        #region Zoom

        /// <summary>
        /// Values are clamped to 0–9, so 12 becomes 9 and -1 becomes 0, and nothing happens when
        /// the clamped value equals the current one. With an image, the point under the zoom centre
        /// is mapped to image space before the change and scrolled back under the centre
        /// afterwards, so zooming pivots on the cursor. ZoomLevelChanged follows every real change.
        /// </summary>
        [Category("Appearance")]
        [Description("The zoom level with which image is shown. Value from \"0\" to \"9\". \"0\" means the whole image is visible.")]
        [DefaultValue(0)]
        public Int32 ZoomLevel
        {
            get
            {
                return _ZoomLevel;
            }
            set
            {
                if (_ZoomLevel != Math.Max(ScrollableZoomPictureBox.ZoomLevelMin, Math.Min(ScrollableZoomPictureBox.ZoomLevelMax, value)))
                {

                    if (HasImage == true)
                    {
                        PointF imageSpacePoint = this.ToImageSpace(_zoomCenterViewportSpacePoint);

                        _ZoomLevel = Math.Max(ScrollableZoomPictureBox.ZoomLevelMin, Math.Min(ScrollableZoomPictureBox.ZoomLevelMax, value));

                        UpdateAfterChange();

                        PointF viewportSpacePoint = this.ToViewportSpace(imageSpacePoint);

                        this.ScrollToLocation(viewportSpacePoint);
                    }
                    else
                    {
                        _ZoomLevel = Math.Max(ScrollableZoomPictureBox.ZoomLevelMin, Math.Min(ScrollableZoomPictureBox.ZoomLevelMax, value));

                        this.UpdateAfterChange();
                    }

                    RaiseZoomLevelChanged();
                }
            }
        }
        public const int ZoomLevelMin = 0;
        public const int ZoomLevelMax = 9;
        private int _ZoomLevel;

        public event EventHandler ZoomLevelChanged;
        
        private void RaiseZoomLevelChanged()
        {
            if (ZoomLevelChanged != null)
            {
                ZoomLevelChanged(this, null);
            }
        }
        #endregion

        #endregion
        #endregion
        /// <summary>
        /// Creates the child controls and components and wires their events. Components created
        /// with the container are disposed with it in Dispose. The canvas is added before the
        /// scroll panel and the message box, which puts it on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._timDraw = new System.Windows.Forms.Timer(this.components);
            this._rtxMessage = new DevExpress.XtraRichEdit.RichEditControl();
            this._menuManager = new DevExpress.XtraBars.BarManager(this.components);
            this._canCanvas = new ScrollableZoomPictureBoxCanvas();
            this._panScroll = new ScrollableZoomPictureBoxScroll();
            this._contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // _timDraw
            // 
            this._timDraw.Interval = 20;
            this._timDraw.Tick += new System.EventHandler(this._timDraw_Tick);
            // 
            // _rtxMessage
            // 
            this._rtxMessage.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this._rtxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rtxMessage.Enabled = false;
            this._rtxMessage.EnableToolTips = true;
            this._rtxMessage.Location = new System.Drawing.Point(0, 0);
            this._rtxMessage.MenuManager = this._menuManager;
            this._rtxMessage.Name = "_rtxMessage";
            this._rtxMessage.Options.Behavior.CreateNew = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Cut = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.OfficeScrolling = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Open = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Paste = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Printing = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.Save = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.SaveAs = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Behavior.ShowPopupMenu = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
            this._rtxMessage.Options.Bookmarks.ConflictNameResolution = DevExpress.XtraRichEdit.ConflictNameAction.Skip;
            this._rtxMessage.ReadOnly = true;
            this._rtxMessage.Size = new System.Drawing.Size(150, 150);
            this._rtxMessage.TabIndex = 0;
            this._rtxMessage.TabStop = false;
            this._rtxMessage.Views.SimpleView.BackColor = System.Drawing.SystemColors.Control;
            this._rtxMessage.Visible = false;
            // 
            // _menuManager
            // 
            this._menuManager.AllowCustomization = false;
            this._menuManager.AllowQuickCustomization = false;
            this._menuManager.DockingEnabled = false;
            this._menuManager.Form = this;
            this._menuManager.MaxItemId = 0;
            // 
            // _canCanvas
            // 
            this._canCanvas.Location = new System.Drawing.Point(0, 0);
            this._canCanvas.Name = "_canCanvas";
            this._canCanvas.Size = new System.Drawing.Size(150, 150);
            this._canCanvas.TabIndex = 0;
            this._canCanvas.TabStop = false;
            this._canCanvas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._canCanvas_MouseDoubleClick);
            this._canCanvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this._canCanvas_MouseDown);
            this._canCanvas.MouseLeave += new System.EventHandler(this._canCanvas_MouseLeave);
            this._canCanvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this._canCanvas_MouseMove);
            this._canCanvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this._canCanvas_MouseUp);
            this._canCanvas.MouseWheel += new System.Windows.Forms.MouseEventHandler(this._canCanvas_MouseWheel);
            // 
            // _panScroll
            // 
            this._panScroll.AutoScroll = true;
            this._panScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panScroll.Location = new System.Drawing.Point(0, 0);
            this._panScroll.Name = "_panScroll";
            this._panScroll.Size = new System.Drawing.Size(150, 150);
            this._panScroll.TabIndex = 0;
            this._panScroll.TabStop = false;
            this._panScroll.Scroll += new DevExpress.XtraEditors.XtraScrollEventHandler(this._panScroll_Scroll);
            // 
            // _contextMenu
            // 
            this._contextMenu.Manager = this._menuManager;
            this._contextMenu.Name = "_contextMenu";
            // 
            // _toolTipController
            // 
            this._toolTipController.AllowHtmlText = true;
            this._toolTipController.AutoPopDelay = 10000;
            this._toolTipController.InitialDelay = 1;
            this._toolTipController.ReshowDelay = 1;
            this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // ScrollableZoomPictureBox
            // 
            this.Controls.Add(this._canCanvas);
            this.Controls.Add(this._panScroll);
            this.Controls.Add(this._rtxMessage);
            this.Size = new System.Drawing.Size(150, 150);
            ((System.ComponentModel.ISupportInitialize)(this._menuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the image and the buffered graphics context, then the container's components,
        /// including the draw timer, and finally leaves the event aggregator.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeAndNullImage();

                if (_bufferedGraphicsContext != null)
                {
                    _bufferedGraphicsContext.Dispose();
                    _bufferedGraphicsContext=null;
                }
                if (components != null)
                {
                    components.Dispose();
                }

                EventAggregator.Instance.Unsubscribe(this);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// _panScroll supplies only the scrollbars and the scroll state. _canCanvas, layered above
        /// it, is where all drawing and mouse input happen.
        /// </summary>
        private ScrollableZoomPictureBoxScroll _panScroll;
        private ScrollableZoomPictureBoxCanvas _canCanvas;

        /// <summary>
        /// A Windows Forms timer, so _timDraw_Tick runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _timDraw;

        #region RICH-TEXT-BOX

        private DevExpress.XtraRichEdit.RichEditControl _rtxMessage;

        private DevExpress.XtraBars.BarManager _menuManager;
        private DevExpress.XtraBars.PopupMenu _contextMenu;

        private DevExpress.Utils.ToolTipController _toolTipController;

        private System.ComponentModel.IContainer components; 
        #endregion
    }
}
