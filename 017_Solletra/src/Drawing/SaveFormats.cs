namespace Solletra.Drawing
{
    /// <summary>
    /// File formats an 8-bit gray image is saved in.
    /// </summary>
    public enum SaveFormat8BitGray
    {
        Gray8Jpeg,
        Gray8Png,
        Gray8Tiff
    }

    /// <summary>
    /// File formats a 16-bit gray image is saved in.
    /// </summary>
    public enum SaveFormat16BitGray
    {
        Gray16Png,
        Gray16Tiff
    }

    /// <summary>
    /// File formats a 32-bit label image is saved in.
    /// </summary>
    public enum SaveFormat32BitLabeled
    {
        Gray32Png,
        Gray32Tiff
    }
}
