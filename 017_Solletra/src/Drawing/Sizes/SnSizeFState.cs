/*
 * Mutable counterpart of SnSizeF with public float fields, built empty, from two values, or by
 * copying an SnSizeF's width and height.
 */
using System.Diagnostics.CodeAnalysis;

namespace Solletra.Drawing.Sizes
{
    public class SnSizeFState
    {
        public float Width;
        public float Height;

        public SnSizeFState()
        {
        }

        public SnSizeFState(float aWidth, float aHeight)
        {
            Width = aWidth;
            Height = aHeight;
        }

        public SnSizeFState(SnSizeF val)
            : this(val.Width, val.Height)
        {
        }
    }
}
