using System;
using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// Converts a wavelength in nanometers to its RGB equivalent as a Color structure.
    /// Wavelengths from 350nm (violet) to 780nm (red) map to visible colors, with lower
    /// intensity at the edges of that range. int.MinValue gives White, and everything
    /// else outside the range gives Black.
    /// </summary>
    public static class ColorWavelengthConverter
    {
        #region From Wavelength to Color
        public static Color WavelengthToColor(int nm)
        {
            double red;
            double blue;
            double green;

            // int.MinValue is a special input that gives White; no other value does.
            if (nm == int.MinValue) return Color.White;
            else if ((nm >= 350) && (nm <= 439))
            {
                // Red falls linearly from 1 at 350 nm to 1/90 at 439 nm, for example 395 nm gives
                // 0.5.
                red = -(nm - 440d) / (440 - 350);
                green = 0;
                blue = 1;
            }
            else if ((nm >= 440) && (nm <= 489))
            {
                red = 0;
                green = (nm - 440d) / (490 - 440);
                blue = 1;
            }
            else if ((nm >= 490) && (nm <= 509))
            {
                red = 0;
                green = 1;
                // Blue falls from 1 at 490 nm to 0.05 at 509 nm.
                blue = -(nm - 510d) / (510 - 490);
            }
            else if ((nm >= 510) && (nm <= 579))
            {
                red = (nm - 510d) / (580 - 510);
                green = 1;
                blue = 0;
            }
            else if ((nm >= 580) && (nm <= 644))
            {
                red = 1;
                // Green falls from 1 at 580 nm to 1/65 at 644 nm.
                green = -(nm - 645d) / (645 - 580);
                blue = 0;
            }
            else if ((nm >= 645) && (nm <= 780))
            {
                red = 1;
                green = 0;
                blue = 0;
            }
            else
            {
                red = 0;
                green = 0;
                blue = 0;
            }
            // intensity is lower at the edges of the visible spectrum.
            double factor;
            if ((nm >= 350) && (nm <= 419))
            {
                // Brightness rises from 0.3 at 350 nm to 0.99 at 419 nm; for example 385 nm gives
                // 0.65.
                factor = 0.3 + 0.7*(nm - 350)/(420 - 350);
            }
            else if ((nm >= 420) && (nm <= 700))
            {
                factor = 1.0;
            }
            else if ((nm >= 701) && (nm <= 780))
            {
                // Brightness falls from 0.99 at 701 nm to 0.3 at 780 nm.
                factor = 0.3 + 0.7*(780 - nm)/(780 - 700);
            }
            else factor = 0;

            int intensityMax = 255;
            // With a gamma of 1.0 the Pow call leaves the product as is, so the channel is
            // round(255 * color * factor).
            double Gamma = 1.0;
            int i1 = factorAdjust(red, factor, intensityMax, Gamma);
            int i2 = factorAdjust(green, factor, intensityMax, Gamma);
            int i3 = factorAdjust(blue, factor, intensityMax, Gamma);

            return Color.FromArgb(i1, i2, i3);
        }

        //Makes sure RGB value doesn't fall below zero, and calculates it.
        private static int factorAdjust(double Color, double Factor, int IntensityMax, double Gamma)
        {
            // Zero channels skip Pow and rounding and give exactly 0.
            if (Color == 0)
                return 0;
            else
                return (int) Math.Round(IntensityMax*Math.Pow(Color*Factor, Gamma));
        }
        #endregion
    }
}
