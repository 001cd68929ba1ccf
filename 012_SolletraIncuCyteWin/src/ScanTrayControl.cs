/*
 * Draws a scan tray in a picture box: its cutouts, the vessel in each cutout, a label for each
 * vessel, and a highlight for the selected context. It also turns mouse input into cutout events.
 * Painting and hit-testing share one tray-to-pixel mapping, set by SetupGraphicCoords. That
 * mapping scales tray units onto the client area and can move the origin onto a cutout's center,
 * so each drawing step sets the transform it needs before drawing. OnPaint draws all cutouts
 * first, then the selection over them, then the labels on top. The mouse handlers map pixels back
 * through the same transform to find the cutout under the pointer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Solletra.Collections;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.DragDrop;
using Solletra.Win;

namespace Solletra.IncuCyte.Win
{
    public partial class ScanTrayControl : PictureBox
    {
        private const string PROCESSING_STRING = "Processing";
        private const string METRIC_FORMAT = "0.0";
        private const string NO_LABEL_NAME = "(No Label)";
        private const string NO_LABEL_CELL_TYPE = "(No Cell Type)";
        private const string NO_EXPERIMENT = "No Vessel Properties";
        private const string NO_LABEL_MAIL_TO = "(No Email Address)";
        private const string NO_LABEL_METRIC_TYPE_NAME = "(No Metric)";
        private const string NO_NOTIFICATION = "No Vessel Notification";
        private const int MAX_VESSEL_LABEL_WIDTH = 100;

        /// <summary>
        /// Whatever the host last selected. Its runtime type (Vessel, ScanTrayControl or
        /// ScanCutout) decides which highlight DrawSelectedContext draws.
        /// </summary>
        private object _selectedContext;
        private string _MetricTypeName;
        private bool _selectedTray;

        /// <summary>
        /// Collects the pens, brushes, fonts and label that the constructor creates.
        /// </summary>
        private readonly DisposableCollection dc = new DisposableCollection();

        private Pen penBorder1 = new Pen(Color.FromArgb(221, 221, 221), 1);
        private Pen penBorder2 = new Pen(Color.Black, 2);
        private Pen penSelection;
        private Pen penNormal;
        private Pen penLabelBorder = new Pen(Color.LightGray, 1);
        private Brush brushTray = new SolidBrush(Color.FromArgb(170, 170, 170));
        private Brush brushCutout = new SolidBrush(Color.FromArgb(51, 51, 51));
        private TextureBrush brushMetal;
        private Font font16 = new Font("Arial", 16);
        private Font font14 = new Font("Arial", 14);
        private Font font8 = new Font("Arial Narrow", 8);
        /// <summary>
        /// One label object is reused for every cutout; DrawLabel swaps its Vessel before each
        /// measure and draw.
        /// </summary>
        private ScanVesselLabel vesselLabel = new ScanVesselLabel();

        /// <summary>
        /// Hides the base field and holds the image lists, so that Dispose can release them.
        /// </summary>
        private new System.ComponentModel.IContainer components;
        private ScanTray _tray = ScanTray.Empty;
        private ImageList imageList;
        private ImageList imageListDisks;
        private ImageList imageListPinsStuds;

        public enum TrayControlMouseEventAction
        {
            CutoutMouseDown,
            CutoutMouseMove
        }

        public delegate void TrayControlMouseEventHandler(ScanTrayControl trayControl, TrayControlMouseEventArgs e);

        /// <summary>
        /// Carries the original mouse data plus the cutout under the pointer, which is null for a
        /// mouse down outside every cutout. It also carries the modifier keys at the time of the
        /// event and which action raised it.
        /// </summary>
        public class TrayControlMouseEventArgs : MouseEventArgs
        {
            private string message;
            private ScanCutout cutout;
            private Keys keys;
            private TrayControlMouseEventAction action;

            public TrayControlMouseEventArgs(string message, TrayControlMouseEventAction action, ScanCutout cutout, Keys keys, MouseEventArgs e)
                :
                    base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
                this.message = message;
                this.cutout = cutout;
                this.keys = keys;
                this.action = action;
            }

            public string Message
            {
                get { return message; }
            }

            public Keys Keys
            {
                get { return keys; }
            }

            public ScanCutout Cutout
            {
                get { return cutout; }
            }

            public TrayControlMouseEventAction Action
            {
                get { return action; }
            }
        }

        /// <summary>
        /// The colors are set before the pens are built from them, so the pens start with those
        /// colors. InitializeComponent has to run first, because the metal brush takes its texture
        /// from the first image in imageList.
        /// </summary>
        public ScanTrayControl()
        {
            InitializeComponent();
            SelectedCutouts = new List<ScanCutout>();
            FlaskColor = Color.PapayaWhip;
            PlateColor = Color.PapayaWhip;
            SelectionColor = Color.Khaki;

            penSelection = new Pen(SelectionColor);
            penNormal = new Pen(FlaskColor);
            brushMetal = new TextureBrush(imageList.Images[0]);

            dc.Add(penBorder1);
            dc.Add(penBorder2);
            dc.Add(penSelection);
            dc.Add(penNormal);
            dc.Add(penLabelBorder);
            dc.Add(brushTray);
            dc.Add(brushCutout);
            dc.Add(brushMetal);
            dc.Add(font16);
            dc.Add(font14);
            dc.Add(font8);
            dc.Add(vesselLabel);

            Sizer = new AspectRatioPreservingSizer();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScanTray Tray
        {
            get { return _tray; }
            // Assigning ScanTray.Empty also clears the shared label's vessel, so the label does
            // not keep showing a vessel from the previous tray.
            set
            {
                _tray = value;
                if (_tray == ScanTray.Empty)
                    vesselLabel.Vessel = null;
            }
        }

        /// <summary>
        /// Filled by the host. DrawSelectedContext searches it for the selected vessel and empties
        /// it when the whole tray is the selected context.
        /// </summary>
        public List<ScanCutout> SelectedCutouts { get; private set; }

        public Color FlaskColor { get; set; }

        public Color PlateColor { get; set; }

        public Color SelectionColor { get; set; }

        public Brush BrushLabel
        {
            get { return vesselLabel.Brush; }
            set { vesselLabel.Brush = value; }
        }

        /// <summary>
        /// Gets or sets the labels.
        /// </summary>
        /// <value>The labels.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Labels Labels
        {
            get { return vesselLabel.Value; }
            // Repaints at once. The color setters and SelectedContext only take effect on the next
            // paint.
            set
            {
                vesselLabel.Value = value;
                Invalidate();
            }
        }

        public string MetricTypeName
        {
            get { return _MetricTypeName; }
            // A null value is stored as an empty string, so GetCurrentMetric compares metric names
            // against "" rather than null.
            set
            {
                if (value == null)
                {
                    _MetricTypeName = string.Empty;
                    return;
                }
                _MetricTypeName = value;
            }
        }

        private AspectRatioPreservingSizer Sizer { get; set; }

        public event TrayControlMouseEventHandler CutoutMouseDown;
        public event TrayControlMouseEventHandler CutoutMouseMove;

        /// <summary>
        /// When disposing managed resources, releases the image-list container and the shared
        /// vessel label.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (vesselLabel != null)
                    vesselLabel.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads three image lists from the control's resources. The first image in imageList
        /// becomes the metal texture brush.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScanTrayControl));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListDisks = new System.Windows.Forms.ImageList(this.components);
            this.imageListPinsStuds = new System.Windows.Forms.ImageList(this.components);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList.ImageSize = new System.Drawing.Size(164, 158);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListDisks
            // 
            this.imageListDisks.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListDisks.ImageSize = new System.Drawing.Size(147, 174);
            this.imageListDisks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDisks.ImageStream")));
            this.imageListDisks.TransparentColor = System.Drawing.Color.Empty;
            // 
            // imageListPinsStuds
            // 
            this.imageListPinsStuds.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageListPinsStuds.ImageSize = new System.Drawing.Size(14, 14);
            this.imageListPinsStuds.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPinsStuds.ImageStream")));
            this.imageListPinsStuds.TransparentColor = System.Drawing.Color.Empty;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With a client area under 2 pixels in either direction, returns before any drawing
            // and before base.OnPaint.
            if (ClientRectangle.Width < 2 || ClientRectangle.Height < 2)
                return;

            Graphics g = e.Graphics;
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.HighQuality;
            // Drawn in pixels, before any tray transform is set.
            g.DrawRectangle(penBorder1, 0, 0, Width, Height);

            // Draws the placeholder text; drawing goes on unless Tray is null, in which case
            // there is nothing more to draw.
            if ((Tray == null) || (Tray.ID == 0))
            {
                SizeF sf = g.MeasureString("Empty", font16);
                g.DrawString("Empty", font16, brushTray, Width/2 - sf.Width/2, Height/2 - sf.Height/2);
                if (Tray == null)
                {
                    base.OnPaint(e);
                    return;
                }
            }

            PointF center = new PointF(0, 0);
            // Maps the whole tray onto the client area with the origin at the tray's top-left
            // corner.
            SetupGraphicCoords(g, center);

            // Cutouts without vertices are skipped here and again in the label loop.
            foreach (ScanCutout cutout in Tray.Cutouts)
                if (cutout.Vertices != null)
                    DrawCutout(g, cutout, false);

            // The highlight is drawn after every cutout so that no neighbour covers it. Labels
            // come last so they stay on top of both.
            DrawSelectedContext(g);

            foreach (ScanCutout cutout in Tray.Cutouts)
                if (cutout.Vertices != null)
                    DrawLabel(g, cutout);

            g.Flush();
            base.OnPaint(e);
        }

        /// <summary>
        /// For a Vessel, highlights the first cutout in SelectedCutouts that holds that same
        /// object, compared by reference, then stops. If no cutout holds it, nothing is
        /// highlighted.
        /// </summary>
        private void DrawSelectedContext(Graphics g)
        {
            var vessel = new { Context = _selectedContext };
            if (vessel.Context is Vessel)
            {
                foreach (var cu in SelectedCutouts)
                {
                    if (cu.Vessel == _selectedContext)
                    {
                        DrawCutout(g, cu, true);
                        DrawVessel(g, cu, true);
                        return;
                    }
                }
            }
            else
            {
                // Selecting the control itself frames the visible area with a 10-wide pen and
                // empties SelectedCutouts while painting.
                if (vessel.Context is ScanTrayControl)
                {
                    g.DrawRectangle(new Pen(SelectionColor, 10), g.VisibleClipBounds.X,
                                                                  g.VisibleClipBounds.Y,
                                                                  g.VisibleClipBounds.Width,
                                                                  g.VisibleClipBounds.Height);
                    SelectedCutouts.Clear();
                    return;
                }
                // A selected cutout that holds no vessel gets only the selected shadow, because
                // DrawCutout already writes its empty text.
                if (vessel.Context is ScanCutout)
                {
                    var cutout = vessel.Context as ScanCutout;
                    if (cutout.Vessel != null)
                    {
                        DrawCutout(g, cutout, true);
                        DrawVessel(g, cutout, true);
                    }
                    else
                        DrawCutout(g, cutout, true);
                }
            }
        }

        /// <summary>
        /// Draws the cutout in tray coordinates, using the active color as the shadow when
        /// selected. It then moves the origin to the cutout's center so DrawVessel can draw around
        /// the origin.
        /// </summary>
        private void DrawCutout(Graphics g, ScanCutout cutout, bool selected)
        {
            SetupGraphicCoords(g, new PointF(0, 0));
            Color shadowColor = selected
                                    ? SolletraWinConstants.ActiveColor
                                    : Color.FromArgb(170, 170, 170);
            cutout.Draw(g, Tray, ClientRectangle, shadowColor);

            PointF tmp = cutout.GetCenter();
            SetupGraphicCoords(g, tmp);
            DrawVessel(g, cutout, false);
        }

        public void SelectTray(bool selected)
        {
            _selectedTray = selected;
        }

        /// <summary>
        /// Expects the origin to be on the cutout's center already. An empty cutout gets its
        /// EmptyReason, or "Empty", centered there.
        /// </summary>
        private void DrawVessel(Graphics g, ScanCutout cutout, bool selected)
        {
            if (cutout.Vessel == null)
            {
                string s = cutout.EmptyReason ?? "Empty";
                SizeF sf = g.MeasureString(s, font16);
                g.DrawString(s, font16, brushCutout, -sf.Width/2, -sf.Height/2);
                return;
            }
            bool isCyte2Or3 = selected;
            SetupGraphicCoords(g, cutout.GetCenter());

            // The rotation by cutout.Orientation is about the cutout center. The offset is applied
            // after it, so the offset moves along the rotated axes. The saved transform is
            // restored at the end.
            Matrix orig = g.Transform;
            PointF trans = cutout.VesselTypeOffset;
            g.RotateTransform(cutout.Orientation);
            g.TranslateTransform(trans.X, trans.Y);

            VesselTypePainter painter = cutout.Vessel.VesselType().CreatePainter(false);
            cutout.Vessel.Draw(g, Color.FromArgb(221, 221, 221), painter);

            // When selected, outlines the vessel type's outer vertices in the active color over
            // the normal drawing.
            if (isCyte2Or3)
                cutout.Vessel.VesselType().OuterVertices.Draw(g, null, SolletraWinConstants.ActiveColor, false, true);

            g.Transform = orig;
        }

        /// <summary>
        /// Measures the shared label for this cutout's vessel. A height of zero means there is
        /// nothing to show, so no placement or drawing is done.
        /// </summary>
        private void DrawLabel(Graphics g, ScanCutout cutout)
        {
            if ((cutout == null) || (cutout.Vessel == null))
                return;

            vesselLabel.Vessel = cutout.Vessel;

            SizeF labelSize = vesselLabel.UpdateSize(g);

            if (labelSize.Height != 0)
            {
                SetupGraphicCoords(g, LabelCenter(cutout, labelSize));
                vesselLabel.Draw(g);
            }
        }

        /// <summary>
        /// Returns the label center in tray units, starting from the cutout's center. Tray 21 gets
        /// fixed horizontal bands by cutout index. The other trays put the label near the top or
        /// bottom edge, depending on where the cutout sits or its index. X is then clamped so the
        /// label fits the tray width.
        /// </summary>
        private PointF LabelCenter(ScanCutout cutout, SizeF labelSize)
        {
            PointF labelCenter = cutout.GetCenter();
            RectangleF cutoutBounds = cutout.GetBounds();
            int index = Tray.IndexOf(cutout);

            if (IsTray21)
            {
                // Tray 21 example, tray height 400, so regionHeight is 100: index 0 → 52, index 1
                // → 150, index 4 → 250, index 5 → 346. Each value is then limited so the label
                // stays on the tray.
                float regionHeight = Tray.Size.Height/4;
                if (index <= 3) // top row
                {
                    if (index%2 == 0)
                    {
                        labelCenter.Y = CenterYDown(0, 2, regionHeight);
                        labelCenter.Y = Math.Max(labelCenter.Y, 2 + labelSize.Height/2);
                    }
                    else
                    {
                        labelCenter.Y = CenterYDown(regionHeight, 0, regionHeight);
                        labelCenter.Y = Math.Max(labelCenter.Y, regionHeight + labelSize.Height/2);
                    }
                }
                else // bottom row
                {
                    if (index%2 == 0)
                    {
                        labelCenter.Y = CenterYDown(2*regionHeight, 0, regionHeight);
                        labelCenter.Y = Math.Min(labelCenter.Y, Tray.Size.Height - 4 - labelSize.Height/2);
                    }
                    else
                    {
                        labelCenter.Y = CenterYUp(Tray.Size.Height, 4, regionHeight);
                        labelCenter.Y = Math.Min(labelCenter.Y, Tray.Size.Height - 4 - labelSize.Height/2);
                    }
                }
            }
            else
            {
                // if in the upper two fifths of the tray, or on a tray whose index is special
                if ((labelCenter.Y <= Tray.Size.Height*(2.0/5.0)) ||
                    (IsTray3 && (index == 0)) ||
                    ((IsMicroSlides || IsTray18 || IsTray19) && (index % 2 == 0)) ||
                    (IsTray20 && (index == 0 || index == 3)))
                {
                    // Places the label 10 units below the tray's top edge, but no higher than 1.5
                    // label heights above the cutout's top. For example, label height 20 and
                    // cutout top 100: max(20, 70) = 70.
                    labelCenter.Y = 10 + labelSize.Height/2.0f;
                    labelCenter.Y = Math.Max(labelCenter.Y, cutoutBounds.Top - labelSize.Height*1.5f);
                }
                else if (IsTrayNamed("Tray 11") && (index == 2))
                {
                    // Moves the label down from the cutout's center by half the cutout's
                    // horizontal extent. Without vertices, the label stays at the center.
                    if (cutout.Vertices != null)
                    {
                        float minX = cutout.Vertices.Min(p => p.X);
                        float deltaX = (cutout.Vertices.Max(p => p.X) - minX)/2;
                        labelCenter.Y = labelCenter.Y + deltaX;
                    }
                }
                else
                {
                    // Mirrors the top placement. For example, tray height 400, label height 20 and
                    // cutout bottom 300: min(380, 330) = 330.
                    labelCenter.Y = Tray.Size.Height - 10 - labelSize.Height/2.0f;
                    labelCenter.Y = Math.Min(labelCenter.Y, cutoutBounds.Bottom + labelSize.Height*1.5f);
                }
            }

            // keep the label on the tray
            labelCenter.X = Math.Max(labelCenter.X, 4 + labelSize.Width/2.0f);
            // For example, tray width 500 and label width 80 keep X between 44 and 456.
            labelCenter.X = Math.Min(labelCenter.X, Tray.Size.Width - 4 - labelSize.Width/2.0f);

            return labelCenter;
        }

        /// <summary>
        /// Gives the middle of a band whose top edge is regionTopLine, pushed down by
        /// topLineBuffer; CenterYUp does the same upward from a bottom edge.
        /// </summary>
        private float CenterYDown(float regionTopLine, float topLineBuffer, float regionHeight)
        {
            return regionTopLine + topLineBuffer + regionHeight/2;
        }

        private float CenterYUp(float regionBottomLine, float bottomLineBuffer, float regionHeight)
        {
            return regionBottomLine - bottomLineBuffer - regionHeight/2;
        }

        private bool IsMicroSlides
        {
            get { return IsTrayNamed("MicroSlides"); }
        }

        private bool IsTray3
        {
            get { return IsTrayNamed("Tray 3"); }
        }

        private bool IsTray18
        {
            get { return IsTrayNamed("Tray 18"); }
        }

        private bool IsTray19
        {
            get { return IsTrayNamed("Tray 19"); }
        }

        private bool IsTray20
        {
            get { return IsTrayNamed("Tray 20"); }
        }

        private bool IsTray21
        {
            get { return IsTrayNamed("Tray 21"); }
        }
        /// <summary>
        /// Compares against Tray.Name, ignoring case. The Is... properties use it to pick the label
        /// rules in LabelCenter.
        /// </summary>
        private bool IsTrayNamed(string trayName)
        {
            return (String.Compare(Tray.Name, trayName, true) == 0);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Tray != null || Enabled)
            {
                // CutoutMouseMove is raised only while the pointer is over a cutout.
                ScanCutout s = CutoutFromPoint(new PointF(e.X, e.Y));
                if (s != null)
                {
                    TrayControlMouseEventArgs tx = new TrayControlMouseEventArgs(String.Empty, TrayControlMouseEventAction.CutoutMouseMove, s, ModifierKeys, e);
                    if (CutoutMouseMove != null)
                        CutoutMouseMove(this, tx);
                }
            }

            // While the right button is held, every move paints the whole control through OnPaint
            // into an off-screen bitmap of the same size and passes it to
            // IcDragDrops.DoImageLossy.
            if (e.Button == MouseButtons.Right)
            {
                using (var b = new Bitmap(Width, Height))
                using (Graphics bg = Graphics.FromImage(b))
                {
                    var pe = new PaintEventArgs(bg, new Rectangle(0, 0, Width, Height));
                    OnPaint(pe);
                    IcDragDrops.DoImageLossy(this, b, true);
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // When disabled, returns before the base handler, so the ordinary MouseDown event is
            // not raised either.
            if (!Enabled) return;
            ScanCutout s = CutoutFromPoint(new PointF(e.X, e.Y));
            // Raised even when no cutout is under the pointer, in which case Cutout is null.
            TrayControlMouseEventArgs tx = new TrayControlMouseEventArgs(String.Empty, TrayControlMouseEventAction.CutoutMouseDown, s, ModifierKeys, e);
            if (CutoutMouseDown != null)
                CutoutMouseDown(this, tx);
            base.OnMouseDown(e);
        }

        private ScanTray GetResizeTray()
        {
            // A null tray is replaced by ScanTray.Empty, so sizing always has a tray size to fit.
            return Tray == null ? ScanTray.Empty : Tray;
        }

        /// <summary>
        /// Must be called before drawing or finding cutouts.
        /// </summary>
        private void SetupGraphicCoords(Graphics g, PointF center)
        {
            // Leaves the current transform unchanged when there is no tray, or when the tray has
            // zero width or height. Drawing then uses whatever transform was set before.
            if ((Tray == null) || (Tray.Size.Width == 0 || Tray.Size.Height == 0))
                return;

            // Maps tray point -center to pixel (0,0), scaled to fill the client area, so tray
            // point (0,0) lands where center lies on the tray. For example, tray 200×100, client
            // 401×201 and center (50,25): the scale is 2, and (0,0) lands on pixel (100,50).
            g.Transform = new Matrix(
                new RectangleF(-center.X, -center.Y, Tray.Size.Width, Tray.Size.Height),
                new PointF[] {
                      new PointF(0, 0),
                      new PointF(ClientRectangle.Width - 1, 0),
                      new PointF(0, ClientRectangle.Height - 1)});
        }

        /// <summary>
        /// Converts a pixel to tray units by inverting the tray mapping. Returns the first cutout,
        /// in Tray.Cutouts order, whose polygon contains the point, so earlier cutouts win where
        /// cutouts overlap. Returns null when disabled, without a tray, or when no cutout is hit.
        /// </summary>
        private ScanCutout CutoutFromPoint(PointF p)
        {
            if (Tray == null || !Enabled)
                return null;

            var pointMapping = new[] {p};

            using (Graphics g = CreateGraphics())
            {
                SetupGraphicCoords(g, new PointF(0, 0));
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, pointMapping);
            }

            foreach (ScanCutout cutout in Tray.Cutouts)
                if (cutout.Vertices != null)
                    if (cutout.Vertices.Any() && cutout.IsPointInside(pointMapping[0]))
                        return cutout;

            return null;
        }

        /// <summary>
        /// Returns the first metric whose type name equals MetricTypeName and that has at least one
        /// data table, wrapped as a LegacyTimePlotMetric. Returns null otherwise.
        /// </summary>
        private ITimePlotMetric GetCurrentMetric(ScanVessel vessel)
        {
            if (vessel.Metrics() != null && vessel.Metrics().Any())
                foreach (Metric m in vessel.Metrics())
                    if (m.MetricType.Name == MetricTypeName && m != null && m.DataSet != null && m.DataSet.Tables.Count > 0)
                        return new LegacyTimePlotMetric(m);

            return null;
        }

        /// <summary>
        /// Reads Parent, so the control must already have a parent. The ideal width is the width
        /// the sizer picks for the parent's height with no width limit. The result is then fitted
        /// within that width and the parent's height.
        /// </summary>
        public void AlignWithParentResize()
        {
            ScanTray trayResize = GetResizeTray();
            int idealWidth = GetIdealWidth();
            Size s = Sizer.GetBestFit(trayResize.Size, new Size(idealWidth, Parent.Size.Height));
            Size = s;
            Invalidate();
        }

        private int GetIdealWidth()
        {
            ScanTray trayResize = GetResizeTray();
            return Sizer.GetBestFit(trayResize.Size, new Size(int.MaxValue, Parent.Size.Height)).Width;
        }

        /// <summary>
        /// Fits the tray within the given control's width and one third of its height.
        /// </summary>
        public void AlignWithParentResize(Control parent)
        {
            ScanTray trayResize = GetResizeTray();
            Size s = Sizer.GetBestFit(trayResize.Size, new Size(parent.Size.Width, parent.Size.Height / 3));
            Size = s;
            Invalidate();
        }

        /// <summary>
        /// Write-only and does not trigger a repaint, so the new selection shows only after the
        /// control is invalidated.
        /// </summary>
        public object SelectedContext
        {
            set { _selectedContext = value; }
        }
    }
}
