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
        Darkest,
        // The names the mask blend controls and settings use for the same modes.
        Filled = Solid,
        Fill = Solid,
        Off = Solid,
        Outlines = Outline,
        OutlineOnly = Outline,
        On = Outline,
        Yes = Outline,
        /// <summary>An outline mask (skeleton, neurites) drawn whole.</summary>
        Complete = Skeleton
    }
}
