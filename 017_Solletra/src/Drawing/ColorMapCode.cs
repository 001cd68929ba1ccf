namespace Solletra.Drawing
{
    /// <summary>
    /// Color maps known to the program; <see cref="ColorMapCodeExtensions.ToColorMap"/> gives the
    /// map class for the ones the viewer draws, the blend engine takes the others as well.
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
        Winter
    }
}
