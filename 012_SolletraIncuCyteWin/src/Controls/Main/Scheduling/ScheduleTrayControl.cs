/*
 * Paints a schedule tray as a picture box, with its cutouts, the vessels in them, vessel labels, a
 * selection highlight and status icons, and reports which cutout lies under the mouse. OnPaint
 * clears the surface and draws the border in pixels. It then draws every cutout that has vertices,
 * followed by its label, and finally the selected context, so the highlight lands on top. Every
 * drawing step first calls SetupGraphicCoords, which maps tray units (Tray.Size) onto the client
 * area around a chosen origin. CutoutFromPoint inverts that same mapping to hit-test mouse
 * positions for the CutoutMouseDown and CutoutMouseMove events. The sizing methods use an
 * aspect-ratio sizer to fit the control to a parent.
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
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Win.DragDrop;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Controls.Main.Scheduling
{
    /// <summary>
    /// Selection is pushed in through SelectedContext, SelectedCutouts and IsSelectedContextDirty,
    /// and is only read back when painting.
    /// </summary>
    public class ScheduleTrayControl : PictureBox, IncuCyte.Models.Domain.Schedules.IScheduleSelectionContext
    {
        const string PROCESSING_STRING = "Processing";

        const string METRIC_FORMAT = "0.0";
        const string NO_LABEL_NAME = "(No Label)";
        const string NO_LABEL_CELL_TYPE = "(No Cell Type)";
        const string NO_EXPERIMENT = "No Vessel Properties";
        const string NO_LABEL_MAIL_TO = "(No Email Address)";
        const string NO_LABEL_METRIC_TYPE_NAME = "(No Metric)";
        const string NO_NOTIFICATION = "No Vessel Notification";
        const int MAX_VESSEL_LABEL_WIDTH = 100;

        /// <summary>
        /// Gathers the pens, brushes, fonts and the vessel label created here so they can be
        /// released together; UpdateTrayTextureMap swaps the metal brush out of and back into it.
        /// </summary>
        DisposableCollection dc = new DisposableCollection();

        private Pen penBorder1 = new Pen(Color.FromArgb(0xdd, 0xdd, 0xdd), 2f);

        private Pen penBorder2 = new Pen(Color.Black, 2f);

        /// <summary>
        /// Built once in the constructor from SelectionColor; setting SelectionColor later does not
        /// rebuild this pen.
        /// </summary>
        Pen penSelection;

        /// <summary>
        /// Built once in the constructor from FlaskColor, so later changes to FlaskColor do not
        /// reach it.
        /// </summary>
        Pen penNormal;

        Pen penLabelBorder = new Pen(Color.LightGray, 1);

        private TextureBrush brushMetal;

        Brush brushTray = new SolidBrush(Color.FromArgb(0xaa, 0xaa, 0xaa));
        Brush brushCutout = new SolidBrush(Color.FromArgb(0x33, 0x33, 0x33));

        Font font16 = new Font("Arial", 16);
        Font font14 = new Font("Arial", 14);
        // font for showing an error message & true size
        Font font8 = new Font("Arial", 8);

        /// <summary>
        /// DrawSelectedContext branches on whether this is a Vessel, a ScheduleTrayControl or a
        /// ScheduleCutout, and draws nothing for null or any other type.
        /// </summary>
        private object _selectedContext;

        Brush overlayBrush;

        private bool _selectedTray;
        /// <summary>
        /// Toggled by UpdateShowTrayLabels; when true, OnPaint draws the tray label over a
        /// non-empty tray.
        /// </summary>
        public bool _showTrayLabels;
        private bool _isSelectedContextDirty;

        /// <summary>
        /// One label object is shared by every cutout: DrawLabel reassigns its Vessel before
        /// measuring and drawing, so between paints it holds the last vessel drawn.
        /// </summary>
        ScheduleVesselLabel vesselLabel = new ScheduleVesselLabel();
        private TrayLabel _trayLabel = new TrayLabel();

        /// <summary>
        /// DrawVessel covers any vessel whose ID is not in this list with the disabled overlay, so
        /// an empty list dims every vessel.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<int> ActiveGroupVesselIds
        {
            get;
        } = new List<int>();

        /// <summary>
        /// Starts as ScheduleTray.Empty rather than null, so painting shows the "Empty" view before
        /// any tray is assigned.
        /// </summary>
        ScheduleTray _tray = ScheduleTray.Empty;

        public ScheduleTrayControl()
        {
            // Must run first, because the metal brush below reads imageList.Images[0], which
            // InitializeComponent loads from resources.
            InitializeComponent();

            SelectedCutouts = new List<ScheduleCutout>();
            FlaskColor = Color.PapayaWhip;
            PlateColor = Color.PapayaWhip;
            SelectionColor = Color.Khaki;
            penSelection = new Pen(SelectionColor);
            penNormal = new Pen(FlaskColor);
            brushMetal = new TextureBrush(imageList.Images[0]);
            overlayBrush = new SolidBrush(IncuCyteWinConstants.VesselColors.DisabledOverlay);
            dc.Add(penBorder1);
            dc.Add(penBorder2);
            dc.Add(penSelection);
            dc.Add(penNormal);
            dc.Add(penLabelBorder);
            dc.Add(brushTray);
            dc.Add(brushCutout);
            dc.Add(brushMetal);
            dc.Add(overlayBrush);
            dc.Add(font16);
            dc.Add(font14);
            dc.Add(font8);
            dc.Add(vesselLabel);

            Sizer = new AspectRatioPreservingSizer();
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScheduleTray Tray
        {
            get
            {
                return _tray;
            }
            set
            {
                // Setting the tray does not invalidate the control; only the Empty tray clears the
                // shared label's vessel, and otherwise DrawLabel reassigns it during the next
                // paint.
                _tray = value;

                if (_tray == ScheduleTray.Empty)
                {
                    vesselLabel.Vessel = null;
                }
            }
        }

        public List<ScheduleCutout> SelectedCutouts { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<ScheduleVessel, ScheduleGroup> FindGroupForVessel { get; set; }

        public Color FlaskColor { get; set; }

        public Color PlateColor { get; set; }

        public Color SelectionColor { get; set; }

        public Brush BrushLabel
        {
            get
            {
                return vesselLabel.Brush;
            }
            set
            {
                vesselLabel.Brush = value;
            }
        }

        [Browsable(false)]
        public Labels Labels
        {
            get
            {
                return vesselLabel.Value;
            }
            set
            {
                vesselLabel.Value = value;
                // Unlike the Tray setter, this repaints right away so the new label content shows.
                Invalidate();
            }
        }

        private AspectRatioPreservingSizer Sizer { get; set; }

        public event TrayControlMouseEventHandler CutoutMouseDown;
        public event TrayControlMouseEventHandler CutoutMouseMove;

        /// <summary>
        /// Wraps the original mouse arguments together with the cutout under the pointer (null when
        /// there is none), the modifier keys held and the kind of event.
        /// </summary>
        public class TrayControlMouseEventArgs : MouseEventArgs
        {
            string message;
            ScheduleCutout cutout;
            Keys keys;
            TrayControlMouseEventAction action;

            public bool IsDoubleClick
            {
                get;
            }

            public TrayControlMouseEventArgs(string message,
                                             TrayControlMouseEventAction action,
                                             ScheduleCutout cutout,
                                             Keys keys,
                                             MouseEventArgs e) :
                base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
            {
                this.message = message;
                this.cutout = cutout;
                this.keys = keys;
                this.action = action;
                // Derived from the click count, so any press reported with two or more clicks
                // counts as a double click.
                IsDoubleClick = e.Clicks > 1;
            }

            public string Message
            {
                get
                {
                    return message;
                }
            }

            public Keys Keys
            {
                get
                {
                    return keys;
                }
            }

            public ScheduleCutout Cutout
            {
                get
                {
                    return cutout;
                }
            }

            public TrayControlMouseEventAction Action
            {
                get
                {
                    return action;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A width or height under 2 would make SetupGraphicCoords map onto a zero-sized pixel
            // range (Width - 1 == 0), so nothing is painted.
            if (ClientRectangle.Width < 2 || ClientRectangle.Height < 2)
            {
                return;
            }

            Graphics g = e.Graphics;

            // The clear and the border below are drawn in plain pixels, before any tray transform
            // is set.
            g.Clear(Color.White);

            // what is the outline?
            g.DrawRectangle(penBorder1, ClientRectangle);

            // make our graphics nicer
            g.SmoothingMode = SmoothingMode.HighQuality;

            // An ID of 0 shows "Empty" centred, e.g. width 200 with text 60 wide puts it at x =
            // 70; drawing then carries on through the cutouts unless the tray is null.
            if (Tray == null || Tray.ID == 0)
            {
                // we need an empty view
                SizeF size = g.MeasureString("Empty", font16);
                g.DrawString("Empty", font16, brushTray,
                    Width / 2 - size.Width / 2f, Height / 2 - size.Height / 2f);
                if (Tray == null)
                {
                    base.OnPaint(e);
                    return;
                }
            }

            // The blockout tray repaints the whole surface in the parent's colour, wiping the
            // border and any "Empty" text drawn above.
            if (Tray.ID == ScheduleTray.BlockoutTray.ID && Parent != null)
            {
                g.Clear(Parent.BackColor);
            }

            PointF center = new PointF(0f, 0f);
            // Puts the tray's top-left corner at the world origin for the cutout loop.
            SetupGraphicCoords(g, center);

            // Cutouts without vertices are skipped entirely, label included, and the same test
            // makes them unclickable in CutoutFromPoint.
            foreach (ScheduleCutout cutout in Tray.Cutouts)
            {
                // but only if we have defined where are the cutouts
                if (cutout.Vertices != null)
                {
                    // is it a cutout or a vessel?
                    if (cutout.Vessel == null)
                    {
                        DrawCutout(g, cutout, false);
                    }
                    else
                    {
                        DrawVessel(g, cutout, false);
                    }

                    // Each label is drawn right after its own cutout, so a later cutout can paint
                    // over an earlier cutout's label.
                    DrawLabel(g, cutout);
                }
            }

            // Drawn after all cutouts so the highlight outline lies over the normal drawing.
            DrawSelectedContext(g);
            if (Tray.ID != ScheduleTray.Empty.ID && _showTrayLabels)
            {
                SetupGraphicCoords(g, new PointF(0f, 0f));
                _trayLabel.Tray = Tray;
                // The rectangle starts at the control's Location and spans the tray's own size in
                // tray units.
                _trayLabel.Draw(g, new RectangleF(Location.X, Location.Y, Tray.Size.Width, Tray.Size.Height));
            }

            g.Flush();

            base.OnPaint(e);
        }

        private void DrawSelectedContext(Graphics g)
        {
            // Finds the first entry in SelectedCutouts holding the same vessel reference; if none
            // matches, no highlight is drawn.
            if (_selectedContext is Vessel)
            {
                foreach (ScheduleCutout sc in SelectedCutouts)
                {
                    if (sc.Vessel == _selectedContext)
                    {
                        DrawVessel(g, sc, true);
                        break;
                    }
                }
            }
            else if (_selectedContext is ScheduleTrayControl)
            {
                // The whole-tray highlight is a 10-unit outline in tray coordinates, and painting
                // it also empties SelectedCutouts.
                SetupGraphicCoords(g, new PointF(0f, 0f));
                g.DrawRectangle(new Pen(IncuCyteWinConstants.VesselColors.VesselSelected, 10), Location.X, Location.Y, Tray.Size.Width, Tray.Size.Height);
                SelectedCutouts.Clear();
            }
            else if (_selectedContext is ScheduleCutout)
            {
                // A selected cutout is drawn as a vessel when it holds one and as a bare cutout
                // otherwise, each with the selection colour.
                if (((ScheduleCutout)_selectedContext).Vessel != null)
                {
                    DrawVessel(g, (ScheduleCutout)_selectedContext, true);
                }
                else
                {
                    DrawCutout(g, (ScheduleCutout)_selectedContext, true);
                }
            }
        }

        private void DrawCutout(Graphics g, ScheduleCutout cutout, bool selected)
        {
            SetupGraphicCoords(g, new PointF(0f, 0f));

            Color color;

            // Unavailability wins over selection: the cutout is filled with translucent light
            // yellow even when selected.
            if (cutout.Unavailable)
            {
                color = Color.FromArgb(150, Color.LightYellow);
            }
            else
            {
                // When selected, the dirty colour takes precedence over the normal selected
                // colour; unselected cutouts get the same grey as the tray brush.
                color = (selected ? (IsSelectedContextDirty ? SolletraWinConstants.DirtyColor : IncuCyteWinConstants.VesselColors.VesselSelected) : Color.FromArgb(0xaa, 0xaa, 0xaa));
            }

            cutout.Draw(g, Tray, ClientRectangle, color);
            // draw from there
            SetupGraphicCoords(g, cutout.GetCenter());
            // Both callers pass only cutouts without a vessel, so this call writes the trimmed
            // EmptyReason centred on the cutout; e.g. text measuring 40 by 12 is drawn at (-20,
            // -6).
            DrawVessel(g, cutout, false);
        }

        public void SelectTray(bool selected)
        {
            _selectedTray = selected;
        }

        // goes inside DrawCutout cause we assume the coords system are setup incorrectly
        private void DrawVessel(Graphics g, ScheduleCutout cutout, bool selected)
        {
            if (cutout.Vessel == null)
            {
                // A null, blank or whitespace-only reason draws nothing.
                var reason = cutout.EmptyReason?.Trim();
                if (!string.IsNullOrWhiteSpace(reason))
                {
                    SizeF size = g.MeasureString(reason, font8);
                    g.DrawString(reason, font8, brushCutout, -size.Width / 2, -size.Height / 2);
                }
                return;
            }

            // recenter and stuff
            SetupGraphicCoords(g, cutout.GetCenter());
            // Saved so that the rotation and offset below do not leak into the icon drawing that
            // follows.
            Matrix transform = g.Transform;
            PointF vesselOffset = cutout.VesselTypeOffset;
            g.RotateTransform(cutout.Orientation);
            // Because the translation is applied after the rotation, the offset is measured along
            // the vessel's rotated axes rather than the tray's axes.
            g.TranslateTransform(vesselOffset.X, vesselOffset.Y);
            VesselTypePainter painter = cutout.Vessel.VesselType().CreatePainter(false);
            cutout.Vessel.Draw(g, IncuCyteWinConstants.VesselColors.Vessel, painter);

            // Vessels outside the active group are filled over with the semi-transparent disabled
            // overlay along their outer outline.
            if (!ActiveGroupVesselIds.Contains(cutout.Vessel.ID().Value))
            {
                cutout.Vessel.VesselType().OuterVertices.Draw(g, overlayBrush, null, true, false);
            }

            if (selected)
            {
                // The selection is an outline of the outer vertices with no fill, using the dirty
                // colour while the selection has unsaved changes.
                var color = IsSelectedContextDirty ? SolletraWinConstants.DirtyColor : IncuCyteWinConstants.VesselColors.VesselSelected;
                // no inner
                cutout.Vessel.VesselType().OuterVertices.Draw(g, (Brush)null, color, false, true);
            }

            g.Transform = transform;

            Image image = null;

            // An expired schedule takes priority, so the scan-count check is skipped for expired
            // vessels.
            if (cutout.Vessel.IsScheduleDurationExpired)
            {
                image = Resources.expiredtime_32x32;
            }
            else
            {
                // The count falls back to -1 when there is no lookup or no group, so only an
                // actual group with zero scan times shows the blue exclamation mark.
                var ct = FindGroupForVessel?.Invoke(cutout.Vessel)?.GetScanTimes().Count() ?? -1;
                if (ct == 0)
                {
                    image = Resources.exclamation_blue_32x32;
                }
            }

            if (image != null)
            {
                SetupGraphicCoords(g, new PointF(0f, 0f));
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                PointF p = cutout.GetCenter();
                // The icon is 24 by 24 tray units centred on the cutout; a centre at (50, 80)
                // draws it from (38, 68).
                g.DrawImage(image, p.X - 12, p.Y - 12, 24, 24);
            }
        }

        private void DrawLabel(Graphics g, ScheduleCutout cutout)
        {
            if (cutout != null && cutout.Vessel != null)
            {
                vesselLabel.Vessel = cutout.Vessel;
                SizeF labelSize = vesselLabel.UpdateSize(g);
                // A label measuring zero height has nothing to show and is not drawn.
                if (labelSize.Height != 0)
                {
                    // again bust the old dubious coordinate transform
                    SetupGraphicCoords(g, LabelCenter(cutout, labelSize));
                    vesselLabel.Draw(g);
                }
            }
        }

        private PointF LabelCenter(ScheduleCutout cutout, SizeF labelSize)
        {
            var p = cutout.GetCenter();

            // the label fits 3 small lines of text, 12 (or so) point font size
            // want it above the vessel if the vessel is in the bottom half of
            // the tray, below otherwise
            var bounds = cutout.GetBounds();

            var index = Tray.IndexOf(cutout);

            // Tray 21 is cut into four bands of height h = H/4. With H = 400 and h = 100, index 0
            // goes to 52, index 1 to 150, and other even indexes to 250. Other odd indexes go to
            // 346 at most. Each result is then clamped so the label stays inside the tray's top or
            // bottom.
            if (IsTray21)
            {
                var h = Tray.Size.Height / 4f;
                if (index <= 3)
                {
                    if (index % 2 == 0)
                    {
                        p.Y = CenterYDown(0, 2, h);
                        p.Y = Math.Max(p.Y, 2 + labelSize.Height / 2);
                    }
                    else
                    {
                        p.Y = CenterYDown(h, 0, h);
                        p.Y = Math.Max(p.Y, h + labelSize.Height / 2);
                    }
                }
                else
                {
                    if (index % 2 == 0)
                    {
                        p.Y = CenterYDown(2 * h, 0, h);
                        p.Y = Math.Min(p.Y, Tray.Size.Height - 4 - labelSize.Height / 2);
                    }
                    else
                    {
                        p.Y = CenterYUp(Tray.Size.Height, 4, h);
                        p.Y = Math.Min(p.Y, Tray.Size.Height - 4 - labelSize.Height / 2);
                    }
                }
            }
            else if (p.Y <= Tray.Size.Height * 2 / 5f 
                    || (IsTray3 && index == 0)  // ugly! better just to flip the tray
                    || ((IsMicroSlides || IsTray18 || IsTray19) && (index % 2) == 0)
                    || (IsTray20 && index == 0 || (IsTray20 && index == 3)))
            {
                p.Y = 10 + labelSize.Height / 2;
                p.Y = Math.Max(p.Y, bounds.Top - 1.5f * labelSize.Height);
                // weird but seems it's what we want
            }
            else if (IsTrayNamed("Tray 11") && index == 2)
            {
                // For this cutout, the label moves down by half the cutout's vertex width;
                // vertices spanning x 10 to 50 shift it down by 20.
                if (cutout.Vertices != null)
                {
                    var x = cutout.Vertices.Min(v => v.X);
                    var w = (cutout.Vertices.Max(v => v.X) - x) / 2;
                    p.Y += w;
                }
            }
            else
            {
                // Bottom placement, capped so the label sits no more than 1.5 label heights below
                // the cutout: with H = 400, a label height of 20 and bounds.Bottom of 200, the
                // centre is min(380, 230) = 230.
                p.Y = Tray.Size.Height - 10 - labelSize.Height / 2;
                p.Y = Math.Min(p.Y, bounds.Bottom + 1.5f * labelSize.Height);
            }

            // so that the label doesn't go off-screen
            p.X = Math.Max(p.X, 4 + labelSize.Width / 2);
            // Applied after the left clamp, so when a label is wider than the tray minus 8, the
            // right edge wins.
            p.X = Math.Min(p.X, Tray.Size.Width - 4 - labelSize.Width / 2);

            return p;
        }

        float CenterYDown(float regionTopLine, float topLineBuffer, float regionHeight)
        {
            // Centre of a band measured downward: its top line plus a gap plus half its height.
            return regionTopLine + topLineBuffer + regionHeight / 2;

        }

        float CenterYUp(float regionBottomLine, float bottomLineBuffer, float regionHeight)
        {
            // Mirror of CenterYDown measured upward from a band's bottom line.
            return regionBottomLine - bottomLineBuffer - regionHeight / 2;
        }

        bool IsMicroSlides
        {
            get
            {
                return IsTrayNamed("MicroSlides");
            }
        }

        bool IsTray3
        {
            get { return IsTrayNamed("Tray 3"); }
        }

        bool IsTray18
        {
            get { return IsTrayNamed("Tray 18"); }
        }

        bool IsTray19
        {
            get { return IsTrayNamed("Tray 19"); }
        }

        bool IsTray20
        {
            get { return IsTrayNamed("Tray 20"); }
        }

        bool IsTray21
        {
            get { return IsTrayNamed("Tray 21"); }
        }

        bool IsTrayNamed(string trayName)
        {
            // Compares case-insensitively; a null tray name never matches.
            return string.Compare(Tray.Name, trayName, true) == 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Tray != null || Enabled)
            {
                // CutoutFromPoint returns null while the control is disabled, so move events then
                // carry no cutout.
                ScheduleCutout cutout = CutoutFromPoint(new PointF(e.X, e.Y));
                TrayControlMouseEventArgs args = new TrayControlMouseEventArgs(string.Empty, TrayControlMouseEventAction.CutoutMouseMove, cutout, ModifierKeys, e);
                CutoutMouseMove?.Invoke(this, args);
            }

            // While the right button is held, each move renders the control into an off-screen
            // bitmap by calling OnPaint directly and starts a drag carrying that image.
            if (e.Button == MouseButtons.Right)
            {
                using (Bitmap bitmap = new Bitmap(Width, Height))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        var rect = new Rectangle(0, 0, Width, Height);
                        OnPaint(new PaintEventArgs(g, rect));
                        IcDragDrops.DoImageLossy(this, bitmap, true);
                    }
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A disabled control raises no event and skips the base handler too.
            if (!Enabled)
            {
                return;
            }

            ScheduleCutout cutout = CutoutFromPoint(new PointF(e.X, e.Y));
            var args = new TrayControlMouseEventArgs(string.Empty, TrayControlMouseEventAction.CutoutMouseDown, cutout, ModifierKeys, e);
            if (CutoutMouseDown != null)
            {
                CutoutMouseDown(this, args);
            }

            base.OnMouseDown(e);
        }

        private ScheduleTray GetResizeTray()
        {
            // Sizing never sees a null tray; ScheduleTray.Empty's size is used instead.
            if (Tray == null)
            {
                return ScheduleTray.Empty;
            }

            return Tray;
        }

        void SetupGraphicCoords(Graphics g, PointF center)
        {
            // we're going to take a cutout and translate it into these coords
            PointF[] imageCoords =
            {
                new PointF(0, 0),
                new PointF(ClientRectangle.Width - 1, 0),
                new PointF(0, ClientRectangle.Height - 1)
            };

            // With no tray or a zero tray size, the previous transform is left in effect.
            if (Tray == null || Tray.Size.Width == 0 || Tray.Size.Height == 0)
            {
                return;
            }

            // easy to transform from
            g.Transform = new Matrix(
                new RectangleF(-center.X, -center.Y,
                    (float)Tray.Size.Width, (float)Tray.Size.Height),
                imageCoords);
        }

        ScheduleCutout CutoutFromPoint(PointF p)
        {
            if (Tray == null || !Enabled)
            {
                return null;
            }

            PointF[] points =
                {
                    p
                };

            using (Graphics g = CreateGraphics())
            {
                SetupGraphicCoords(g, new PointF(0, 0));
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, points);
            }

            foreach (ScheduleCutout cutout in Tray.Cutouts)
            {
                if (cutout.Vertices != null && cutout.Vertices.Any()
                    && cutout.IsPointInside(points[0]))
                {
                    return cutout;
                }
            }

            return null;
        }


        public void SizeCorrectly()
        {
            var tray = GetResizeTray();
            // Needs a parent; fits the tray's aspect ratio into the parent's size and repaints.
            var size = Sizer.GetBestFit(tray.Size, Parent.Size);
            Size = size;
            Invalidate();
        }

        // actually this mysterious call is used to maintain a fixed height rather than width,
        // sad on tall trays
        public void SizeCorrectlyAddVesselTripleTrayHACK()
        {
            // Sizes from the parent's height and the tray's aspect ratio rather than best-fitting
            // both dimensions.
            var size = GetResizeTray().Size;
            size = new SizeF(size.Width, size.Height);
            var aspect = Sizer.GetAspectRatio(size);
            var newSize = Sizer.GetSizeFromHeight(Parent.Size.Height, aspect);
            Size = newSize;
            Invalidate();
        }

        public void AlignWithParentResize()
        {
            SizeCorrectly();
        }

        public void AlignWithParentResize(Control parent)
        {
            // Same as SizeCorrectly but fits into the given control instead of the parent.
            var tray = GetResizeTray();
            var size = Sizer.GetBestFit(tray.Size, new Size(parent.Size.Width, parent.Size.Height));
            Size = size;
            Invalidate();
        }

        /// <summary>
        /// Write-only and does not repaint; the new context appears at the next paint.
        /// </summary>
        public object SelectedContext
        {
            set
            {
                _selectedContext = value;
            }
        }

        internal void UpdateShowTrayLabels(bool p)
        {
            _showTrayLabels = p;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components and the shared vessel label.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (vesselLabel != null)
                {
                    vesselLabel.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void UpdateTrayTextureMap(Bitmap texture)
        {
            // Takes the old metal brush out of the disposal collection before building the new
            // brush from the replaced image, then Refresh repaints at once.
            dc.Remove(brushMetal);
            imageList.Images[0] = texture;
            brushMetal = new TextureBrush(imageList.Images[0]);
            dc.Add(brushMetal);
            Refresh();
        }

        public bool IsSelectedContextDirty
        {
            get
            {
                return _isSelectedContextDirty;
            }
            set
            {
                // Repaints only on an actual change; the flag switches selection outlines and
                // fills to the dirty colour.
                if (_isSelectedContextDirty != value)
                {
                    _isSelectedContextDirty = value;
                    Invalidate();
                }
            }
        }

        #region Windows Form Designer generated code

        protected System.Windows.Forms.ImageList imageList;
        protected System.Windows.Forms.ImageList imageListDisks;
        protected System.Windows.Forms.ImageList imageListPinsStuds;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Loads three image lists from the control's resources; entry 0 of imageList is the
        /// texture behind the metal brush.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScheduleTrayControl));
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
        #endregion

        /// <summary>
        /// Tells handlers which of the two cutout events produced the arguments.
        /// </summary>
        public enum TrayControlMouseEventAction
        {
            CutoutMouseDown,
            CutoutMouseMove
        };

        /// <summary>
        /// Signature shared by CutoutMouseDown and CutoutMouseMove; the sender is typed as the tray
        /// control itself.
        /// </summary>
        public delegate void TrayControlMouseEventHandler(ScheduleTrayControl trayControl, TrayControlMouseEventArgs e);
    }
}
