/*
 * A Windows Forms control that shows a scanned vessel enlarged and lets the user pan by dragging
 * and zoom with the mouse wheel. Painting, resizing, wheel zoom and drag panning are forwarded to
 * a DeepVesselViewer, which holds the drawn rectangle. OnLoad must initialize that viewer with the
 * client rectangle before zoom has a base size. The control also keeps its own canvas location,
 * canvas size and zoom level, clamps drag positions to the canvas, feeds a KineticScroller and
 * toggles scroll bars. Assigning ScanVessel fills any unset colors from the vessel type's painter
 * and passes the vessel on to the viewer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Vessels.DeepViews.KeyboardHandlers;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    // Controls context display within the window
    // zoom uses mouse wheel
    public class VesselDeepViewerControl : IcControlBase
    {
        /// <summary>
        /// These bounds apply to ZoomLevel only when no vessel is set; with a vessel the setter
        /// allows 0 to 100 instead.
        /// </summary>
        private const int ZoomLevelMin = 0;
        private const int ZoomLevelMax = 9;

        static readonly Color
            DefaultSelectedSectorColor = Color.Khaki;

        static readonly Color DefaultVesselColor = Color.PapayaWhip;
        static readonly Color DefaultVesselOutlineColor = Color.Black;
        static readonly Color DefaultVesselLabelColor = Color.Black;

        /// <summary>
        /// Grows the canvas to (1 + zoom) times the client size and offsets it so the zoom center
        /// stays in place. A 300x200 client at zoom 1 gives a 600x400 canvas with 300 and 200 of
        /// overflow, and a zoom center at x 150 of Right 300 yields an X offset of -150. If either
        /// side would not exceed the client, both fall back to the client size, while the offsets
        /// still use the earlier deltas. The offset is stored in _canvasOffset and returned, and
        /// the scroll bars are updated.
        /// </summary>
        PointF ComputeCanvasLocationAndUpdateSize()
        {
            PointF result = default( PointF);

            Size canvasSize = ClientRectangle.Size;
            float width = canvasSize.Width + ((float)canvasSize.Width * _zoomLevel);
            float height = canvasSize.Height + ((float)canvasSize.Height * _zoomLevel);

            float deltaX = width - ClientRectangle.Width;
            float deltaY = height - ClientRectangle.Height;

            float widthPercent = (float)width / CanvasSize.Width;
            float heightPercent = (float)height / CanvasSize.Height;

            if ((width <= ClientRectangle.Width) || (height <= ClientRectangle.Height))
            {
                width = ClientRectangle.Width;
                height = ClientRectangle.Height;
            }

            CanvasSize = new Size((int)width, (int)height);

            Point zoomCenter = ZoomCenterVessel;

            float widthPercentCenter = (float)zoomCenter.X / (float)ClientRectangle.Right;
            float heightPercentCenter = (float)zoomCenter.Y / (float)ClientRectangle.Bottom;

            Point canvasOffsetZoomCenterScaled = new Point((int)(-deltaX * widthPercentCenter), (int)(-deltaY * heightPercentCenter));

            SnTrace.WriteLine("deltas {0}, {1}".FormatSafe(deltaX, deltaY));
            SnTrace.WriteLine("percents {0},{1}".FormatSafe(widthPercentCenter, heightPercentCenter));
            SnTrace.WriteLine("Zoom Center {0}, {1}".FormatSafe(ZoomCenterVessel.X, ZoomCenterVessel.Y));

            _canvasOffset = canvasOffsetZoomCenterScaled;

            result = canvasOffsetZoomCenterScaled;

            ManageScrollBars();

            return result;
        }

        /// <summary>
        /// Fits the vessel type's bounds into the canvas less a 10 by 11 pixel margin, keeping the
        /// aspect ratio against the shorter canvas side. It centers the result in the client area
        /// plus the canvas offset, then sets a transform mapping the bounds onto it via the
        /// upper-left, upper-right and lower-left corners. A 610x411 canvas with 120x80 bounds
        /// gives a 600x400 drawn size. Returns the drawn rectangle, or Empty when there is no
        /// vessel.
        /// </summary>
        private RectangleF SetupGraphicCoords(Graphics g)
        {
            if( ScanVessel == null )
                return RectangleF.Empty;

            RectangleF bounds = ScanVessel.VesselType().Bounds;
            PointF canvasLocationZoomScaled = ComputeCanvasLocationAndUpdateSize();
            
            SizeF drawnSize = new SizeF(CanvasSize.Width - 10, CanvasSize.Height - 11);

            if (CanvasSize.Width > CanvasSize.Height)
            {
                // height is smaller
                float width = bounds.Width * drawnSize.Height / bounds.Height;
                drawnSize = new SizeF(width, drawnSize.Height);
            }
            else
            {
                // width is smaller
                float height = bounds.Height * drawnSize.Width / bounds.Width;
                drawnSize = new SizeF(drawnSize.Width, height);
            }

            PointF destLocation = new PointF(
            (ClientRectangle.Width - drawnSize.Width) / 2 + canvasLocationZoomScaled.X,
            (ClientRectangle.Height - drawnSize.Height) / 2 + canvasLocationZoomScaled.Y);

            g.Transform = new Matrix(bounds,
                new[] {destLocation, new PointF(drawnSize.Width + destLocation.X, destLocation.Y),
            new PointF(destLocation.X, drawnSize.Height + destLocation.Y)});

            return new RectangleF(destLocation, drawnSize);
        }

        PointF _canvasOffset;
        bool _panning;

        Point _mouseLocCurrent;
        public event Action< Graphics> PaintComplete = g => { };

        public VesselDeepViewerControl()
        {
            SelectedSectorColor = DefaultSelectedSectorColor;
            VesselColor = DefaultVesselColor;
            VesselLabelColor = DefaultVesselLabelColor;
            VesselOutlineColor = DefaultVesselOutlineColor;

            _scroller.KineticScroll += _scroller_KineticScroll;
            InitDrawing();
        }

        /// <summary>
        /// Double buffering with all painting in WM_PAINT and user painting stops the control from
        /// erasing its background separately, which avoids flicker while panning.
        /// </summary>
        private void InitDrawing()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        AspectRatioPreservingSizer _sizer = new AspectRatioPreservingSizer();

        float _zoomLevel;
        KineticScroller _scroller = new KineticScroller();
        private Point _canvasLocation;
        private Size _canvasSize;
        DeepVesselViewer _deepViewer = new DeepVesselViewer();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint( e);
            // The viewer sets its own transform and clip on this Graphics, so anything drawn after
            // it inherits them.
            _deepViewer.Draw(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Canvas fitting runs first, then the viewer is told the new client size.
            DoResize();
            _deepViewer.ResizeViewport(ClientRectangle.Width, ClientRectangle.Height);
        }

        /// <summary>
        /// Does nothing in the designer. Otherwise it fits the vessel type's outer size (or the
        /// client size when there is no vessel) into the control's full size. The canvas is
        /// centered horizontally when it is narrower than the client area.
        /// </summary>
        void DoResize()
        {
            if (DesignMode)
                return;

            Size overallSize = new Size(Width, Height);
            Size desiredSize = ClientRectangle.Size;
            if (ScanVessel != null)
            {
                desiredSize = ScanVessel.VesselType().OuterSize;
            }

            CanvasSize = _sizer.GetBestFit(desiredSize, overallSize);

            if (CanvasSize.Width < ClientRectangle.Width)
            {
                int widthEmptySpace = CanvasSize.Width / 2;
                CanvasLocation = new Point((ClientRectangle.Width - CanvasSize.Width) / 2, 0);
            }
        }

        Point _mouseDownPos = Point.Empty;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Resets the canvas to the client area before fitting, then initializes the viewer.
            // Zooming before this point has no base size to scale.
            CanvasLocation = new Point( 0, 0);
            CanvasSize = new Size(ClientRectangle.Width, ClientRectangle.Height);
            DoResize();
            _deepViewer.Initialize( ClientRectangle);
        }

        Point TranslateCenterToUpperLeft(Point p)
        {
            // Subtracts half the client size, so the client center maps to (0, 0).
            return new Point(p.X - ClientRectangle.Width / 2, p.Y - ClientRectangle.Height / 2);
        }

        void _scroller_KineticScroll(Point point)
        {
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            ZoomCenterVessel = ClientToVessel(e.Location);

            Point vesselCenter = ClientRectangle.Center();
            var xDelta = ( e.Location.X - vesselCenter.X);
            var yDelta = ( e.Location.Y - vesselCenter.Y);

            // One wheel notch reports a delta of 120, so each notch is ±1, and integer division
            // turns a partial notch into 0. The viewer grows about its own rectangle center, not
            // the mouse position.
            _deepViewer.Zoom(e.Delta / 120, ClientRectangle.Center());

            Invalidate();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Stops any running kinetic scroll and re-anchors at the clicked point. _panning stays
            // set until the next mouse up.
            _scroller.ScrollLimitReached();
            _panning = true;
            ZoomCenterVessel = ClientToVessel(e.Location);
            Invalidate(true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _mouseLocCurrent = Point.Empty;
            // Releasing the button hands the collected drag points to the scroller for a ballistic
            // glide and ends panning.
            _scroller.BeginBallisticScroll();
            _panning = false;
            
            ZoomCenterVessel = ClientToVessel(e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Records the press point so each move can compute its delta, and anchors
            // ZoomCenterVessel there for OnMouseMove.
            _mouseLocCurrent = e.Location;
            _panning = true;
            ZoomCenterVessel = ClientToVessel(e.Location);

        }

        private void CenterZoom(Point p)
        {
            // The delta is previous minus current point. Dragging right by 10 pixels passes -10,
            // and the viewer moves the vessel 10 right. Storing p makes the next delta
            // incremental.
            _deepViewer.Pan(_mouseLocCurrent.X - p.X, _mouseLocCurrent.Y - p.Y);
            _mouseLocCurrent = p;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_panning)
            {
                CenterZoom(e.Location);
                _scroller.AddScrollPoint(e.Location);

                // The candidate canvas location moves by how far the mouse is, in vessel
                // coordinates, from the anchor set on mouse down. ClampX and ClampY then decide
                // the actual CanvasLocation.
                Point candidateCanvasLocation = new Point(CanvasLocation.X + (ClientToVessel(e.Location).X - ZoomCenterVessel.X),
                CanvasLocation.Y + (ClientToVessel(e.Location).Y - ZoomCenterVessel.Y));

                ClampX(candidateCanvasLocation);
                ClampY(candidateCanvasLocation);

                UpdateAfterChange();
            }
        }

        /// <summary>
        /// The visible part of the canvas in canvas coordinates: client-sized, with its origin at
        /// the negated canvas location.
        /// </summary>
        Rectangle VesselViewport
        {
            get
            {
                return new Rectangle(-CanvasLocation.X, -CanvasLocation.Y, 
                    ClientRectangle.Width, ClientRectangle.Height);
            }
        } 

        public Point ZoomCenterVessel { get; private set; }
        public bool HasVessel
        {
            get { return ScanVessel != null; }
        }

        Point ClientToVessel(Point clientPoint)
        {
            
            // Integer division truncates the scale: a 600-wide canvas over a 250-wide client gives
            // 2, not 2.4. A zero-size client throws DivideByZeroException.
            int scaledUpMultipleWidth = CanvasSize.Width / ClientRectangle.Width;
            int scaledUpMultipleHeight = CanvasSize.Height / ClientRectangle.Height;

            return new Point(clientPoint.X * scaledUpMultipleWidth + CanvasLocation.X, 
                clientPoint.Y*scaledUpMultipleHeight + CanvasLocation.Y);
        }

        /// <summary>
        /// Accepts the X only while the canvas still covers the viewport; a 600-wide canvas in a
        /// 300-wide viewport allows -300 to 0. Beyond either end, X snaps to that edge and the
        /// scroller is told the limit was reached. testPoint is a copy, and the result goes to
        /// CanvasLocation.
        /// </summary>
        void ClampX(Point testPoint)
        {
            int vesselViewportWidth = VesselViewport.Width;
            // Are we exposing empty space on the left hand side?
            if (testPoint.X > 0)
            {
                // bound it.
                _scroller.ScrollLimitReached();
                CanvasLocation = new Point(0, CanvasLocation.Y);
                return;
            }
            // is the center past the right hand edge by the width of the display?
            if (testPoint.X + CanvasSize.Width < vesselViewportWidth)
            {
                _scroller.ScrollLimitReached();
                CanvasLocation = new Point(vesselViewportWidth - CanvasSize.Width, CanvasLocation.Y);
                return;
            }

            CanvasLocation = new Point(testPoint.X, CanvasLocation.Y);

        }
        /// <summary>
        /// Same rule as ClampX, applied to the vertical axis.
        /// </summary>
        void ClampY(Point testPoint)
        {
            int vesselViewPortHeight = VesselViewport.Height;
            // Are we exposing empty space on the top side?
            if (testPoint.Y > 0)
            {
                // bound it.
                _scroller.ScrollLimitReached();
                CanvasLocation = new Point(CanvasLocation.X, 0);
                return;
            }
            // is the center past the bottom edge by the height of the display?
            if (testPoint.Y + CanvasSize.Height < vesselViewPortHeight)
            {
                _scroller.ScrollLimitReached();
                CanvasLocation = new Point( CanvasLocation.X, vesselViewPortHeight - CanvasSize.Height);
                return;
            }

            CanvasLocation = new Point(CanvasLocation.X,  testPoint.Y);

        }

        /// <summary>
        /// With a vessel, the value is added to the level and ignored if the sum leaves 0 to 100.
        /// Without one, it replaces the level, clamped to 0 to 9. Level 5 set with 3 becomes 8 with
        /// a vessel and 3 without. An ignored change returns before ZoomLevelChanged is raised.
        /// </summary>
        public float ZoomLevel
        {
            get { return _zoomLevel; }
            set
            {
                if (ScanVessel != null)
                {
                    if (ZoomLevel + value < 0 || ZoomLevel + value > 100)
                        return;
                    float oldZoomlel = _zoomLevel;
                    _zoomLevel += value;
                    UpdateAfterChange();
                }
                else
                {
                    _zoomLevel = Math.Max(ZoomLevelMin, Math.Min(ZoomLevelMax, value));

                    UpdateAfterChange();
                }
                ZoomLevelChanged();
            }
        }

        /// <summary>
        /// Each scroll bar is shown only while the canvas is larger than the client area on that
        /// axis.
        /// </summary>
        void ManageScrollBars()
        {
            if (CanvasSize.Width > ClientRectangle.Width)
            {
                HScroll = true;
            }
            else
            {
                HScroll = false;
            }
            if (CanvasSize.Height > ClientRectangle.Height)
            {
                VScroll = true;
            }
            else
            {
                VScroll = false;
            }
        }

        /// <summary>
        /// Scrolls so the given point lands on the client center. AutoScrollPosition reads back
        /// negative offsets but is set with positive ones, hence the negation. A client center at x
        /// 150 and a mark at x 400 give -250, so from offset 0 the new offset is 250.
        /// </summary>
        public void ScrollToLocation(PointF mappedMarkLocation)
        {
            if (HasVessel)
            {
                Point center = new Point();
                center.X = (int) (ClientRectangle.Center().X - mappedMarkLocation.X);
                center.Y = (int) (ClientRectangle.Center().Y - mappedMarkLocation.Y);
                Point scroll = AutoScrollPosition;
                scroll.X = -scroll.X - center.X;
                scroll.Y = -scroll.Y - center.Y;
                AutoScrollPosition = scroll;
            }
        }

        void UpdateAfterChange()
        {
            Invalidate( true);
        }

        Point CanvasLocation
        {
            get { return _canvasLocation; }
            set
            {
                _canvasLocation = value;
            }
        }

        Size CanvasSize
        {
            get { return _canvasSize; }
            set
            {
                _canvasSize = value;
            }
        }

        ScanVessel _scanVessel;
        private VesselTypePainter _vesselPainter;

        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check.
        /// </summary>
        public event Action ZoomLevelChanged = () => { };

        /// <summary>
        /// A null vessel is stored and the setter returns early without repainting. Otherwise a
        /// painter is created, and each color still equal to default(Color) takes the painter's
        /// default, while colors set earlier are kept. Well vessel types read fill and outline from
        /// the painter cast to WellVesselTypePainter, and that cast throws if the painter is
        /// another type. The vessel reaches the viewer last.
        /// </summary>
        public ScanVessel ScanVessel
        {
            get { return _scanVessel; }
            set
            {
                _scanVessel = value;
                if( !HasVessel)
                    return;
                _vesselPainter = _scanVessel.VesselType().CreatePainter(true);

                ScanPatternColor = ScanPatternColor.Equals(default(Color)) ? _vesselPainter.ScanPatternColor : ScanPatternColor;

                ScanPatternOutlineColor = ScanPatternOutlineColor.Equals(default(Color))
                    ? _vesselPainter.ScanPatternOutlineColor
                    : ScanPatternOutlineColor;
                

                if (ScanVessel.VesselType().IsWellVesselType)
                {
                    var wellVesselTypePainter = (WellVesselTypePainter) _vesselPainter;

                    SwellFillColor = SwellFillColor.Equals(default(Color))
                        ? wellVesselTypePainter.WellBrushColor
                        : SwellFillColor;

                    SwellOutlineColor = SwellOutlineColor
                        .Equals( default (Color))
                        ? wellVesselTypePainter.WellPenColor :
                        SwellOutlineColor;
                }
                else
                {
                    SwellFillColor = SwellFillColor.Equals(default(Color))
                        ? _vesselPainter.SwellFillColor
                        : SwellFillColor;

                    SwellOutlineColor = SwellOutlineColor.Equals(default(Color))
                        ? _vesselPainter.SwellOutlineColor
                        : SwellOutlineColor;
                }
                UpdateAfterChange();
                _deepViewer.Vessel = ScanVessel;
            }
        }

        // this is how you get to them.
        public Color ScanPatternColor { get; set; }
        public Color ScanPatternOutlineColor { get; set; }
        public Color SelectedSectorColor { get; set; }
        public Color SwellFillColor { get; set; }
        public Color SwellOutlineColor { get; set; }
        public Color VesselColor { get; set; }

        public VesselTypeFillType VesselFillType { get; set; }
        public GradientBrushSettings VesselGradientBrush { get; set; }
        public Color VesselLabelColor { get; set; }
        public Color VesselOutlineColor { get; set; }
        public Bitmap VesselTextureBitmap { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VesselDeepViewerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "VesselDeepViewerControl";
            this.Size = new System.Drawing.Size(322, 212);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
