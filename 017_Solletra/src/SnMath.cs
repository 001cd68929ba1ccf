using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Solletra.Drawing;

namespace Solletra
{
    public static class SnMath
    {
        public static T Bound<T>(T value, T min, T max) where T : IComparable<T>
        {
            return value.CompareTo(min) < 0 ? min : value.CompareTo(max) > 0 ? max : value;
        }

        public static T BoundLower<T>(T value, T min) where T : IComparable<T>
        {
            return value.CompareTo(min) < 0 ? min : value;
        }

        public static bool DoubleEquals(double a, double b, double delta)
        {
            return Math.Abs(a - b) <= delta;
        }

        public static bool FloatEquals(float a, float b, float delta)
        {
            return Math.Abs(a - b) <= delta;
        }

        /// <summary>
        /// current as a whole percentage of total, 0 when total is 0.
        /// </summary>
        public static int PercentInt32(int current, int total)
        {
            return total == 0 ? 0 : (int)(100L * current / total);
        }

        /// <summary>
        /// The smallest multiple of <paramref name="multiple"/> that holds value (e.g. whole disk
        /// pages).
        /// </summary>
        public static long ToBestMultipleL(long value, long multiple)
        {
            return (value + multiple - 1) / multiple * multiple;
        }

        public static bool IsNumeric(Type type)
        {
            switch (Type.GetTypeCode(Nullable.GetUnderlyingType(type) ?? type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Values from 10000 up, or non-zero values under 0.001, read better as 1.2E+004.
        /// </summary>
        public static bool ShouldDisplayScientificNotation(float value)
        {
            float magnitude = Math.Abs(value);
            return magnitude >= 10000f || (magnitude > 0f && magnitude < 0.001f);
        }

        /// <summary>
        /// The value rounded to the given number of significant digits, e.g. 1234.5 with 3 gives
        /// "1230" and 0.012345 gives "0.0123"; scientific notation where
        /// <see cref="ShouldDisplayScientificNotation"/> says so.
        /// </summary>
        public static string DisplayWithSignificantDigits(double value, int digits)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                return value.ToString(CultureInfo.CurrentCulture);
            }
            if (ShouldDisplayScientificNotation((float)value))
            {
                return value.ToString("E" + (digits - 1), CultureInfo.CurrentCulture);
            }
            int magnitude = (int)Math.Floor(Math.Log10(Math.Abs(value))) + 1;
            int decimals = Math.Max(digits - magnitude, 0);
            double scale = Math.Pow(10, digits - magnitude);
            double rounded = Math.Round(value * scale) / scale;
            return rounded.ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The corners of the rectangle grown by margin on each side, clockwise from the top left.
        /// </summary>
        public static IEnumerable<PointF> ToPoints(RectangleF rectangle, float margin)
        {
            RectangleF r = RectangleF.Inflate(rectangle, margin, margin);
            return new[] { new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom) };
        }

        /// <summary>
        /// Where the line through p1 and p2 crosses the circle: Min the crossing nearer p1, Max the
        /// one nearer p2. A line that misses the circle gives p1 and p2.
        /// </summary>
        public static PointFMaxMinPair FindIntersectionsOfCircleAndLine(PointF center, float radius, PointF p1, PointF p2)
        {
            double dx = p2.X - p1.X;
            double dy = p2.Y - p1.Y;
            double fx = p1.X - center.X;
            double fy = p1.Y - center.Y;
            double a = dx * dx + dy * dy;
            double b = 2 * (fx * dx + fy * dy);
            double c = fx * fx + fy * fy - (double)radius * radius;
            double discriminant = b * b - 4 * a * c;
            if (a == 0 || discriminant < 0)
            {
                return new PointFMaxMinPair { Min = p1, Max = p2 };
            }
            double root = Math.Sqrt(discriminant);
            double t1 = (-b - root) / (2 * a);
            double t2 = (-b + root) / (2 * a);
            return new PointFMaxMinPair
            {
                Min = new PointF((float)(p1.X + t1 * dx), (float)(p1.Y + t1 * dy)),
                Max = new PointF((float)(p1.X + t2 * dx), (float)(p1.Y + t2 * dy))
            };
        }
    }
}
