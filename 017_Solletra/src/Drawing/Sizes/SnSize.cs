using Newtonsoft.Json;

namespace Solletra.Drawing.Sizes
{
    /// <summary>
    /// Immutable whole-number size; <see cref="SnSizeState"/> is its storable form.
    /// </summary>
    public class SnSize
    {
        [JsonConstructor]
        public SnSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public SnSize(SnSizeState val)
            : this(val.Width, val.Height)
        {
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public override string ToString()
        {
            return "({0}w, {1}h)".FormatSafe(Width, Height);
        }
    }
}
