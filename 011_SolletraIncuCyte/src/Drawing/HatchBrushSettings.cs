/*
 * Holds colour and style choices for hatch and linear-gradient brushes and builds a new GDI+ brush
 * from them on request.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.IncuCyte.Drawing
{
    public class HatchBrushSettings
    {
        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public HatchStyle Hatch { get; set; }

        /// <summary>
        /// Each call creates a new HatchBrush, which the caller owns and should dispose.
        /// </summary>
        public HatchBrush GetBrush()
        {
            return new HatchBrush(this.Hatch, this.ForeColor, this.BackColor);
        }

        public override string ToString()
        {
            return "{0}, {1}, {2}".FormatSafe(Hatch, ForeColor, BackColor);
        }
    }

    public class GradientBrushSettings
    {
        public Color ColorOne { get; set; }

        public Color ColorTwo { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        /// <summary>
        /// Both overloads create a new brush spanning the given rectangle from ColorOne to ColorTwo
        /// in GradientMode. The caller owns and disposes it.
        /// </summary>
        public LinearGradientBrush GetBrush(Rectangle rectangle)
        {
            return new LinearGradientBrush(rectangle, this.ColorOne, this.ColorTwo, this.GradientMode);
        }

        public LinearGradientBrush GetBrush(RectangleF rectangle)
        {
            return new LinearGradientBrush(rectangle, this.ColorOne, this.ColorTwo, this.GradientMode);
        }

        public override string ToString()
        {
            return "{0}, {1}, {2}".FormatSafe(ColorOne, ColorTwo, GradientMode);
        }
    }
}
