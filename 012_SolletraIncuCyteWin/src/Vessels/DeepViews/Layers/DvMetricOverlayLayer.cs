/*
 * Draws the selected metric's value as text on each imaged site of the scan vessel, as one layer
 * of the deep view. The UI state supplies the vessel, metric, colour and opacity, and LoadContext
 * swaps it. Paint sizes a single font for the whole vessel. It then walks every swell and site
 * index of the vessel's scan pattern and keeps only sites in the pattern that applies. Each kept
 * site gets its display value in the bottom-right corner of its rectangle. The layer owns its font
 * and string format and releases them on disposal, after which Paint does nothing.
 */
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    using Solletra.Drawing;
    using Solletra.IncuCyte.Models.Domain.VesselWares;
    using Solletra.IncuCyte.Models.Domain.VesselWares.Drawing;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
    using System;
    using System.Drawing;
    using System.Linq;

    public class DvMetricOverlayLayer : DisposableBase, ILayer, IDisposable
    {
        public DvMetricOverlayLayer(DeepViewUIState uIState)
        {
            LoadContext(uIState);
        }

        public void LoadContext(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }

        #region ILayer Member

        private IVesselGeometryProvider GeometryProvider
        {
            get
            {
                return _uIState.ScanVessel.GeometryProvider;
            }
        }

        /// <summary>
        /// Each field is copied, set to null and then disposed, so Paint's null check sees the
        /// disposal. The IsDisposed guard stops a second call from disposing them again.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled == true)
                {
                    var tempfont = _font;
                    _font = null;
                    tempfont?.Dispose();

                    var tempstring = _stringFormat;
                    _stringFormat = null;
                    tempstring?.Dispose();
                }
            }

            base.Dispose(userCalled);
        }

        public bool NeedsPaint
        {
            get
            {
                return _uIState.SelectedMetric != null;
            }
        }

        public bool LayerEnabled
        {
            get
            {
                // The layer is enabled only when a UI state is loaded and a metric is selected.
                return (_uIState != null && _uIState.SelectedMetric != null);
            }
        }

        public void Paint(Graphics g)
        {
            if (_font == null || _stringFormat == null)
            {
                return;
            }

            DrawMetric(g);
        }

        const int FadeTime_ms = 1000;

        private Font _font = new Font("Arial", 40);

        private StringFormat _stringFormat = new StringFormat()
        {
            Alignment = StringAlignment.Center,
            LineAlignment = StringAlignment.Center
        };

        private DeepViewUIState _uIState;

        /// <summary>
        /// Scales the base font so longString fits Room, then caps the result at 18 device pixels.
        /// Example: a ratio of 0.5 on the 40 pt font gives 20; at a vertical scale of 2 that is 40
        /// px, capped to 18, so the font is 18 / 2 = 9. The base font is measured untransformed (the
        /// size in world units is the same): under the zoom Mono's GDI+ asks the font engine for an
        /// oversized font, after which every later drawing of that face fails.
        /// </summary>
        private Font FindFont(Graphics g, String longString, SizeF Room)
        {
            var transform = g.Transform; g.ResetTransform();
            SizeF RealSize = g.MeasureString(longString, _font);
            g.Transform = transform;
            float HeightRatio = Room.Height / RealSize.Height;
            float WidthRatio = Room.Width / RealSize.Width;
            float ScaleRatio = (HeightRatio < WidthRatio) ? HeightRatio : WidthRatio;
            float scaleFontSize = _font.Size * ScaleRatio;
            SizeF fontSize = GraphicsHelper.Scale(g);
            float requestedFontSizeInPixels = Math.Min(scaleFontSize * fontSize.Height, 18);
            Font font = new Font(_font.FontFamily, (requestedFontSizeInPixels / fontSize.Height));
            return font;
        }

        private void DrawMetric(Graphics g)
        {
            var theMetric = _uIState.SelectedMetric.GetMetric();

            var vesselSize = _uIState.ScanVessel.DrawingOrientedImageSize_mm;
        
            // Sized once per paint so eight X characters fit the vessel's oriented image size.
            // That one font is reused for every site.
            using (Font fSizeMatch = FindFont(g, "XXXXXXXX", vesselSize))


            using (SolidBrush b =
                new SolidBrush(
                    Color.FromArgb(
                        Convert.ToInt32(255 * _uIState.MetricOverlayOpacity_percent / 100.0f
                        ), _uIState.MetricOverlayColor)))
            {
                // The brush alpha comes from the opacity percent. At 50 this is 255 * 50 / 100 =
                // 127.5, which Convert.ToInt32 rounds to the even value 128; at 100 it is 255.
                foreach (var swell in _uIState.ScanVessel.ScanPattern().Swells)
                {
                    // Site indices run from 0 to ImagesPerSwell - 1 of the vessel's own pattern.
                    // ShouldPaintSite then filters them against the pattern that applies.
                    for (int i = 0; i < _uIState.ScanVessel.ScanPattern().ImagesPerSwell; i++)
                    {
                        SwellSite site = new SwellSite(i);

                        ImageSite imageSite = new ImageSite(swell, site);

                        if (ShouldPaintSite(imageSite) == false)
                            continue;

                        float metricValue = theMetric.GetValue(swell, site);

                        var displayValue = theMetric.GetDisplayValue(metricValue);

                        SizeF metricDesiredSize = g.MeasureString(displayValue, fSizeMatch);

                        RectangleF rect = _uIState.ScanVessel.ImageSiteToRectangle(imageSite);

                        // Anchors the text to the site's bottom-right corner and keeps it within
                        // the site. With rect X 0 and Width 10, a 4-wide text gives cornerX 6 and
                        // width 4. A 12-wide text gives cornerX 0 and width 10.
                        float cornerX = Math.Max(rect.X, rect.Right - metricDesiredSize.Width);
                        float cornerY = Math.Max(rect.Y, rect.Bottom - metricDesiredSize.Height);

                        float width = Math.Min(rect.Width, metricDesiredSize.Width);
                        float height = Math.Min(rect.Height, metricDesiredSize.Height);

                        RectangleF paintRect = new RectangleF(cornerX, cornerY, width, height);

                        g.DrawString(displayValue, fSizeMatch, b, paintRect, _stringFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the job's pattern at the vessel's scan time when a job exists, and otherwise the
        /// vessel's own pattern. A site passes only if its swell is in that pattern and its
        /// zero-based index is below that pattern's ImagesPerSwell.
        /// </summary>
        private bool ShouldPaintSite(ImageSite site)
        {
            ScanPattern scanPattern;

            if (_uIState.Job != null)
            {
                scanPattern = _uIState.Job.ScanPattern(_uIState.ScanVessel.ScanTime());
            }
            else
            {
                scanPattern = _uIState.ScanVessel.ScanPattern();
            }

            return scanPattern.Swells.Contains(site.Swell) && site.SwellSite.ValueZeroBased < scanPattern.ImagesPerSwell;
        }


        public int DrawOrder
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// This layer never supplies a tooltip, so the result is an empty string for any point.
        /// </summary>
        public string LayerToolTipForPoint(Point location)
        {
            return string.Empty;
        }

        #endregion
    }
}
