/*
 * Mutable integer width and height holder with public fields; it can start at zero, take two
 * values, or copy them from an SnSize or a System.Drawing.Size.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace Solletra.Drawing.Sizes
{
    public class SnSizeState
    {
        public int Width;
        public int Height;

        public SnSizeState()
        {
        }

        public SnSizeState(int aWidth, int aHeight)
        {
            Width = aWidth;
            Height = aHeight;
        }

        public SnSizeState(SnSize val)
            : this(val.Width, val.Height)
        {
        }

        public SnSizeState(Size val)
            : this(val.Width, val.Height)
        {
        }
    }
}
