using System;

namespace Solletra.Drawing
{
    /// <summary>Maps animation progress (0 to 1) to the fraction of the movement made.</summary>
    public interface ITween
    {
        double GetValue(double progress);
    }

    /// <summary>Easing curves from 0 to 1.</summary>
    public static class BlendedTweenOp
    {
        /// <summary>Starts slowly: p squared.</summary>
        public static readonly Func<double, double> EaseIn = p => p * p;

        /// <summary>Ends slowly: 1 - (1 - p) squared.</summary>
        public static readonly Func<double, double> EaseOut = p => 1 - (1 - p) * (1 - p);
    }

    /// <summary>
    /// Blends two curves: the first counts at the start, the second at the end. EaseIn blended
    /// into EaseOut starts and ends slowly.
    /// </summary>
    public class BlendedTween : ITween
    {
        private readonly Func<double, double> _from;
        private readonly Func<double, double> _to;

        public BlendedTween(Func<double, double> from, Func<double, double> to)
        {
            _from = from;
            _to = to;
        }

        public double GetValue(double progress)
        {
            progress = Math.Max(0, Math.Min(1, progress));
            return Lerp.BlendValue(_from(progress), _to(progress), 1 - progress);
        }
    }

    public static class Lerp
    {
        /// <summary>The weighted mean: weight 1 gives a, weight 0 gives b.</summary>
        public static double BlendValue(double a, double b, double weightOfA)
        {
            return a * weightOfA + b * (1 - weightOfA);
        }
    }
}
