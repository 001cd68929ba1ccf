/*
 * Extends the vessel control to shade each scan-pattern swell in gray by a metric's mean value and
 * to show that value as a tooltip. When a metric is set and ShowMetric is true, OnPaint draws
 * everything itself: the vessel, grid, optional legend, one gray per swell, a blue outline for the
 * selection, then the scan pattern. The constructor subscribes the control's own handlers to its
 * swell events. A click records its position and time and shows a Shift+Arrow hint for well
 * vessels. Moves over a swell show its formatted mean, held back for five seconds after a click so
 * the hint stays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win {
    public class VesselSwellGradientControl: VesselSwellControl {
        private System.ComponentModel.IContainer components;
        private ToolTipController _toolTipController;
        private ITimePlotMetric metric;
        private Swell lastSector;
        /// <summary>
        /// A value of -1 means no pointer position is recorded.
        /// </summary>
        private int lastX = -1, lastY = -1;
        /// <summary>
        /// Starts at MinValue so moves before any click are never suppressed.
        /// </summary>
        private DateTime _clickTime = DateTime.MinValue;
        /// <summary>
        /// The swell whose value is currently set as the tooltip; it is reset whenever the tooltip
        /// must be rebuilt.
        /// </summary>
        private Swell _lastSwell;


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._toolTipController = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _toolTipController
            // 
            this._toolTipController.AllowHtmlText = true;
            this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        public VesselSwellGradientControl() {
            InitializeComponent();
            SwellMouseMove += new EventHandler<SwellMouseEventArgs>(VesselSectorGradientControl_SectorMouseMove);
            SwellMouseDown += new EventHandler<SwellMouseEventArgs>(VesselSwellGradientControl_SwellMouseDown);
        }

        public virtual ITimePlotMetric Metric {
            get {
                return this.metric;
            }
            set {
                this.metric = value;
                this.Invalidate( );
            }
        }

        /// <summary>
        /// The setter repaints, but the move handler writes the field directly, without a repaint.
        /// </summary>
        public virtual Swell LastSector {
            get {
                return lastSector;
            }
            set {
                lastSector = value;
                Invalidate( );
            }
        }

        /// <summary>
        /// Sets both how long the navigation hint stays up and how long hover tooltips are held
        /// back after a click.
        /// </summary>
        const int _shiftNavHintDuration_sec = 5;
        

        protected virtual bool ShowMetric { get { return true; } }

        protected override void OnPaint(PaintEventArgs e) {
            // A client area this small is skipped entirely, with no drawing at all.
            if(this.ClientRectangle.Width <= 2 || this.ClientRectangle.Height <= 2) {
                return;
            }
            bool show = ShowMetric;

            // Without a metric, or when ShowMetric is false, the base drawing is used instead.
            if (metric == null || !show ) { base.OnPaint(e); return; }

            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            if (Vessel == null) { return; }
            // The legend is hidden only for an all-well acquisition on a sector vessel type.
            var showLegend = ( !Vessel.AcquisitionType().AllWell || !Vessel.VesselType().IsSectorVesselType );
            var v = Vessel.VesselType();
            var paintContext = _vesselPainter;
            paintContext.SetupGraphicsCoords( graphics, this.ClientRectangle, v.Bounds );
            paintContext.Draw(graphics, this.VesselColor, v);
            paintContext.DrawSwellGrid(graphics, v);
            if (showLegend) {
                paintContext.DrawSwellLegend(graphics, this.VesselLabelColor, v);
            }
            var m = metric.GetMetric();
            if (Vessel.ScanPattern() == null) { return; }
            foreach (Swell sector in Vessel.ScanPattern().Swells) {
                float v2 = m.GetMean(sector);
                float min = m.MetricType.MinRangeValue;
                float max = m.MetricType.MaxRangeValue;
                // A metric type without a fixed range uses the observed minimum and maximum.
                if (!m.MetricType.FixedRange) {
                    min = m.GetMin();
                    max = m.GetMax();
                }
                int v3 = 255;
                if (min != max && !float.IsNaN(v2)) {
                    // Maps the mean linearly from 235 at min to 100 at max and clamps to that
                    // range. With min 0, max 10 and mean 5, the ratio is 0.5 and 0.5·135 = 67.5
                    // rounds to 68, giving 167. A NaN mean or min == max keeps 255, which is
                    // white.
                    v3 = 235 - Convert.ToInt32( (min - v2) / (min - max) * 135);
                    v3 = Math.Min(v3, 235);
                    v3 = Math.Max(v3, 100);
                }
                Color swellColor = Color.FromArgb( 255, v3, v3, v3 );
                paintContext.DrawSwell( graphics, sector, swellColor, Color.Transparent, v );
            }
            if (Vessel.ScanPattern() != null) {
                // Drawn after the grays, with a transparent fill and a blue outline, so the
                // selection stays visible over its shade.
                paintContext.DrawSwell( graphics, this.SelectedSwell, Color.Transparent, Color.Blue, v );
                this.Vessel.DrawScanPattern( graphics, this.Vessel.ScanPattern(), this.AvailableSectors, show, Vessel.ImageSites, paintContext );
            }
        }


        void SetNavigationTooltip() {
            if (!Vessel.VesselType().IsWellVesselType) { return; }

            // Keeps the hint up for the same five seconds during which hover tooltips are held
            // back.
            _toolTipController.AutoPopDelay = _shiftNavHintDuration_sec * 1000;
            string title = "Navigation Shortcut";
            string body = "Use Shift + Arrow key to move between {0}".FormatSafe(
                Vessel.VesselType().IsWellVesselType ? "wells" : "sectors");

            this.SetSuperTip( _toolTipController, body, title, ToolTipIconType.Information, null );
            var args = new ToolTipControllerShowEventArgs { SuperTip = _toolTipController.GetSuperTip( this ) };

            _toolTipController.ShowHint( args );
        }

        private void VesselSwellGradientControl_SwellMouseDown( object sender, SwellMouseEventArgs e ) {
            // Recording the click position keeps a following move at the same point from hiding
            // the hint.
            lastX = e.X;
            lastY = e.Y;
            _lastSwell = null;
            _clickTime = DateTime.Now;
            SetNavigationTooltip();

        }
        private void VesselSectorGradientControl_SectorMouseMove(object sender, SwellMouseEventArgs e) {
            // While no metric is shown, the tooltip is cleared only when the pointer has actually
            // moved.
            if (Vessel == null || metric == null || !this.ShowMetric) {
                _lastSwell = null;
                if (this.lastX != e.X || this.lastY != e.Y) {
                    _toolTipController.HideHint();
                    this.SetSuperTip( _toolTipController, "", null, ToolTipIconType.None );
                    lastX = -1;
                    lastY = -1;
                }
                return;
            }
            if (e.Swell == null) {
                _lastSwell = null;
                if (this.lastX != e.X || this.lastY != e.Y) {
                    _toolTipController.HideHint();
                    this.SetSuperTip( _toolTipController, "", null, ToolTipIconType.None );
                    lastX = lastY = -1;
                }
            } else if (e.Swell != this.lastSector || lastX != e.X || lastY != e.Y) {
                // Within five seconds of a click the handler returns early, leaving the navigation
                // hint in place and lastSector unchanged.
                if ((DateTime.Now - _clickTime).TotalSeconds < _shiftNavHintDuration_sec) { return; }
                try {
                    Solletra.IncuCyte.Models.Domain.Metrics.Metric m = this.metric.GetMetric();
                    float v = m.GetMean(e.Swell );
                    if (!float.IsNaN(v)) {
                        // Values are shown only while the window containing the control has focus.
                        if (this.TopLevelControl != null && this.TopLevelControl.ContainsFocus) {
                            // Builds a composite format from the metric's format string; for
                            // example, "F2" gives "{0:F2}".
                            string body = string.Format(m.FormatProvider, "{0:" + m.FormatString + "}",
                                v);
                            // The super tip is replaced only when the swell changes, so moving
                            // within one swell shows the same tip again without rebuilding it.
                            if (_lastSwell == null || !e.Swell.Equals( _lastSwell )) {
                                _lastSwell = e.Swell;
                                // 32767 ms, about 33 seconds.
                                _toolTipController.AutoPopDelay = 32767;
                                this.SetSuperTip( _toolTipController, body, null, ToolTipIconType.None );
                            }
                            lastX = e.X;
                            lastY = e.Y;
                        }
                    }
                } catch (Exception ex) {
                    SnTrace.WriteLine(ex);
                    // The error message appears in the tooltip only in debug builds.
                    string body = SnDev.IsDebug ? "ERR: " + ex.Message : "";
                    this.SetSuperTip( _toolTipController, body, null, ToolTipIconType.None );
                }
            }
            // Every move that reaches this point records the swell and shows the current super
            // tip, even one that was just cleared.
            this.lastSector = e.Swell;
            var args = new ToolTipControllerShowEventArgs { SuperTip = _toolTipController.GetSuperTip( this ) };

            _toolTipController.ShowHint( args );
        }
    }
}
