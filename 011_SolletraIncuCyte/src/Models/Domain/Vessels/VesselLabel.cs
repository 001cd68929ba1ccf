/*
 * Base class that measures and draws a small text label for a vessel on a GDI+ Graphics.
 * Subclasses supply the vessel through GetVessel, may add lines in OnLabelInteractEnding, and may
 * decide emptiness in GetIsLabelEmpty. One walk over the requested lines, LabelInteract, drives
 * both passes: UpdateSize runs it with a ruler that records the widest line, and Draw runs it with
 * a renderer that paints each line. UpdateSize must run before the first Draw, because Draw skips
 * a label whose height is still zero. The class owns its pens, brushes and font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public abstract class VesselLabel : DisposableBase
    {
        public const string PROCESSING_STRING = "Processing";
        public const string NO_IMAGES_ACQRD_STRING = "No Images Acquired";
        public const string METRICS_UNAVAILABLE_STRING = "Metrics Unavailable";
        private const string NO_LABEL_NAME = "(No Label)";
        private const string NO_LABEL_CELL_TYPE = "(No Cell Type)";
        private const string NO_EXPERIMENT = "No Vessel Properties";
        private const string NO_LABEL_MAIL_TO = "(No Email Address)";
        private const string NO_LABEL_METRIC_TYPE_NAME = "(No Metric)";
        private const string NO_NOTIFICATION = "No Vessel Notification";
        /// <summary>
        /// The font is created with GraphicsUnit.World, so this size is in world units and scales
        /// with the Graphics transform. UpdateSize also treats it as the height of the last line.
        /// </summary>
        private const float FONT_SIZE = 6.0f;
        /// <summary>
        /// Vertical step between the tops of successive lines, in the same world units.
        /// </summary>
        private const float LABEL_SPACING = 7.9800005f;

        private SizeF _Size;
        /// <summary>
        /// ItemText shortens texts longer than this.
        /// </summary>
        const int MaxItemLength = 20;
        /// <summary>
        /// Background fill owned by this label; the Brush property replaces and disposes it.
        /// </summary>
        private Brush _brush;

        /// <summary>
        /// May return null; nothing is then measured or drawn.
        /// </summary>
        protected abstract Vessel GetVessel();

        protected SizeF GetSize()
        {
            return _Size;
        }

        protected Pen Pen { get; private set; }

        protected Brush RedBrush { get; private set; }
        protected Brush FontBrush { get; private set; }
        protected Brush ShadowBrush { get; private set; }
        protected Font Font { get; private set; }

        protected VesselLabel()
        {
            // The background is white at alpha 230 of 255, so it is slightly see-through.
            _brush = new SolidBrush(Color.FromArgb(230, Color.White));
            Pen = new Pen(Color.LightGray);
            RedBrush = new SolidBrush(Color.Red);
            FontBrush = new SolidBrush(Color.Black);
            ShadowBrush = new SolidBrush(Color.FromArgb(150, Color.Gray));
            Font = new Font("Arial", FONT_SIZE, GraphicsUnit.World);
        }

        /// <summary>
        /// GDI objects are released only on an explicit dispose, and a second call returns at once
        /// through the IsDisposed guard.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( IsDisposed )
            {
                return;
            }
            base.Dispose(userCalled);
            if ( userCalled )
            {
                if ( Pen != null )
                {
                    Pen.Dispose();
                }
                if ( Font != null )
                {
                    Font.Dispose();
                }
                if ( _brush != null )
                {
                    _brush.Dispose();
                }
                if ( RedBrush != null )
                {
                    RedBrush.Dispose();
                }
                if ( FontBrush != null )
                {
                    FontBrush.Dispose();
                }
                if ( ShadowBrush != null )
                {
                    ShadowBrush.Dispose();
                }
            }
        }

        public Labels Value { get; set; }

        public SizeF UpdateSize( Graphics g )
        {
            LabelRuler ruler = new LabelRuler();
            // Ruler pass: it measures every line the renderer would draw, including lines added by
            // OnLabelInteractEnding, and keeps the widest.
            LabelInteract( ruler, g );

            // The width never drops below 80 world units.
            _Size.Width = Math.Max( 80, ruler.MaxWidth );

            int numLabels = 0;
            if ( Value.Contains(Labels.Name ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.CellType ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.Passage ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.MetricLabel ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.NotificationMailTo ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.NotificationMetricType ) )
            {
                numLabels++;
            }
            if ( Value.Contains( Labels.NotificationValue ) )
            {
                numLabels++;
            }
            // Lines sit LABEL_SPACING apart and the last one is FONT_SIZE tall. For example, 3
            // lines give 2 × 7.98 + 6 = 21.96, and no lines give 0.
            _Size.Height = numLabels > 0 ? ((numLabels - 1) * LABEL_SPACING) + FONT_SIZE: 0;
            return _Size;
        }

        public Brush Brush
        {
            get
            {
                return _brush;
            }
            set
            {
                // Null and the current brush are ignored. Otherwise the old brush is disposed and
                // the label takes ownership of the new one, which Dispose later releases.
                if ( value == null || value == _brush )
                {
                    return;
                }
                if ( _brush != null )
                {
                    _brush.Dispose();
                }
                _brush = value;
            }
        }

        /// <summary>
        /// Returns the placeholder for null or empty text. Text over 20 characters is cut to its
        /// first 17 plus three dots, so a 25-character label becomes 20 characters.
        /// </summary>
        private string ItemText( string s,
                                 string nullOrEmptyAlt )
        {
            if ( string.IsNullOrEmpty(s) )
            {
                return nullOrEmptyAlt;
            }
            if ( s.Length > MaxItemLength )
            {
                return s.Substring(0, 17) + "...";
            }
            return s;
        }

        private void LabelInteract( IVesselLabelInteraction interaction,
                                    Graphics g )
        {
            SnAssert.NotNull(interaction);
            // Without a vessel or any flags, nothing is measured or drawn.
            if ( GetVessel() == null || Value == Labels.None )
            {
                return;
            }

            // y is the top of the next line and grows by LABEL_SPACING per line.
            float y = 0;
            if ( GetVessel().Documentation() != null )
            {
                VesselDocumentation detail = GetVessel().Documentation();
                if ( Value.Contains( Labels.Name ) )
                {
                    string txt = ItemText(detail.Label, NO_LABEL_NAME );
                    interaction.Do(g, txt, Font, FontBrush, y, _Size );
                    y += LABEL_SPACING;
                }
                if ( Value.Contains( Labels.CellType ) )
                {
                    string txt = ItemText(detail.CellType, NO_LABEL_CELL_TYPE );
                    interaction.Do(g, txt, Font, FontBrush, y, _Size );
                    y += LABEL_SPACING;
                }
                if ( Value.Contains( Labels.Passage ) )
                {
                    interaction.Do(g, "Passage: " + detail.Passage, Font, FontBrush, y, _Size );
                    y += LABEL_SPACING;
                }
            }
            else
            {
                // Without documentation, a single placeholder line is drawn at the top. y still
                // advances for each requested documentation line, so subclass lines start where
                // they otherwise would.
                if ( Value.Contains( Labels.Name ) || Value.Contains( Labels.CellType ) || Value.Contains( Labels.Passage ) )
                {
                    interaction.Do(g, NO_EXPERIMENT, Font, FontBrush, 0, _Size );
                    if ( Value.Contains( Labels.Name ) )
                    {
                        y += LABEL_SPACING;
                    }
                    if ( Value.Contains( Labels.CellType ) )
                    {
                        y += LABEL_SPACING;
                    }
                    if ( Value.Contains( Labels.Passage ) )
                    {
                        y += LABEL_SPACING;
                    }
                }
            }

            // Subclasses append their own lines starting at position y.
            OnLabelInteractEnding( interaction, g, y );
        }

        protected virtual void OnLabelInteractEnding( IVesselLabelInteraction interaction, Graphics g, float drawPosition )
        {
        }

        /// <summary>
        /// Draws the label centred on the current origin of g.
        /// </summary>
        public void Draw( Graphics g )
        {
            if ( IsLabelEmpty() )
            {
                return;
            }
            // Only UpdateSize sets the height, so a label that was never sized is not drawn.
            if ( _Size.Height == 0 )
            {
                return;
            }

            // The size is recomputed first, so the box and the text match the current Value and
            // vessel data.
            UpdateSize(g);
            //Shadow...
            g.FillRectangle( ShadowBrush, 2 + ( _Size.Width / 2 ), -( _Size.Height / 2 ), 2, 2 + _Size.Height );
            // This second shadow strip runs along the bottom edge; the first runs down the right
            // edge, and both are offset by 2 units.
            g.FillRectangle( ShadowBrush, -( _Size.Width / 2 ), 2 + ( _Size.Height / 2 ), 2 + _Size.Width + 2, 2 );

            // ToSize truncates each dimension; for example, a height of 21.96 becomes 21.
            Size sz = _Size.ToSize();

            // The box is the label size plus a 2-unit margin on every side, centred on the origin.
            Rectangle labelBounds = new Rectangle(-2 - (sz.Width / 2), -2 - (sz.Height / 2), 2 + sz.Width + 2, 2 + sz.Height + 2);

            using (Region reg = new Region(labelBounds))
            {
                // Replaces any clip already on g, and ResetClip below clears the clip rather than
                // restoring it, so an earlier clip does not survive Draw.
                g.SetClip(reg, CombineMode.Replace);

                g.FillRectangle(_brush, labelBounds);
                g.DrawRectangle(Pen, labelBounds);

                // The render pass walks the same lines as the ruler pass, so the drawn text
                // matches the measured width.
                LabelRenderer renderer = new LabelRenderer();
                LabelInteract(renderer, g);

                g.ResetClip();
            }
        }

        protected bool IsValidLabel( string s )
        {
            return s != null && s.Length > 0;
        }

        private bool IsLabelEmpty()
        {
            if ( GetVessel() == null )
            {
                return true;
            }
            if ( Value == Labels.None )
            {
                return true;
            }
            // Any of these six flags counts as content without checking the vessel's data;
            // otherwise the subclass decides.
            if ( Value.Contains( Labels.Name ) || Value.Contains( Labels.CellType ) || Value.Contains( Labels.Passage ) || Value.Contains( Labels.NotificationMailTo ) || Value.Contains( Labels.NotificationMetricType ) || Value.Contains( Labels.NotificationValue ) )
            {
                return false;
            }
            return GetIsLabelEmpty();
        }

        protected virtual bool GetIsLabelEmpty()
        {
            return true;
        }

        /// <summary>
        /// Measuring strategy that draws nothing and only records the widest measured string.
        /// </summary>
        private class LabelRuler : IVesselLabelInteraction
        {
            private float _maxWidth = 0;
            public float MaxWidth
            {
                get
                {
                    return _maxWidth;
                }
            }

            public void Do( Graphics g, string label, Font font, Brush brush, float y, SizeF size )
            {
                _maxWidth = Math.Max( _maxWidth, g.MeasureString( label, font ).Width );
            }
        }

        private class LabelRenderer : IVesselLabelInteraction
        {
            public void Do( Graphics g, string label, Font font, Brush brush, float y, SizeF size )
            {
                // Starts each line at the box's left edge, offset from the top by y, because the
                // label is centred on the origin.
                g.DrawString(label, font, brush, -size.Width / 2, y - size.Height / 2);
            }
        }
    }
}
