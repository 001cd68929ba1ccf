/*
 * A picture box that draws a vessel type with its swell grid and legend, and lets clicks choose
 * swells. LoadContext must run first: it stores the wrapper and drawing settings, and the
 * VesselTypeState setter then builds the VesselType and painter that paint and click handling use.
 * OnPaint draws the vessel, a scan pattern made from the valid swells, and the chosen scan pattern
 * on top. OnMouseDown maps the click into vessel coordinates the same way painting does, finds the
 * swell, and toggles it in the valid set or the scan pattern depending on SettingScanPattern.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Win.VesselWares
{
    public partial class VesselTypeSectorControl : PictureBox
    {
        public VesselTypeSectorControl()
        {
            InitializeComponent();
        }

        public delegate void SwellMouseDownEventHandler(
            object InsertControl,
            SwellMouseDownEventArgs e);
        /// <summary>
        /// Carries the button, clicks, position and wheel delta of the original mouse event, plus a
        /// message, the swell under the cursor and the modifier keys.
        /// </summary>
        public class SwellMouseDownEventArgs : MouseEventArgs
        {
            public SwellMouseDownEventArgs(
                string message,
                Swell swell,
                Keys keys,
                MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
                this.message = message;
                this.sector = swell;
                this.keys = keys;
            }
            private string message;
            public string Message
            {
                get { return message; }
            }
            private Swell sector;
            private Keys keys;
            public Keys Keys
            {
                get { return keys; }
            }
            public Swell Sector { get { return sector; } }
        }

        public static partial class VesselTypeSectorControlExtension
        {
            public static GraphicsPath ToGraphicsPath(IEnumerable<PointF> pts)
            {
                var graphicsPath = new GraphicsPath();
                // AddPolygon closes the figure, so the last point joins back to the first without
                // repeating it.
                graphicsPath.AddPolygon(pts.ToArray<PointF>());
                return graphicsPath;
            }

            /// <summary>
            /// Finds the grid cell by testing each swell rectangle in turn. Columns step by
            /// SwellSize.Width from Offset.X and rows by SwellSize.Height from Offset.Y. The result
            /// passes the Height index first and the Width index second. Example: SwellSize 9x9,
            /// Offset (0,0), point (20,5) gives i=2 (x from 18 to 27) and j=0, so Swell(0, 2).
            /// </summary>
            public static Swell SwellFromPointF(VesselType vessel, PointF point)
            {
                // reverse transformation
                // MUST be consistent with painter ...

                for (int i = 0; i < vessel.SizeInSwells.Width; i++)
                {
                    for (int j = 0; j < vessel.SizeInSwells.Height; j++)
                    {
                        float xCoord = i * vessel.SwellSize.Width + vessel.Offset.X;
                        float yCoord = j * vessel.SwellSize.Height + vessel.Offset.Y;
                        var sectorRect = new RectangleF(
                            xCoord, yCoord,
                            vessel.SwellSize.Width, vessel.SwellSize.Height);

                        // RectangleF.Contains includes the left and top edges and excludes the
                        // right and bottom edges, so a point on a shared border belongs to the
                        // later cell.
                        if (sectorRect.Contains(point))
                            return new Swell(j, i);
                    }
                }
                // Points outside every cell, including points in the margin around the grid, give
                // null.
                return null;
            }
        }

        public partial class OldScanPatternDrawer
        {
            public void DrawScanPattern(VesselTypeState vesselType,
                    Graphics g, ScanPattern s, ObjectiveMagnificationCode magnification)
            {
                // Each swell of the pattern is wrapped in a SwellState and drawn on its own with
                // the pattern's images-per-swell count and the given magnification.
                foreach (var cell in s.Swells)
                    DrawScanPatternSector(vesselType,
                        g, new SwellState(cell), s.ImagesPerSwell, magnification);
            }
            protected void DrawImageBox(
                Graphics g,
                PointF center,
                SizeF size,
                Pen pen,
                Brush brush)
            {

                // Centres the box on the point. Example: centre (10,10) and size (4,2) give the
                // rectangle at (8,9), 4 wide and 2 high.
                var rect = new RectangleF(
                        new PointF(
                            center.X - size.Width / 2,
                            center.Y - size.Height / 2),
                        size);

                // Fills before outlining so the border stays visible over the fill.
                g.FillRectangle(brush, rect);
                g.DrawRectangle(pen,
                    rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        #region member variables
        private System.ComponentModel.Container components;
         private bool _editScannPattern;
        private VesselType _vesselType;
        private VesselTypePainter _vesselPainter;
        private OldScanPatternDrawer _oldScanPatternDrawer = new OldScanPatternDrawer();

        private IEnumerable<PointF> _imageSites;
        private SizeF _imageSize;
        private ObjectiveMagnificationCode _magnification;
        private bool _useImageSiteEngine;
        private VesselStateScanPatternValidSwellsWrapper _vesselWrapper;

        private Color vesselTypeColor = Color.PapayaWhip;
        private Color selectedSectorColor = Color.Khaki;
        #endregion

        #region Public methods

        /// <summary>
        /// Stores all drawing context and the viewable threshold. PercentageViewable can only be
        /// set here.
        /// </summary>
        public void LoadContext(
            VesselStateScanPatternValidSwellsWrapper vesselWrapper,
             SizeF imageSize,
             IEnumerable<PointF> sites,
             ObjectiveMagnificationCode magnification,
             bool useImageSiteEngine,
             int imagesPerSwell, float percentageViewable)
        {
            _vesselWrapper = vesselWrapper;
            _imageSize = imageSize;
            _imageSites = sites;
            _magnification = magnification;
            _useImageSiteEngine = useImageSiteEngine;

            ImagesPerSwell = imagesPerSwell;
            PercentageViewable = percentageViewable;

            // Invalidate only queues a repaint, so the offset change below still happens before
            // the next paint.
            Invalidate();

            // align vessel at upper left corner temporarily..
            ToUpperLeft();
        }

        /// <summary>
        /// Moves the vessel offset to the top-left corner of the bounds of its inner vertices, so
        /// the swell grid starts there.
        /// </summary>
        private void ToUpperLeft()
        {
            var rect = _vesselWrapper.VesselType.InnerVertices.GetBounds();
            _vesselWrapper.VesselType.Offset = new PointF(rect.X, rect.Y);
        }
        #endregion

        #region overrides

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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public VesselTypeState VesselTypeState
        {
            // Writes into _vesselWrapper, so LoadContext must have supplied a wrapper first. It
            // rebuilds the VesselType and its painter from the new state.
            set
            {
                _vesselWrapper.VesselType = value;
                _vesselType = VesselType.Create(_vesselWrapper.VesselType);
                _vesselPainter = _vesselType.CreatePainter(false);
            }
        }

        private VesselType VesselType
        {
            get { return _vesselType; }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<SwellState> ProposedValidSwells
        {
            get { return _vesselWrapper.ValidSwells; }
        }
        public Color VesselTypeColor { 
            get { return vesselTypeColor; }
            set { vesselTypeColor = value; }
        }
        public Color SelectedSectorColor {
            get { return selectedSectorColor; }
            set { selectedSectorColor = value; }
        }
      
        /// <summary>
        /// Drops from the valid set each swell that SwellViewable rejects at the current
        /// PercentageViewable, using the same coordinate setup as painting.
        /// </summary>
        public void RemoveUnViewableSectors()
        {
            if (_vesselWrapper.VesselType == null || _vesselWrapper.VesselType.ValidSwells == null)
                return;

            using (var g = CreateGraphics())
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                _vesselPainter.SetupGraphicsCoords(g,
                    this.ClientRectangle, VesselType.Bounds);

                // Swells are gathered first and removed afterwards, because removing from a List
                // while iterating it with foreach throws InvalidOperationException.
                var tempList = new List<SwellState>();
                foreach (var swell in _vesselWrapper.ValidSwells)
                {
                    if (_vesselWrapper.VesselType != null &&
                        VesselTypeSectorControlExtension.SwellViewable(
                            _vesselWrapper.VesselType, g, swell, PercentageViewable) == false)
                    {
                        tempList.Add(swell);
                    }
                }

                foreach (var swell in tempList)
                {
                    if (_vesselWrapper.ValidSwells.Contains(swell))
                        _vesselWrapper.ValidSwells.Remove(swell);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Nothing beyond the base image is drawn until a wrapper with a vessel state exists.
            if (_vesselWrapper != null && _vesselWrapper.VesselType != null)
            {
                // Maps vessel bounds onto the client rectangle. OnMouseDown and
                // RemoveUnViewableSectors repeat this call so their coordinates match what is
                // drawn.
                _vesselPainter.SetupGraphicsCoords(g,
                    this.ClientRectangle, VesselType.Bounds);

                _vesselPainter.Draw(g, vesselTypeColor, VesselType);
            
                _vesselPainter.DrawSwellGrid(g, VesselType);
                _vesselPainter.DrawSwellLegend(g, Color.Black, VesselType);

                if (_vesselWrapper.ValidSwells != null)
                {
                    // A throwaway pattern state gets its own list holding a copy of the valid
                    // swells, so the live valid list is not handed to ScanPattern.Create.
                    var scanPatternState = new ScanPatternState();
                    scanPatternState.Swells = new List<SwellState>();
                    scanPatternState.Swells.AddRange(_vesselWrapper.ValidSwells);
                    scanPatternState.Name = "temp";
                    scanPatternState.Magnification = _magnification;
                    scanPatternState.ImagesPerSwell = ImagesPerSwell;

                    // Chooses between the painter's image-site drawing, which takes the image size
                    // and site positions, and the older drawer, which uses magnification alone.
                    if (_useImageSiteEngine)
                    {
                        _vesselPainter.DrawScanPattern(g,
                            ScanPattern.Create(scanPatternState),
                            // A null list leaves every swell of the pattern available, as the painter documents.
                            _vesselWrapper.VesselType.ValidSwells?.Select(v => new Swell(v)),
                            _imageSize,
                            _imageSites,
                            VesselType);
                    }
                    else
                    {
                        _oldScanPatternDrawer.DrawScanPattern(_vesselWrapper.VesselType,
                                g,
                                ScanPattern.Create(scanPatternState),
                                _magnification);
                    }
                }

                // Drawn last so the chosen scan pattern lies over the vessel, grid and valid-swell
                // pattern.
                DrawSelectedScanPattern(g);                   
            }
        }

        private void DrawSelectedScanPattern(Graphics g)
        {
            foreach (var swellState in _vesselWrapper.ScanPattern)
            {
                _vesselPainter.DrawSwell(
                    g,
                    new Swell(swellState),
                    Color.FromArgb(50, Color.LightCoral),
                    VesselType);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The world-to-client mapping depends on ClientRectangle, so a resize needs a full
            // repaint.
            Invalidate();
            base.OnSizeChanged(e);
        }

        #endregion

        #region public methods
        /// <summary>
        /// When true, clicks edit the scan pattern. When false, clicks edit the valid swell set.
        /// </summary>
        public bool SettingScanPattern
        {
            get { return _editScannPattern; }
            set { _editScannPattern = value; }
        }
        #endregion


        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (_vesselWrapper != null)
            {
                var pt = new PointF[] { new PointF(e.X, e.Y) };
                using (var g = CreateGraphics())
                {
                    _vesselPainter.SetupGraphicsCoords(g,
                        this.ClientRectangle, VesselType.Bounds);
                    // Converts the click from page (pixel) space back to world space with the
                    // transform set up just above. This is the reverse of the drawing transform.
                    g.TransformPoints(
                        System.Drawing.Drawing2D.CoordinateSpace.World,
                        System.Drawing.Drawing2D.CoordinateSpace.Page,
                        pt);

                    var sector = VesselTypeSectorControlExtension.SwellFromPointF(VesselType, pt[0]);
                    if (sector == null)
                        return;

                    var swell = new SwellState(sector);

                    if (_editScannPattern)
                    {
                        // Only swells already in the valid set can be added to or removed from the
                        // scan pattern.
                        if (!_vesselWrapper.ValidSwells.Contains(swell))
                            return;

                        // edit only within view swells
                        if (_vesselWrapper.ScanPattern.Contains(swell))
                            _vesselWrapper.ScanPattern.Remove(swell);
                        else
                            _vesselWrapper.ScanPattern.Add(swell);
                    }
                    else
                    {
                        // A swell that SwellViewable rejects at PercentageViewable cannot be
                        // toggled into or out of the valid set.
                        if (!VesselTypeSectorControlExtension.SwellViewable(_vesselWrapper.VesselType, g, swell, PercentageViewable))
                            return;

                        if (_vesselWrapper.ValidSwells.Contains(swell))
                            _vesselWrapper.ValidSwells.Remove(swell);
                        else
                            _vesselWrapper.ValidSwells.Add(swell);

                        // In both cases the swell also leaves the scan pattern, so this click
                        // never leaves it in the scan pattern.
                        if (_vesselWrapper.ScanPattern.Contains(swell))
                            _vesselWrapper.ScanPattern.Remove(swell);
                    }
                }

                // Reached only when the click hit a swell and passed the checks above. Early
                // returns skip the repaint.
                Invalidate();
            }
        }

        /// <summary>
        /// Copied into the temporary scan pattern built in OnPaint.
        /// </summary>
        public int ImagesPerSwell { get; set; }

        public float PercentageViewable { get; private set; }
    }
}
