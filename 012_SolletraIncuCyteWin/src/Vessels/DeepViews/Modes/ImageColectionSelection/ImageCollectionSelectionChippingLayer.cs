/*
 * Draws a dashed rectangle the size of the current chip, centered on a point set from outside. The
 * chip size is taken from the UI state in LoadContext, so LoadContext must run before Paint for
 * the mark to have a size. SetLocation only moves the center.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.Vessels.DeepViews;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection
{
    public class ImageCollectionSelectionChippingLayer : DisposableBase, Layers.ILayer
    {
        private DeepViewUIState _uiState;

        private  PointF _location;
        /// <summary>
        /// Stays at zero size until LoadContext copies ChipSize.Size_mm from the UI state.
        /// </summary>
        private SizeF _markSizeMM;


        public ImageCollectionSelectionChippingLayer(DeepViewUIState uIState)
        {
            _uiState = uIState;
        }


        public void LoadContext(DeepViewUIState uIState)
        {
            _uiState = uIState;
            _markSizeMM = _uiState.ChipSize.Size_mm;
        }

        public int DrawOrder => 6;
        public bool LayerEnabled { get; set; }
        public bool NeedsPaint => true;

        public void SetLocation(PointF vessel_location)
        {
            _location = vessel_location;
        }

        public void Paint(Graphics g)
        {
            if (!LayerEnabled)
                return;

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // The rectangle is centered on _location: a location of (10, 10) and a size of 2 by 1
            // give a rectangle of (9, 9.5, 2, 1).
            var rect = new RectangleF(_location.X - _markSizeMM.Width / 2, _location.Y - _markSizeMM.Height / 2, _markSizeMM.Width, _markSizeMM.Height);

            // The pen width is in the Graphics' current units, so the line scales with whatever
            // transform is active.
            using (var markerPen = new Pen(Color.LightGoldenrodYellow, 0.075f))
            {
                markerPen.DashCap = DashCap.Triangle;
                markerPen.DashStyle = DashStyle.DashDotDot;
                g.DrawRectangle(markerPen, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }

        public string LayerToolTipForPoint(Point location)
        {
            return string.Empty;
        }
    }
}
