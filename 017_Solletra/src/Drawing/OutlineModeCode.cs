namespace Solletra.Drawing
{
    /// <summary>
    /// How a mask is drawn: filled, as its outline, as its skeleton, or in an outline colour.
    /// </summary>
    public enum OutlineModeCode
    {
        Solid,
        Outline,
        Skeleton,
        Black,
        White,
        Darkest
    }
}
