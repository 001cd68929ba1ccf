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
        Overwrite
    }
}
