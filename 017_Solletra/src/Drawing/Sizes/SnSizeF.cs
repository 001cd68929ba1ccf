/*
 * Float width and height pair, read-only from outside; Json.NET builds it through the two-float
 * constructor, and an SnSizeFState converts into it. ToString renders width 3, height 4 as (3w,
 * 4h).
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace Solletra.Drawing.Sizes
{
    public class SnSizeF
    {
        [JsonConstructor]
        public SnSizeF(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public SnSizeF(SnSizeFState val)
            : this(val.Width, val.Height)
        {
        }

        public float Width { get; private set; }

        public float Height { get; private set; }

        public override string ToString()
        {
            return "({0}w, {1}h)".FormatSafe(Width, Height);
        }
    }
}
