/*
 * Two overlay layers for selecting image collections. The selection layer asks the mode for its
 * image sites and lets each site paint its own highlight with a half-transparent active-color
 * brush. The message layer shows a banner across the top of the view that fades after each new
 * message. Setting CollectionEditMessage restarts the fader, and NeedsPaint stays true only while
 * the layer is enabled and the fade is still running.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Layers;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection
{
    public class ImageCollectionSelectionLayer : DisposableBase, ILayer
    {

        #region ctor &ctx

        protected ImageCollectionSelectionMode _mode;
        protected DeepViewUIState _uiState;

        public ImageCollectionSelectionLayer(ImageCollectionSelectionMode mode, DeepViewUIState state)
        {
            _mode = mode;
            _uiState = state;
        }

        public void LoadContext(DeepViewUIState uIState)
        {
            _uiState = uIState;
        }

        #endregion

        public int DrawOrder => (int)(LayerOrder.ImageCollectionSelection);

        public bool LayerEnabled { get; set; }

        public bool NeedsPaint => true;






        public virtual void Paint(Graphics g)
        {
            if (!LayerEnabled)
                return;

            // Alpha 0x7D is 125 of 255, so the underlying image shows through the highlight.
            using (var brush = new SolidBrush(Color.FromArgb(0x7D, SolletraWinConstants.ActiveColor)))    // This has to be brushed since it is and addition to the area which has a known color
            {
                var sites = _uiState.ScanVessel.GetImageSitesForCurrentGeometry().ToList();
                var imageCollection = _mode.GetImageSites(_uiState.ScanVessel);
                foreach (var site in imageCollection)
                {
                    // The mode's UseChipping flag is passed through so each site decides how to
                    // draw its selection.
                    site.DrawSelection(brush, g, _uiState.ScanVessel, _mode.UseChipping);
                }
            }

        }

        public string LayerToolTipForPoint(Point location)
        {
            return string.Empty;
        }
    }







    public class ImageCollectionSelectionMessageLayer : DisposableBase, ILayer
    {
        private DeepViewUIState _uIState;
        private const int FadeTime_ms = 1500;

        #region Members

        private Font _font = new Font("Arial", 20, FontStyle.Regular, GraphicsUnit.Pixel);
        private string  _selectionMessage = string.Empty;
        private StringFormat _format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        /// <summary>
        /// This fader is restarted on every message change and advanced on each Paint.
        /// </summary>
        private DvGraphicFader _fader = new DvGraphicFader(FadeTime_ms);

        #endregion

        #region ctor, ctx

        public ImageCollectionSelectionMessageLayer(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }

        public void LoadContext(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }

        #endregion

        #region ILayer

        /// <summary>
        /// Both conditions are required, so a disabled layer never asks for repaints even while a
        /// fade is running.
        /// </summary>
        public bool NeedsPaint => LayerEnabled && _fader.NeedsPaint;

        public bool LayerEnabled { get; set; }

        #endregion

        #region Cleanup

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    // Each field is cleared before disposal, so Paint's null check makes a
                    // disposed layer draw nothing.
                    var fontLocal = _font;
                    _font = null;
                    fontLocal?.Dispose();

                    var formatLocal = _format;
                    _format = null;
                    formatLocal?.Dispose();
                }
            }
            base.Dispose(userCalled);
        }

        #endregion

        #region Painting

        public string CollectionEditMessage
        {
            get { return _selectionMessage; }
            // Assigning the message, even with the same text, restarts the fade so the banner
            // reappears at full strength.
            set { _selectionMessage = value; _fader.Begin(); }
        }

        public void Paint(Graphics g)
        {
            if (_font == null || _format == null)
                return;

            // The fade is advanced before NeedsPaint is read, so the last call after the fade ends
            // returns without drawing.
            _fader.CalculateFade();
            if (!NeedsPaint)
                return;

            using (var mat = g.Transform)
            {
                try
                {
                    // The transform is reset to identity so the banner is laid out in device
                    // pixels, whatever the view's zoom. The original matrix is put back in the
                    // finally block.
                    g.Transform = new Matrix();
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    string msg = CollectionEditMessage;
                    // The band is 40 pixels tall and spans the full visible width at the top of
                    // the view.
                    var grThirdBoundsRect = new RectangleF(0, 0, g.VisibleClipBounds.Width, 40);

                    // Fade in and out
                    using (var brush = new SolidBrush(Color.FromArgb(255 - (int)(255 * _fader.Fade), Color.LightGoldenrodYellow)))
                        g.FillRectangle(brush, grThirdBoundsRect);

                    // The text is drawn in opaque black and centered in the band by _format,
                    // independent of the background fade.
                    g.DrawString(msg, _font, Brushes.Black, grThirdBoundsRect, _format);
                }
                finally
                {
                    g.Transform = mat;
                }
            }
        }

        #endregion

        public int DrawOrder => (int)(LayerOrder.ImageCollectionSelectionMessage);

        public string LayerToolTipForPoint(Point location)
        {
            return string.Empty;
        }
    }
}
