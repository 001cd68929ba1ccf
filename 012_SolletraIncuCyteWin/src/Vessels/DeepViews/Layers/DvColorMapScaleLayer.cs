/*
 * Draws a vertical colour-map legend near the bottom-right corner of the deep viewer whenever the
 * shared UI state turns the colour-map scale on. The UI state comes from the constructor or a
 * later LoadContext call, and it supplies the viewer bounds, the colour list and the colormap
 * config. Paint fills a dark translucent strip and draws one horizontal line per cached colour
 * inside it. It then adds two label boxes above and below the strip, holding either "Max"/"Min" or
 * the configured range limits. LayerToolTipForPoint hit-tests the same three rectangles, so the
 * tooltip area matches what is drawn.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    public class DvColorMapScaleLayer : DisposableBase, ILayer
    {
        public DvColorMapScaleLayer(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }

        public void LoadContext(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    // Only the font is an owned disposable resource, so it is released only on an
                    // explicit dispose.
                    _font.DisposeAndClear();
                }
            }
            base.Dispose(userCalled);
        }

        public bool NeedsPaint => LayerEnabled;
        public bool LayerEnabled => _uIState is not null && _uIState.ShowColorMapScale;

        private DeepViewUIState _uIState;

        private const float FONTHEIGHT = 10f;
        private const string MinimumUnit = "0";
        private const int LegendTickHeight = 10;
        private const double LegendDisplayWidthFraction = 0.2;
        private static readonly Color LegendColor = Color.PaleGoldenrod;
        private List<Color> _colors;
        
        private Font _font = new("Arial", FONTHEIGHT);

        public void Paint(Graphics g)
        {
            // Painting stops before any drawing when no font is available.
            if (_font == null)
            {
                return;
            }

            var engineConfig = _uIState?.ConfigManager.GetConfigForColormap();
            if (engineConfig is not null)
            {
                // The colour list is requested once, with the argument 199, and then cached, so a
                // later LoadContext with a different state keeps the first list.
                if (_colors == null)
                {
                    _colors = _uIState.ColorMapScale(ColorMapCode.Int, 199);
                }
                // This runs before the NeedsPaint check, so it happens even when the legend is
                // hidden.
                g.Scale();

                if (!NeedsPaint)
                {
                    return;
                }

                // The legend positions are in device pixels, so the world transform is cleared for
                // drawing and restored in the finally block.
                Matrix original = g.Transform;
                try
                {
                    g.ResetTransform();
                    var baseRect = BaseBounds;
                    var topRect = TopRectBounds;
                    var botRect = BottomRectBounds;
                    // Alpha 175 keeps the backing semi-transparent so the image shows through
                    // behind the legend.
                    using var brush = new SolidBrush(Color.FromArgb(175, 7, 40, 64));
                    g.FillRectangle(brush, baseRect);

                    // Each colour becomes a one-pixel row starting one pixel below the strip's
                    // top. With 199 colours, the rows cover Y+1 through Y+199 inside the 200-pixel
                    // strip.
                    var y = 0;
                    foreach (var color in _colors)
                    {
                        using var p = new Pen(color);
                        g.DrawLine(p, baseRect.X, baseRect.Y + 1 + y, baseRect.Right - 1, baseRect.Y + 1 + y);
                        y++;
                    }
                    g.FillRectangle(brush, topRect);
                    g.FillRectangle(brush, botRect);

                    using var format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;

                    // Auto-scaled colouring has no fixed range to show, so generic labels are
                    // used. Otherwise the limits are printed with two decimals, so 1.5 reads
                    // "1.50".
                    if (engineConfig.IsAutoScaledBySwell)
                    {
                        g.DrawString("Max", _font, Brushes.White, topRect, format);
                        g.DrawString("Min", _font, Brushes.White, botRect, format);
                    }
                    else
                    {
                        g.DrawString(engineConfig.ColorConfig.Range.Max.ToString("F2"), _font, Brushes.White, topRect, format);
                        g.DrawString(engineConfig.ColorConfig.Range.Min.ToString("F2"), _font, Brushes.White, botRect, format);
                    }
                }
                finally
                {
                    g.Transform = original;
                }
            }
        }
        /// <summary>
        /// The strip sits 50 px left of the viewer's right edge and 270 px above its bottom. For
        /// bounds with Right=1000 and Bottom=800, the strip is (950,530,25,200).
        /// </summary>
        private Rectangle BaseBounds => new(_uIState.DeepViewerBounds.Right - 50,
                                            _uIState.DeepViewerBounds.Bottom - 270, 25, 200);
        /// <summary>
        /// The label boxes extend 21 px past each side of the strip, giving a width of 67. With the
        /// example above, the top box is (929,510,67,20) and the bottom box is (929,730,67,20).
        /// </summary>
        private Rectangle TopRectBounds => new(BaseBounds.Left - 21, BaseBounds.Top - 20, 
                                               BaseBounds.Width + 42, 20);
        private Rectangle BottomRectBounds => new(BaseBounds.Left - 21, BaseBounds.Bottom, 
                                                  BaseBounds.Width + 42, 20);

        public int DrawOrder => 11;

        /// <summary>
        /// An empty string means this layer has no tooltip at that point, either because the legend
        /// is hidden or the point lies outside all three rectangles.
        /// </summary>
        public string LayerToolTipForPoint(Point location)
        {
            if (this.LayerEnabled)
            {
                if (BaseBounds.Contains(location) || TopRectBounds.Contains(location) || BottomRectBounds.Contains(location))
                {
                    return "Red is the maximum ATP ratio signal measured within the vessel view or well at each timepoint, while blue is the minimum ATP ratio signal.";
                }
            }
            return string.Empty;
        }
    }
}
