/*
 * Blended image encodings, with NONE at zero as the default value.
 */
namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public enum IcBlendedImageEncoding
    {
        NONE = 0,
        BMP = 1,
        PNG = 2,
        JPEG = 3
    }
}
