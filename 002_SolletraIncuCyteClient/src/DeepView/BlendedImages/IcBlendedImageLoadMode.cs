/*
 * Whole-image or tiled loading; default zero matches neither member.
 */
namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public enum IcBlendedImageLoadMode
    {
        Full = 1,
        Tiles = 2
    }
}
