// Stand-in for Android (Mono.Android): Android.Graphics Color and Typeface.
using System;
using System.Globalization;

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public int ToArgb()
        {
            return _argb;
        }

        /// <summary>
        /// Reads "#RRGGBB" (opaque) or "#AARRGGBB".
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            // Unlike Android, color names such as "red" are not accepted: uint.Parse throws
            // FormatException on them before the length check.
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (hex.Length == 6)
            {
                value |= 0xFF000000;
            }
            else if (hex.Length != 8)
            {
                throw new ArgumentException("Unknown color: " + colorString);
            }
            return new Color(unchecked((int)value));
        }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
    }

    public class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface(TypefaceStyle.Normal);

        public static readonly Typeface DefaultBold = new Typeface(TypefaceStyle.Bold);

        private Typeface(TypefaceStyle style)
        {
            Style = style;
        }

        public TypefaceStyle Style { get; }
    }
}
