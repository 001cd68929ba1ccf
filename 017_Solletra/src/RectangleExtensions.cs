using System.Drawing;
using Solletra.Drawing;

namespace Solletra
{
    /// <summary>
    /// The name some callers use for <see cref="RectangleCenterExtensions"/>.
    /// </summary>
    public static class RectangleExtensions
    {
        public static Point Center(Rectangle r) => RectangleCenterExtensions.Center(r);
    }
}
