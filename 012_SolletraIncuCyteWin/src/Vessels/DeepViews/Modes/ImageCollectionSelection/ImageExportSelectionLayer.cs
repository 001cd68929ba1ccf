/*
 * Highlights every site the selection mode currently reports by filling a translucent rectangle
 * the size of one image over it. The drawing uses the incoming world transform, so all coordinates
 * are in vessel millimetres. Each site's centre is its well's centre plus the site's offset within
 * the well, looked up by zero-based site index.
 */
using Solletra.Drawing;
using Solletra.Win;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageCollectionSelection
{
    public class ImageExportSelectionLayer : ImageCollectionSelectionLayer
    {
        public ImageExportSelectionLayer(ImageCollectionSelectionMode mode, DeepViewUIState state) : base(mode, state)
        {
        }
        public override void Paint(Graphics g)
        {
            if (!LayerEnabled)
            {
                return;
            }

            // Alpha 125 tints the sites while leaving the underlying image visible.
            using var brush = new SolidBrush(Color.FromArgb(125, SolletraWinConstants.ActiveColor));
            // The site offsets are materialised once per paint so they can be indexed. Each
            // selected site's zero-based index must be below this list's count.
            var unitCells = _uiState.ScanVessel.GetImageSitesForCurrentGeometry().ToList();
            foreach (var inf in _mode.GetImageSites(_uiState.ScanVessel))
            {
                var wellCenter = _uiState.ScanVessel.PackedGeometry.SwellToPointF(inf.Site.Swell);
                var unitCenter = unitCells[inf.Site.SwellSite.ValueZeroBased];

                // x & y are centers of the image or chip area
                var imageCenter = new PointF(wellCenter.X + unitCenter.X, wellCenter.Y + unitCenter.Y);

                // calculate a bounds centered at imageCenter
                var x = imageCenter.X - _uiState.ScanVessel.DrawingOrientedImageSize_mm.Width / 2;
                var y = imageCenter.Y - _uiState.ScanVessel.DrawingOrientedImageSize_mm.Height / 2;

                var rectangle = new RectangleF(x, y, _uiState.ScanVessel.DrawingOrientedImageSize_mm.Width, _uiState.ScanVessel.DrawingOrientedImageSize_mm.Height);
                g.FillRectangle(brush, rectangle);
            }
        }
    }
}
