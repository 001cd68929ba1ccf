/*
 * Keeps a vessel drawing rectangle positioned and sized inside a viewport, and paints a scanned
 * vessel into it. Initialize must run first: it records the client rectangle as the starting
 * vessel rectangle and as the base size that zoom levels multiply. Pan and ResizeViewport shift
 * the vessel rectangle and clamp it against the viewport. Zoom(int, PointF) feeds the ZoomLevel
 * setter, which rescales the rectangle around its own center. Draw builds a transform that maps
 * the vessel type's bounds onto the current vessel rectangle, then has the vessel's painter draw
 * the body, grid, legend and scan pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    public class DeepVesselViewer
    {
        private static readonly Color
            DefaultSelectedSectorColor = Color.Khaki;

        private static readonly Color DefaultVesselColor = Color.PapayaWhip;
        private static readonly Color DefaultVesselOutlineColor = Color.Black;
        private static readonly Color DefaultVesselLabelColor = Color.Black;

        /// <summary>
        /// Where the vessel is drawn, in device pixels. ClampView keeps its location between the
        /// viewport size minus its own size and zero.
        /// </summary>
        RectangleF _vesselRect;

        /// <summary>
        /// Vessel size at zoom level 1. Until Initialize sets it the size is empty, so any zoom
        /// yields a zero-size vessel rectangle.
        /// </summary>
        SizeF _zoomLevelZeroSize = Size.Empty;

        public PointF _zoomCenter { get; set; }
        /// <summary>
        /// Set by Initialize to the client size centered on the origin, e.g. 300x200 gives (-150,
        /// -100, 300, 200). PaintVessel uses it as the clip region and ClampView reads its size.
        /// </summary>
        private RectangleF _viewportRectangle;

        private int _zoomLevel = 0;

        private ScanVessel _vessel;
        private VesselTypePainter _vesselPainter;

        public void Initialize(Rectangle viewportRectangle)
        {
            _viewportRectangle = new RectangleF(
                -viewportRectangle.Width/2, -viewportRectangle.Height/2,
                viewportRectangle.Width, viewportRectangle.Height);
            _vesselRect = viewportRectangle;
            _zoomLevelZeroSize = viewportRectangle.Size;
        }

        public void ResizeViewport(int width, int height)
        {
            // Shifts the vessel up and left by half the new size before storing that size, so
            // ClampView here still measures against the previous viewport size.
            MoveViewPort(width / 2, height / 2);
            _viewportRectangle.Size = new SizeF(width, height);
        }

        void MoveViewPort(int deltaX, int deltaY)
        {
            _vesselRect.Location= new PointF( _vesselRect.X - deltaX, _vesselRect.Y - deltaY);
            ClampView();
        }

        /// <summary>
        /// Keeps X in [maxX, 0]: Min caps it at 0, then Max raises it to maxX. With a 300-wide
        /// viewport and a 600-wide vessel, X = 50 becomes 0 and X = -400 becomes -300. When the
        /// vessel is narrower, maxX is positive and wins, e.g. a 200-wide vessel in 300 puts X at
        /// 100.
        /// </summary>
        private void ClampView()
        {
            int minX = 0;
            int minY = 0;
            float maxX = _viewportRectangle.Width - _vesselRect.Width;
            float maxY = _viewportRectangle.Height - _vesselRect.Height;

            float newXObviously = Math.Min(_vesselRect.X, minX);
            float newYObviously = Math.Min(_vesselRect.Y, minY);
            newXObviously = Math.Max(newXObviously, maxX);
            newYObviously = Math.Max(newYObviously, maxY);

            _vesselRect.Location = new PointF(newXObviously, newYObviously);
        }

        public void Pan(int deltaX, int deltaY)
        {
            // Deltas are subtracted from the location, so a positive delta moves the vessel left
            // or up. The control passes previous minus current mouse position, so the image
            // follows the drag.
            MoveViewPort(deltaX, deltaY);
        }

        public void Zoom(int delta, PointF center)
        {
            // The setter adds this delta rather than storing it, and rescales immediately.
            ZoomLevel = delta;
            _zoomCenter = center;
        }

        /// <summary>
        /// Scales the base size by ZoomLevel and moves the location back by half the growth, so the
        /// rectangle expands about its center. Base 300x200 at level 2 gives 600x400, and a 300x200
        /// rectangle at (0,0) moves to (-150,-100). No clamping happens here; ClampView next runs
        /// on Pan or ResizeViewport.
        /// </summary>
        private void Zoom()
        {
            float newWidth = (float)_zoomLevelZeroSize.Width * ZoomLevel;
            float newHeight = (float)_zoomLevelZeroSize.Height * ZoomLevel;

            // how much bigger are we?
            float xMultiple = (float) newWidth / _vesselRect.Width;
            float yMultiple = (float) newHeight / _vesselRect.Height;

            var current = _vesselRect.Location;

            PointF zoomTaget = new PointF(
                current.X * xMultiple,
                current.Y * yMultiple);

            PointF newLoc = new PointF(current.X - (newWidth - _vesselRect.Width)/2,
                current.Y - (newHeight - _vesselRect.Height)/2 );

            _vesselRect.Location = newLoc;

            _vesselRect.Size = new SizeF(newWidth, newHeight);

            SnTrace.WriteLine("Current Loc: {0}, {1}".FormatSafe(current.X, current.Y));
            SnTrace.WriteLine("New Loc: {0}, {1}".FormatSafe(newLoc.X, newLoc.Y));
            SnTrace.WriteLine("Size: {0}, {1}".FormatSafe(newWidth, newHeight));

        }

        public int ZoomLevel
        {
            get { return _zoomLevel; }
            set
            {
                // Accumulates the delta. A non-negative delta then adds a third of the new level
                // by integer division, and the level never falls below 1. Level 3 with +1 becomes
                // 4 + 1 = 5, level 1 with +1 becomes 2, level 5 with -1 becomes 4, and a delta of
                // 0 at level 6 still adds 2.
                _zoomLevel += value;
                if (value >= 0)
                    _zoomLevel += _zoomLevel / 3;
                _zoomLevel = Math.Max(1, ZoomLevel);
                
                Zoom();
            }
        }

        public void Draw(Graphics g)
        {
            PaintVessel(g);
        }

        public ScanVessel Vessel
        {
            get { return _vessel; }
            set
            {
                _vessel = value;
                // A fresh painter is created for every assigned vessel, and PaintVessel uses it
                // for all drawing.
                _vesselPainter = Vessel.VesselType().CreatePainter(true);
            }
        }

        /// <summary>
        /// Maps the vessel type's Bounds onto _vesselRect through its upper-left, upper-right and
        /// lower-left corners, replacing any earlier transform. Failures are traced and swallowed,
        /// so painting continues with whatever transform the Graphics already had.
        /// </summary>
        private void SetupGraphicCoords(Graphics g)
        {
            if( Vessel == null )
                return;
            try
            {
                RectangleF bounds = Vessel.VesselType().Bounds;
                float xMultiple = (float) _vesselRect.Width/bounds.Width;
                float yMultiple = (float) _vesselRect.Height/bounds.Height;
                g.TranslateTransform(_vesselRect.X / xMultiple - _vesselRect.X, _vesselRect.Y / yMultiple - _vesselRect.Y);
                g.Transform = new Matrix(bounds, new[] {_vesselRect.Location, GraphicsHelper.UpperRight(_vesselRect), GraphicsHelper.LowerLeft(_vesselRect)});
            }
            catch (Exception ex)
            {
                SnTrace.Write(ex.ToString());
            }
        }

        private void PaintVessel( Graphics g)
        {
            try
            {
                if (Vessel == null)
                    return;
                Graphics graphics = g;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                VesselType vt = Vessel.VesselType();

                SetupGraphicCoords(graphics);

                graphics.Clip = new Region(_viewportRectangle);

                var m1 = graphics.Transform;

                // Drawing order matters: the body goes first, then the grid and legend over it,
                // then the scan pattern on top.
                _vesselPainter.Draw(graphics, DefaultVesselColor, vt);
                // Without all-well acquisition both grid and legend are drawn. With it, only well
                // vessel types get the grid, and other types get neither.
                if (!Vessel.AcquisitionType().AllWell)
                {
                    _vesselPainter.DrawSwellGrid(graphics, vt);
                    _vesselPainter.DrawSwellLegend(graphics, DefaultVesselLabelColor, vt);
                }
                else if (vt.IsWellVesselType)
                {
                    _vesselPainter.DrawSwellGrid(graphics, vt);
                }

                if (Vessel.ScanPattern() != null)
                {
                    // Only when a scan pattern exists: the sector highlight is laid down before
                    // the pattern, and all-well acquisition adds the all-well selection on top.
                    _vesselPainter.DrawSwell(graphics, null, DefaultSelectedSectorColor, vt);
                    Vessel.DrawScanPattern(graphics,
                        Vessel.ScanPattern(),
                        Vessel.VesselType().ValidSwells,
                        false, 
                        Vessel.ImageSites, 
                        _vesselPainter);

                    if ((Vessel.AcquisitionType().AllWell))
                    {
                        _vesselPainter.DrawAllWellSelection(graphics, null, DefaultSelectedSectorColor, vt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike SetupGraphicCoords, errors here are traced and rethrown to the caller of
                // Draw.
                SnTrace.WriteLine(ex);
                throw;
            }
        }

    }
}
