/*
 * A PictureBox that draws a vessel and its swells through a painter chosen by the vessel's type,
 * and maps mouse positions back to swells. Assigning Vessel creates that painter, refills
 * AvailableSectors from the scan pattern, drops a selection that is no longer available, and fills
 * any unset swell and scan-pattern colors from the painter's defaults. OnPaint copies the
 * control's current colors onto the shared painter, then draws the vessel, grid, legend, selection
 * and scan pattern. The mouse handlers convert client pixels to vessel coordinates with the same
 * painter setup, and they raise swell events only for swells in AvailableSectors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.DragDrop;

namespace Solletra.IncuCyte.Win {
    public class VesselSwellControl: PictureBox {
        private static readonly Color DefaultSelectedSectorColor = Color.Khaki;
        private static readonly Color DefaultVesselColor = Color.PapayaWhip;
        private static readonly Color DefaultVesselOutlineColor = Color.Black;
        private static readonly Color DefaultVesselLabelColor = Color.Black;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Backs SelectedSwell; the Vessel setter and the SelectedSwell setter leave it either null
        /// or a member of AvailableSectors as it is when they run.
        /// </summary>
        private Swell SelectedSector = null;
        private IVesselDrawingSpec _vessel;
        /// <summary>
        /// Created by the Vessel setter and shared by OnPaint, PointFToSector and
        /// RectangleToVessel; each of those callers runs it only after checking that Vessel is not
        /// null.
        /// </summary>
        protected VesselTypePainter _vesselPainter;
        protected override void Dispose( bool disposing ) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public ScanPattern ScanPatternOverride { get; set; }
        public IEnumerable<PointF> ScanPatternOverrideImageSites { get; set; }
        /// <summary>
        /// Starts with an empty delegate so it can be invoked without a null check; it is raised
        /// after drawing with the same Graphics, including when no vessel is set.
        /// </summary>
        public event Action<Graphics> PaintComplete = delegate { };
        /// <summary>
        /// AvailableSectors is created first because the setters use it. The scan-pattern and swell
        /// colors are left at default(Color), which the Vessel setter reads as unset.
        /// </summary>
        public VesselSwellControl() {
            this.AvailableSectors = new SwellList();
            this.InitializeComponent();
            this.SelectedSectorColor     = DefaultSelectedSectorColor;
            this.VesselColor             = DefaultVesselColor;
            this.VesselLabelColor        = DefaultVesselLabelColor;
            this.VesselOutlineColor      = DefaultVesselOutlineColor;
        }
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public IVesselDrawingSpec Vessel {
            get {
                return _vessel;
            }
            set {
                _vessel = value;
                if (this.Vessel != null) {
                    VesselType type = this.Vessel.VesselType();
                    // The painter is kept and reused for every paint and hit test until another
                    // vessel is assigned.
                    _vesselPainter = this.Vessel.VesselType().CreatePainter(false);
                    this.AvailableSectors.Clear();
                    if (this.Vessel.ScanPattern() != null) {
                        this.AvailableSectors.AddRange( this.Vessel.ScanPattern().Swells );
                    }
                    // A selection that is not among the new pattern's swells is cleared, so
                    // highlighting and hit tests never refer to a swell the vessel no longer has.
                    if (this.SelectedSector != null && !this.AvailableSectors.Contains( this.SelectedSector )) {
                        this.SelectedSector = null;
                    }
                    // default(Color) means unset: an unset color takes the painter's value and an
                    // explicit one is kept. Once filled, the color is no longer default, so a
                    // later vessel of another type keeps the first painter's color instead of its
                    // own default.
                    ScanPatternColor         = ScanPatternColor        .Equals( default(Color) ) ?           _vesselPainter.ScanPatternColor        : ScanPatternColor;
                    ScanPatternOutlineColor  = ScanPatternOutlineColor .Equals( default(Color) ) ?           _vesselPainter.ScanPatternOutlineColor : ScanPatternOutlineColor;
                    // For well vessel types the well painter's brush and pen colors are the swell
                    // defaults; the cast assumes that well types always create a
                    // WellVesselTypePainter.
                    if (type.IsWellVesselType) {
                        var wellType = (WellVesselType) type;
                        var wellPainter = (WellVesselTypePainter) _vesselPainter;
                        SwellFillColor    = SwellFillColor   .Equals( default(Color) ) ? wellPainter.WellBrushColor    : SwellFillColor;
                        SwellOutlineColor = SwellOutlineColor.Equals( default(Color) ) ? wellPainter.WellPenColor      : SwellOutlineColor;
                    } else {
                        SwellFillColor    = SwellFillColor   .Equals( default(Color) ) ?            _vesselPainter.SwellFillColor : SwellFillColor;
                        SwellOutlineColor = SwellOutlineColor.Equals( default(Color) ) ?            _vesselPainter.SwellOutlineColor : SwellOutlineColor;
                    }
                } else {
                    this.SelectedSector = null;
                    this.AvailableSectors.Clear();
                }
                OnVesselSet( this.Vessel );
            }
        }

        protected virtual void OnVesselSet( IVesselDrawingSpec v ) { }

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public SwellList AvailableSectors { get; private set; }

        
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public Swell SelectedSwell {
            get { return this.SelectedSector; }
            set {
                // A value that is not in AvailableSectors is ignored, so assigning null does not
                // clear the selection; only the Vessel setter clears it.
                if ( this.AvailableSectors.Contains( value ) ) {
                    this.SelectedSector = value;
                    this.Invalidate();
                }
            }
        }
        
        /// <summary>
        /// These colors are pushed onto the painter on every paint; changing one does not repaint
        /// by itself.
        /// </summary>
        public Color ScanPatternColor       { get; set; }
        public Color ScanPatternOutlineColor{ get; set; }
        public Color SelectedSectorColor    { get; set; }
        public Color SwellFillColor         { get; set; }
        public Color SwellOutlineColor      { get; set; }
        public Color VesselColor            { get; set; }
        public VesselTypeFillType VesselFillType { get; set; }
        public GradientBrushSettings VesselGradientBrush { get; set; }
        public HatchBrushSettings VesselHatchBrush { get; set; }
        public Color VesselLabelColor       { get; set; }
        public Color VesselOutlineColor     { get; set; }
        public Bitmap VesselTextureBitmap { get; set; }
        public RectangleF BirdsEye { get; set; }
        /// <summary>
        /// The painter maps vessel bounds onto ClientRectangle, so any size change needs a full
        /// redraw.
        /// </summary>
        protected override void OnResize( EventArgs e ) {
            base.OnResize( e );
            this.Invalidate();
        }
        protected override void OnPaint( System.Windows.Forms.PaintEventArgs e ) {
            base.OnPaint( e );
            try {
                if (this.Vessel == null) {
                    PaintComplete( e.Graphics );
                    return;
                }
                Graphics graphics = e.Graphics;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                VesselType type = this.Vessel.VesselType();
                // The painter is shared, so the colors are copied onto it on each paint to apply
                // values changed after Vessel was assigned.
                var painter = _vesselPainter;
                painter.ScanPatternColor         = ScanPatternColor       ;
                painter.ScanPatternOutlineColor  = ScanPatternOutlineColor;
                painter.SwellFillColor           = SwellFillColor         ;
                painter.SwellOutlineColor        = SwellOutlineColor      ;
                if (this.Vessel.VesselType().IsWellVesselType) {
                    var wellPainter = (WellVesselTypePainter) painter;
                    wellPainter.WellBrushColor = SwellFillColor;
                    wellPainter.WellPenColor   = SwellOutlineColor;
                }
                // After this call the Graphics draws in vessel coordinates scaled into the client
                // area; every following draw relies on that transform.
                painter.SetupGraphicsCoords( graphics, this.ClientRectangle, type.Bounds );
                painter.VesselFillType = VesselFillType;
                painter.VesselBrushSettings = VesselGradientBrush;
                painter.HatchBrushSettings = VesselHatchBrush;
                painter.VesselTextureBitmap = VesselTextureBitmap;
                painter.Draw( graphics, VesselColor, VesselOutlineColor, VesselLabelColor, type );
                // A legend is drawn only when the acquisition is not all-well; an all-well
                // acquisition keeps the grid only on well vessel types.
                if (!this.Vessel.AcquisitionType().AllWell) {
                    painter.DrawSwellGrid( graphics, type );
                    painter.DrawSwellLegend( graphics, VesselLabelColor, type );
                } else {
                    if (type.IsWellVesselType) {
                        painter.DrawSwellGrid( graphics, type );
                    }
                }
                // The selected swell is filled before the scan pattern so the pattern draws over
                // it, and the all-well selection is drawn last, on top.
                if (this.Vessel.ScanPattern() != null) {
                    painter.DrawSwell( graphics, SelectedSector, this.SelectedSectorColor, type );
                    // Precedence: the override pattern with its own image sites, then the override
                    // pattern with the vessel's sites, then the vessel's own pattern.
                    if (this.ScanPatternOverride != null) {
                        if (this.ScanPatternOverrideImageSites != null) {
                            this.Vessel.DrawScanPattern( graphics, this.ScanPatternOverride, this.AvailableSectors, false, this.ScanPatternOverrideImageSites, _vesselPainter );
                        } else {
                            this.Vessel.DrawScanPattern( graphics, this.ScanPatternOverride , this.AvailableSectors, false, Vessel.ImageSites, _vesselPainter );
                        }
                    } else {
                        this.Vessel.DrawScanPattern( graphics, this.Vessel.ScanPattern(), this.AvailableSectors, false, Vessel.ImageSites, _vesselPainter );
                    }
                    if (this.Vessel.AcquisitionType().AllWell) {
                        painter.DrawAllWellSelection( graphics, SelectedSector, this.SelectedSectorColor, type );
                    }
                }
                PaintComplete( e.Graphics );
            } catch (System.Exception x) {
                // The exception is traced and rethrown, so PaintComplete is not raised for a
                // failed paint.
                SnTrace.WriteLine( x );
                throw;
            }
        }
        
        protected override void OnMouseDown(MouseEventArgs e) {
            this.Focus();
            base.OnMouseDown( e );
            if (this.Vessel != null) {
                Swell sector = this.PointFToSector( new PointF(e.X, e.Y) );
                // we have no idea whether the user really clicked a sector or whether his clicking coordinates got
                // translated into a sector that really is not part of our current "hot spots".
                // so test whether the X/Y is really a hot spot, which is the case if the clicked sector is part of the
                // AvailableSectors.
                if (sector != null && AvailableSectors.Contains( sector )) {
                    OnSwellMouseDown( string.Empty, sector, Control.ModifierKeys, e );
                }
            }
        }

        /// <summary>
        /// Rebuilds the paint transform on a fresh Graphics, converts the client pixel into vessel
        /// coordinates, and asks the painter which swell lies there. The result may be null or a
        /// swell outside AvailableSectors, so callers filter it.
        /// </summary>
        private Swell PointFToSector(PointF pt)
        {
            var points = new PointF[] { pt };
            var vesselType = this.Vessel.VesselType();
            using (Graphics g = CreateGraphics()) {
                _vesselPainter.SetupGraphicsCoords(g, this.ClientRectangle, vesselType.Bounds);
                // TransformPoints takes the destination space first, so this converts from page
                // space into world space.
                g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, points);
            }
            return _vesselPainter.PointFToSwell(points[0], vesselType);
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            // Right-button drags render the whole control, through the virtual OnPaint, into a
            // bitmap and start a drag with that image; no swell event is raised.
            if (e.Button == MouseButtons.Right) {
                using (Bitmap bitmap = new Bitmap( this.Width, this.Height )) {
                    using (Graphics gr = Graphics.FromImage( bitmap )) {
                        var rect = new Rectangle( 0, 0, this.Width, this.Height );
                        this.OnPaint( new PaintEventArgs( gr, rect ) );
                        IcDragDrops.DoImageLossy( this, bitmap, true );
                    }
                }
            } else {
                if (this.Vessel != null) {
                    Swell sector = this.PointFToSector( new PointF(e.X, e.Y) );
                    // A swell that is not available becomes null, so handlers still get move
                    // events with a null swell when the pointer leaves the hot spots.
                    if (!this.AvailableSectors.Contains( sector )) {
                        sector = null;
                    }
                    OnSwellMouseMove( string.Empty, sector, Control.ModifierKeys, e );
                }
            }
            base.OnMouseMove( e );
        }

        public event EventHandler<SwellMouseEventArgs> SwellMouseDown;
        protected virtual void OnSwellMouseDown( string message, Swell sector, Keys keys, MouseEventArgs e ) {
            // With no subscribers, no event arguments are created.
            if ( SwellMouseDown == null ) return;
            var args = new SwellMouseEventArgs( message, sector, keys, e );
            SwellMouseDown( this, args );
        }

        public event EventHandler<SwellMouseEventArgs> SwellMouseMove;
        /// <summary>
        /// Called on every non-right-button move while a vessel is set, including moves where the
        /// swell is null.
        /// </summary>
        protected virtual void OnSwellMouseMove( string message, Swell sector, Keys keys, MouseEventArgs e ) {
            if ( SwellMouseMove == null ) return;
            var args = new SwellMouseEventArgs( message, sector, keys, e );
            SwellMouseMove( this, args );
        }

        /// <summary>
        /// Converts a client rectangle to vessel coordinates by transforming its top-left and
        /// bottom-right corners; the width and height are the differences between the transformed
        /// corners. Returns an empty rectangle when no vessel is set.
        /// </summary>
        public RectangleF RectangleToVessel( Rectangle rect, Graphics g ) {
            if ( this.Vessel == null ) return Rectangle.Empty;
            var points = new PointF[] { rect.Location, new Point(rect.Right, rect.Bottom)  };
            _vesselPainter.SetupGraphicsCoords( g, this.ClientRectangle, this.Vessel.VesselType().Bounds );
            g.TransformPoints(CoordinateSpace.World, CoordinateSpace.Page, points );
            return new RectangleF( points[0].X, points[0].Y, points[1].X - points[0].X, points[1].Y - points[0].Y );
        }
    }
}
