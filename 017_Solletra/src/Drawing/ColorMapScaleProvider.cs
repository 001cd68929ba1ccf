using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// The colours of each colour map, for the colour-map legends drawn over images and movies.
    /// A map is a list of colour stops over 0..1 with linear steps between them; None (gray)
    /// runs from black to white.
    /// </summary>
    public static class ColorMapScaleProvider
    {
        private static readonly Dictionary<ColorMapCode, Stop[]> Maps = new Dictionary<ColorMapCode, Stop[]>
        {
            { ColorMapCode.None, S(0, 0, 0, 0, 1, 255, 255, 255) },
            { ColorMapCode.Hot, S(0, 0, 0, 0, .375, 255, 0, 0, .75, 255, 255, 0, 1, 255, 255, 255) },
            { ColorMapCode.Jet, S(0, 0, 0, 128, .125, 0, 0, 255, .375, 0, 255, 255, .625, 255, 255, 0, .875, 255, 0, 0, 1, 128, 0, 0) },
            { ColorMapCode.Fire, S(0, 0, 0, 0, .25, 130, 0, 150, .5, 230, 30, 30, .75, 255, 170, 0, 1, 255, 255, 255) },
            { ColorMapCode.RainbowRGB, S(0, 0, 0, 255, .25, 0, 255, 255, .5, 0, 255, 0, .75, 255, 255, 0, 1, 255, 0, 0) },
            { ColorMapCode.GreenBlueFire, S(0, 0, 0, 0, .25, 0, 0, 160, .5, 0, 160, 160, .75, 120, 255, 60, 1, 255, 255, 255) },
            { ColorMapCode.BlueOrange, S(0, 0, 40, 160, .5, 230, 230, 230, 1, 255, 130, 0) },
            { ColorMapCode.BlueYellow, S(0, 0, 0, 255, .5, 128, 128, 128, 1, 255, 255, 0) },
            { ColorMapCode.YellowBoost, S(0, 0, 0, 0, .6, 200, 200, 60, 1, 255, 255, 0) },
            { ColorMapCode.Autumn, S(0, 255, 0, 0, 1, 255, 255, 0) },
            { ColorMapCode.Bone, S(0, 0, 0, 0, .375, 81, 81, 113, .75, 166, 198, 198, 1, 255, 255, 255) },
            { ColorMapCode.Cold, S(0, 0, 0, 0, .375, 0, 0, 255, .75, 0, 255, 255, 1, 255, 255, 255) },
            { ColorMapCode.Copper, S(0, 0, 0, 0, .8, 255, 159, 101, 1, 255, 199, 127) },
            { ColorMapCode.Spring, S(0, 255, 0, 255, 1, 255, 255, 0) },
            { ColorMapCode.Summer, S(0, 0, 128, 102, 1, 255, 255, 102) },
            { ColorMapCode.Winter, S(0, 0, 0, 255, 1, 0, 255, 128) },
            { ColorMapCode.Magma, S(0, 0, 0, 4, .125, 28, 16, 68, .25, 79, 18, 123, .375, 129, 37, 129, .5, 181, 54, 122, .625, 229, 80, 100, .75, 251, 135, 97, .875, 254, 194, 135, 1, 252, 253, 191) },
            { ColorMapCode.ColorManifest2_8, S(0, 0, 0, 128, .25, 0, 128, 255, .5, 0, 200, 0, .75, 255, 220, 0, 1, 220, 0, 0) },
            { ColorMapCode.TransduceCellEfficiency, S(0, 0, 0, 0, .5, 0, 170, 0, 1, 255, 255, 0) },
            { ColorMapCode.Int, S(0, 0, 0, 0, .2, 0, 0, 255, .4, 0, 255, 255, .6, 0, 255, 0, .8, 255, 255, 0, 1, 255, 0, 0) },
        };

        /// <summary>
        /// The map's colours in <paramref name="size"/> even steps, highest value first (the top
        /// row of a legend), lowest value last.
        /// </summary>
        public static List<Color> GetColormapScale(ColorMapCode map, int size)
        {
            if (!Maps.TryGetValue(map, out var stops))
                throw new UnexpectedCaseException(map);
            var colors = new List<Color>(Math.Max(size, 0));
            for (int i = 0; i < size; i++)
            {
                double f = size == 1 ? 1 : 1 - (double)i / (size - 1);
                int k = 1;
                while (k < stops.Length - 1 && stops[k].At < f) k++;
                Stop a = stops[k - 1], b = stops[k];
                double t = b.At > a.At ? Math.Min(Math.Max((f - a.At) / (b.At - a.At), 0), 1) : 0;
                colors.Add(Color.FromArgb(Mix(a.C.R, b.C.R, t), Mix(a.C.G, b.C.G, t), Mix(a.C.B, b.C.B, t)));
            }
            return colors;
        }

        private static int Mix(int a, int b, double t) => (int)Math.Round(a + (b - a) * t);

        private struct Stop
        {
            public double At;
            public Color C;
        }

        /// <summary>Stops as (position, red, green, blue) quadruples.</summary>
        private static Stop[] S(params double[] v)
        {
            var stops = new Stop[v.Length / 4];
            for (int i = 0; i < stops.Length; i++)
                stops[i] = new Stop { At = v[4 * i], C = Color.FromArgb((int)v[4 * i + 1], (int)v[4 * i + 2], (int)v[4 * i + 3]) };
            return stops;
        }
    }
}
