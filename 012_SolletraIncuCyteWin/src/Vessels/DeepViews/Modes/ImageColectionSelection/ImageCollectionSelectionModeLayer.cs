/*
 * Shows a 40-pixel instruction banner across the top of the visible drawing area while
 * image-collection selection is active. LoadContext must run before painting, because it stores
 * the UI state and builds the banner message. The message names a "chip" or an "image" depending
 * on whether the vessel previews chips. The font and string format are owned by this layer and
 * released on dispose.
 */
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection
{
    public class ImageCollectionSelectionModeLayer : DisposableBase, ILayer
    {
        public ImageCollectionSelectionModeLayer()
        {
            // The layer starts enabled, and callers can toggle it through the LayerEnabled setter.
            LayerEnabled = true;
        }
        public int DrawOrder => 7;
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed && userCalled)
            {
                _font.DisposeAndClear();
                _format.DisposeAndClear();
            }
            base.Dispose(userCalled);
        }
        private DeepViewUIState _uiState;
        private const string _baseText = "Click right mouse button to select {0}.";
        private string _message;

        public bool LayerEnabled { get; set; }
        /// <summary>
        /// NeedsPaint is constant, so LayerEnabled alone decides whether anything is drawn.
        /// </summary>
        public bool NeedsPaint => true;

        private Font _font = new("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel);
        private StringFormat _format = new() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public void LoadContext(DeepViewUIState uIState)
        {
            _uiState = uIState;
            // When the vessel previews chips, the message becomes "Click right mouse button to
            // select chip." Otherwise it ends in "image."
            _message = _baseText.FormatSafe(_uiState.ScanVessel.PreviewsChips ? "chip" : "image");
        }
        public void Paint(Graphics g)
        {
            if (_format == null || _font == null)
            {
                return;
            }

            if (!LayerEnabled || !NeedsPaint)
            {
                return;
            }

            Matrix original = g.Transform;
            try
            {
                // An identity transform makes the clip bounds and the banner rectangle
                // device-pixel values, so the banner keeps its size regardless of zoom.
                g.Transform = new Matrix();
                var rect = new RectangleF(0, g.VisibleClipBounds.Top, g.VisibleClipBounds.Width, 40);
                using var brush = new SolidBrush(Color.FromArgb(200, Color.LightGoldenrodYellow));

                g.FillRectangle(brush, rect);
                g.DrawString(_message, _font, Brushes.Black, rect, _format);
            }
            finally
            {
                // The saved transform is a copy, so it is disposed after being assigned back.
                g.Transform = original;
                original.Dispose();
            }
        }

        public string LayerToolTipForPoint(Point location) => string.Empty;
    }
}
