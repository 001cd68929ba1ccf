namespace Solletra.Drawing
{
    /// <summary>
    /// How a channel or mask set is laid over the image below it.
    /// </summary>
    public enum BlendModeCode
    {
        Blend,
        Overlay,
        KeepCumulative,
        Overwrite,
        // The names of the mask set's "BLEND" / "OVERLAY" switch; Progressive is its default.
        Normal = Blend,
        Progressive = Blend,
        Multiply = Overlay
    }
}
