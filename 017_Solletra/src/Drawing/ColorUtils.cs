using System;
using System.Drawing;
using System.Linq;

namespace Solletra.Drawing
{
    /// <summary>
    /// Various useful color-related methods.
    /// </summary>
    public static class ColorUtils
    {
        /// <summary>
        /// Pick a brand new color -- collisions might happen tho.
        /// </summary>
        public static Color NextColor(this Random r)
        {
            var bytes = new byte[3];
            // Alpha is always 255, and any of the 16.7 million colors may repeat.
            r.NextBytes(bytes);
            return Color.FromArgb(bytes[0], bytes[1], bytes[2]);
        }

        /// <summary>
        /// A color chosen on a hue curve defined for use with the Excel table report.
        /// For the curve to work well, the totalSteps should be at least 5 (minimum of 2 are
        /// necessary).
        /// </summary>
        /// <param name="hue">Initial hue -- degree between 0-360</param>
        /// <param name="gradientStep">Current step in the gradient, from 0 to totalSteps - 1</param>
        /// <param name="totalSteps">Total gradient steps to consider, a number bigger than step</param>
        /// <returns>Appropriate color</returns>
        public static Color ColorFromExcelCurve(double hue, int gradientStep, int totalSteps)
        {
            if (hue < 0 || hue > 360)
            {
                return Color.Black;
            }
            // A step outside [0, totalSteps) or fewer than 2 steps falls back to a fixed
            // saturation and value, not an error.
            if (gradientStep < 0 || gradientStep >= totalSteps || totalSteps < 2)
            {
                // Use the default saturation / value
                return ColorFromHSV(hue, 0.725, 0.915);
            }

            // p runs from 0 at the first step to 1 at the last.
            double p = (float) gradientStep / (totalSteps - 1.0f);
            double m = 0.60;
            // Below 5 steps the curve gets flatter: m is 0.2 for 2 steps and 0.4 for 4.
            if (totalSteps < 5) m = totalSteps * 0.10;
            // Saturation goes from 0.8 - m at p = 0 to 0.8 at p = 1, and value goes from 0.99 to
            // 0.99 - m; with m = 0.6 that is 0.2 to 0.8 and 0.99 to 0.39.
            double sat = 0.8 + m*Math.Pow(p - 1, 3);
            double val = 0.99 - m*Math.Pow(p, 3);
            return ColorFromHSV(hue, sat, val);
        }

        /// <summary>
        /// Choose a grayscale value for a band.
        /// </summary>
        public static Color ColorFromGrayscale(int gradientStep, int totalSteps)
        {
            if (gradientStep < 0 || gradientStep >= totalSteps || totalSteps < 2)
            {
                return Color.FromArgb(128, 128, 128);
            }

            // Step 0 gives 255, and the last step never reaches 0; for example 4 steps give 255,
            // 191, 127, 63.
            int value = (int) (255*(1.0 - 1.0*gradientStep/totalSteps));
            return Color.FromArgb(value, value, value);
        }

        /// <summary>
        /// Given a color, return either white or black, whichever is the
        /// better looking foreground.
        /// </summary>
        public static Color ForegroundTextColor(Color background)
        {
            double lum = ColorToLuminance(background);
            // Above a luminance of 0.55 black text is used; pure green (0.7152) gets black and
            // pure blue (0.0722) gets white.
            return lum > 0.55 ? Color.Black : Color.White;
        }

        /// <summary>
        /// Convert a color to luminance:
        /// http://en.wikipedia.org/wiki/Luminance#Relative_luminance
        /// </summary>
        public static double ColorToLuminance(Color color)
        {
            // These are the Rec. 709 weights applied straight to the gamma-encoded bytes, with no
            // linearization.
            var r = 0.2126*color.R/255.0;
            var g = 0.7152*color.G/255.0;
            var b = 0.0722*color.B/255.0;
            return r + g + b;
        }

        /// <summary>
        /// Convert color to hue, saturation, value tuple.
        /// Hue is 0-360, saturation is 0-1, value is 0-1.
        /// </summary>
        public static void ColorToHSV(Color color, out double hue, out double saturation, out double value)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B));
            int min = Math.Min(color.R, Math.Min(color.G, color.B));

            // GetHue gives degrees in [0, 360) and returns 0 for grays.
            hue = color.GetHue();
            saturation = (max == 0) ? 0d : 1d - (1.0*min/max);
            value = max/255.0;
        }

        /// <summary>
        /// Convert hue, saturation, and value into a color.
        /// Hue, saturation, and value are expected to be in the range
        /// 0-360, 0-1, 0-1.
        /// </summary>
        public static Color ColorFromHSV(double hue, double saturation, double value)
        {
            // The modulo folds hue 360 back to sector 0, which is the same as hue 0.
            int hi = Convert.ToInt32(Math.Floor(hue/60))%6;
            double f = hue/60 - Math.Floor(hue/60);

            // Convert.ToInt32 rounds half to even, so channels may be off by one compared with
            // truncation.
            value = value*255;
            var v = Convert.ToInt32(value);
            var p = Convert.ToInt32(value*(1 - saturation));
            var q = Convert.ToInt32(value*(1 - (f*saturation)));
            var t = Convert.ToInt32(value*(1 - ((1 - f)*saturation)));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);
        }
    }
}
