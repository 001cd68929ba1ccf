using System;

namespace Solletra.Drawing
{
    /// <summary>
    /// Maps animation progress (0 to 1) onto how far the animated value has moved (0 to 1).
    /// </summary>
    public interface ITween
    {
        double GetValue(double progress);
    }

    public enum BlendedTweenOp
    {
        Linear,
        /// <summary>Starts slowly: t * t.</summary>
        EaseIn,
        /// <summary>Ends slowly: 1 - (1 - t) * (1 - t).</summary>
        EaseOut
    }

    /// <summary>
    /// Follows the first curve at the start and moves over to the second by the end, e.g. EaseIn
    /// then EaseOut for a move that starts and stops gently.
    /// </summary>
    public class BlendedTween : ITween
    {
        private readonly BlendedTweenOp _start;
        private readonly BlendedTweenOp _end;

        public BlendedTween(BlendedTweenOp start, BlendedTweenOp end)
        {
            _start = start;
            _end = end;
        }

        public double GetValue(double progress)
        {
            double t = Math.Min(Math.Max(progress, 0), 1);
            return (1 - t) * Apply(_start, t) + t * Apply(_end, t);
        }

        private static double Apply(BlendedTweenOp op, double t)
        {
            switch (op)
            {
                case BlendedTweenOp.EaseIn: return t * t;
                case BlendedTweenOp.EaseOut: return 1 - (1 - t) * (1 - t);
                default: return t;
            }
        }
    }
}
