/*
 * Shows the current relative scan time as large white, outlined text on a dark band at the top
 * centre of the view, fading over time. LoadContext restarts the fader, so each new context makes
 * the text visible again. Each Paint advances the fade and draws only while the view enables the
 * overlay and the fader still needs painting. Disposal releases the font, after which Paint
 * returns at once.
 */
namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Layers
{
    using Solletra;
    using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class DvScanDateTimeLayer : DisposableBase, ILayer, IDisposable
    {
        public bool NeedsPaint
        {
            get
            {
                return LayerEnabled && _fader.NeedsPaint;
            }
        }

        #region ILayer Members

        public bool LayerEnabled
        {
            get
            {
                return _uIState.View.ShowsScanTimeOverlay;
            }
        }

        /// <summary>
        /// The constructor does not start the fader; only LoadContext calls Begin.
        /// </summary>
        public DvScanDateTimeLayer(DeepViewUIState uIState)
        {
            _uIState = uIState;
        }

        public void LoadContext(DeepViewUIState uIState)
        {
            _uIState = uIState;
            _fader.Begin();
        }
        const int FadeTime_ms = 3000;
        private Font _font = new Font("Arial", 80);

        private DeepViewUIState _uIState;

        public void Paint(Graphics g)
        {
            if (_font == null)
            {
                return;
            }

            // The fade is computed before the NeedsPaint check, so that check sees the fader's
            // current state.
            _fader.CalculateFade();
            if (!NeedsPaint)
            {
                return;
            }

            var saveMatrix = g.Transform;

            // The identity transform keeps the text at a fixed pixel size and position whatever
            // the view's transform. The saved matrix is restored at the end.
            g.Transform = new Matrix();


            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;

            g.SmoothingMode = SmoothingMode.AntiAlias;

            string scanTimeString = _uIState.CurrentRelativeTimeString;

            Size measurement = TextRenderer.MeasureText(scanTimeString, _font);

            PointF clipCenter = g.VisibleClipBounds.Center();

            // The band's top edge is at y 0, centred on the visible clip. With a clip centre X of
            // 400 and a measured width of 300, it spans 250 to 550.
            RectangleF textRectangle = new RectangleF(clipCenter.X - (measurement.Width / 2), 0, measurement.Width,
                                                      measurement.Height);

            // A Fade of 0 gives text alpha 255 and outline alpha 125. A Fade of 0.4 gives 153 and
            // 75.
            Color textColor = Color.FromArgb(255 - (int)(255 * _fader.Fade), Color.White);
            Color outlineColor = Color.FromArgb(125 - (int)(125 * _fader.Fade), Color.Black);
            using (GraphicsPath textPath = new GraphicsPath())
            {
                using (SolidBrush b = new SolidBrush(outlineColor))
                {
                    // The outline colour also fills the band behind the text, so the band and the
                    // outline fade together.
                    g.FillRectangle(b, textRectangle);
                }
                textPath.AddString(
                    scanTimeString,
                    _font.FontFamily,
                    (int)_font.Style,
                    _font.Size, textRectangle, stringFormat);

                using (SolidBrush b = new SolidBrush(textColor))
                {
                    g.FillPath(b, textPath);
                }

                using (Pen p = new Pen(outlineColor))
                {
                    g.DrawPath(p, textPath);
                }
            }
            g.Transform = saveMatrix;
        }

        public string LayerToolTipForPoint(Point location)
        {
            return String.Empty;
        }

        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed == false)
            {
                if (userCalled == true)
                {
                    var tempFont = _font;
                    _font = null;
                    tempFont?.Dispose();
                }
            }

            base.Dispose(userCalled);
        }

        private DvGraphicFader _fader = new DvGraphicFader(FadeTime_ms);

        public int DrawOrder
        {
            get
            {
                return 10;
            }
        }
        #endregion
    }
}
