namespace Solletra.Drawing
{
    /// <summary>
    /// File formats an 8-bit gray image is saved in. The other names are the ones callers use for
    /// the same format; a TIFF's compression is passed to the save call on its own.
    /// </summary>
    public enum SaveFormat8BitGray
    {
        Gray8Jpeg,
        Gray8Png,
        Gray8Tiff,
        Jpeg = Gray8Jpeg,
        JpegGray = Gray8Jpeg,
        Png = Gray8Png,
        PngGray = Gray8Png,
        Tiff = Gray8Tiff,
        TiffGray8 = Gray8Tiff,
        TiffLZW = Gray8Tiff,
        Raw = Gray8Tiff,
        IcmCntrs = Gray8Tiff
    }

    /// <summary>
    /// File formats a 16-bit gray image is saved in (other names as for <see cref="SaveFormat8BitGray"/>).
    /// </summary>
    public enum SaveFormat16BitGray
    {
        Gray16Png,
        Gray16Tiff,
        Png = Gray16Png,
        PngGray = Gray16Png,
        Tiff = Gray16Tiff,
        TiffGray = Gray16Tiff,
        TiffGray16 = Gray16Tiff,
        TIFFLZW = Gray16Tiff,
        DeflatedTiff = Gray16Tiff,
        COMPRESSION_ADOBE_DEFLATE = Gray16Tiff,
        IcmTifZip16 = Gray16Tiff
    }

    /// <summary>
    /// File formats a 32-bit label image is saved in.
    /// </summary>
    public enum SaveFormat32BitLabeled
    {
        Gray32Png,
        Gray32Tiff,
        Png = Gray32Png,
        Tiff = Gray32Tiff
    }
}
