namespace Solletra.Drawing
{
    /// <summary>
    /// Turns a pixel position into text in real-world units; imageSize is passed alongside the
    /// point.
    /// </summary>
    public interface IPointDescriber
    {
        /// <summary>
        /// Units per pixel.
        /// </summary>
        float UnitsPerPixel { get; }

        /// <summary>
        /// Describes a point.
        /// </summary>
        string DescribePoint(System.Drawing.Point point, System.Drawing.Size imageSize);
    }
}
