namespace Solletra.Drawing
{
    /// <summary>
    /// Color maps known to the program; <see cref="ColorMapCodeExtensions.ToColorMap"/> gives the
    /// map class for the ones the viewer draws, the blend engine takes the others as well;
    /// <see cref="ColorMapScaleProvider"/> gives the colours of every map.
    /// </summary>
    public enum ColorMapCode
    {
        None,
        Hot,
        Jet,
        Fire,
        RainbowRGB,
        GreenBlueFire,
        BlueOrange,
        BlueYellow,
        YellowBoost,
        Autumn,
        Bone,
        Cold,
        Copper,
        Spring,
        Summer,
        Winter,
        /// <summary>The scaled (ratio) images of ATP analysis.</summary>
        Magma,
        /// <summary>ATP ratio images.</summary>
        ColorManifest2_8,
        /// <summary>The default for a job type's scaled images.</summary>
        TransduceCellEfficiency,
        /// <summary>The intensity scale of the DeepView colour-map legend.</summary>
        Int,
        /// <summary>Gray: no colour map, the channel shows in its own colour or gray.</summary>
        Grays = None,
        Grayscale = None,
        Color = None
    }
}
