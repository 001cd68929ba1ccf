namespace Solletra.Drawing
{
    /// <summary>
    /// How the blender draws a phase or bright-field channel; the blend engine takes Gray, Color
    /// and Custom, the viewers pick the others.
    /// </summary>
    public enum PhaseDisplayMode
    {
        Gray,
        Color,
        Custom,
        Phase,
        Sobel,
        Gradient,
        PostContrast,
        BrightField,
        Brightfield = BrightField
    }
}
