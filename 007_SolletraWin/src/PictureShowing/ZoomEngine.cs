using Solletra.Drawing;
using Solletra.Win.PictureShowing.Interfaces;
using System;
using System.Windows.Forms;

namespace Solletra.Win.PictureShowing
{
    public class ZoomEngine : IImageZoomEngine
    {
        private System.Drawing.Size _imageSize = System.Drawing.Size.Empty;
        private System.Drawing.Size _viewportSize = System.Drawing.Size.Empty;

        private int _zoomLevelCount;

        private double _maxScaleFactor;

        private AspectRatioPreservingSizer _aspectRatioPreservingSizer;

        private int _zoomLevel;

        private double? _alpha;

        private double? _scaleFactor;

        public ZoomEngine(System.Drawing.Size imageSize,
            int zoomLevelCount,
            double maxScaleFactor)
        {
            this._imageSize = imageSize;
            this._zoomLevelCount = zoomLevelCount;
            this._maxScaleFactor = maxScaleFactor;

            this._aspectRatioPreservingSizer = new AspectRatioPreservingSizer();
        }

        /// <summary>
        /// Zoom values
        /// </summary>
        public double GetScaleFactor(System.Drawing.Size viewportSize, int zoomLevel)
        {
            // Alpha is recomputed only when the viewport size changes, because the fit-to-view
            // starting factor depends on it.
            if (!_alpha.HasValue || this._viewportSize != viewportSize)
            {
                this._viewportSize = viewportSize;

                // we are doing zoom to fit - so the starting zoom factor is the ratio through which the image will already be scaled
                double startZoomFactor = _aspectRatioPreservingSizer.GetConstrainedImageDimensionScaleFactor(this._imageSize, this._viewportSize);

                // Alpha is the per-level ratio with alpha^count = max/start. For example, start
                // 0.25, max 4 and 4 levels gives 16^(1/4) = 2.
                double totalScaleFactorRatio = _maxScaleFactor / startZoomFactor;
                // A zoom level count of zero makes the exponent 0, so alpha is 1 and every level
                // returns 1.
                double alphaExponent = _zoomLevelCount != 0 ? 1.0 / System.Convert.ToDouble(_zoomLevelCount) : 0.0;

                // The other zoom points necessarily follow an exponential distribution because we want
                // 3 conditions satisfied :
                // 1) each higher zoom level represents an additional factor of 2 greater than the previous one
                // 2) the zoomToFactor of the last level must have a specific value
                // 3) the zoomToFactor of the first level must have a specific value
                _alpha = Math.Pow(totalScaleFactorRatio, alphaExponent);
                // The cached scale factor is cleared because it was based on the old alpha.
                _scaleFactor = null;
            }

            if (!_scaleFactor.HasValue || this._zoomLevel != zoomLevel)
            {
                this._zoomLevel = zoomLevel;
                // The factor is alpha^level with no start factor applied, so level 0 always gives
                // 1.
                _scaleFactor = Math.Pow(this._alpha.Value, (double)zoomLevel);
            }

            return this._scaleFactor.Value;
        }
    }
}
