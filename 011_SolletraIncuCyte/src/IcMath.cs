/*
 * Float helpers for metric arithmetic: division that yields NaN for a zero denominator,
 * micrometre-to-millimetre scaling, and equality checks that delegate to SnMath with a fixed 1e-06
 * tolerance.
 */
namespace Solletra.IncuCyte {
    public static class IcMath {
        public static float MetricDivideByZeroBehavior(float num, float denom) {
            // Only an exact zero, including -0f, gives NaN; a tiny nonzero denominator still
            // divides.
            return denom==0f ? float.NaN : num/denom;
        }

        public static float UmToMm(this float val) {
            return 0.001f*val;
        }

        /// <summary>
        /// Area scales by the square of 0.001, so 2,000,000 µm² becomes 2 mm².
        /// </summary>
        public static float UmSqToMmSq(this float val) {
            return 0.000001f*val;
        }

        public static bool FloatEquals(float f1, float f2){
            return SnMath.FloatEquals(f1, f2, 1e-06f);
        }

        public static bool IsFloat0(float val){
            return FloatEquals(val, 0.0f);
        }

        public static bool FloatEquals(float? f1, float? f2) {
            // Two nulls count as equal and one null never equals a value; only two present values
            // reach the tolerance check.
            if(!f1.HasValue && !f2.HasValue) return true;
            if(f1.HasValue && !f2.HasValue) return false;
            if(!f1.HasValue && f2.HasValue) return false;
            return SnMath.FloatEquals(f1.Value, f2.Value, 1e-06f);
        }

        public static bool DoubleEquals(double d1, double d2) {
            return SnMath.DoubleEquals(d1, d2, 1e-06f);
        }
    }
}
