using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// Immutable whole-number point; <see cref="SnPointState"/> is its storable form.
    /// </summary>
    public class SnPoint
    {
        public SnPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public SnPoint(Point point)
            : this(point.X, point.Y)
        {
        }

        public SnPoint(SnPointState state)
            : this(state.X, state.Y)
        {
        }

        public int X { get; private set; }

        public int Y { get; private set; }

        public override string ToString() => "({0}, {1})".FormatSafe(X, Y);
    }

    public class SnPointState
    {
        public int X;
        public int Y;

        public SnPointState()
        {
        }

        public SnPointState(int x, int y)
        {
            X = x;
            Y = y;
        }

        public SnPointState(SnPoint point)
            : this(point.X, point.Y)
        {
        }

        public SnPointState(SnPointState state)
            : this(state.X, state.Y)
        {
        }

        public SnPointState(Point point)
            : this(point.X, point.Y)
        {
        }
    }
}
