namespace Solletra.Drawing
{
    /// <summary>Linear blending between two values.</summary>
    public static class Lerp
    {
        /// <summary>The weighted mean: weight 1 gives a, weight 0 gives b.</summary>
        public static double BlendValue(double a, double b, double weightOfA)
        {
            return a * weightOfA + b * (1 - weightOfA);
        }
    }
}
