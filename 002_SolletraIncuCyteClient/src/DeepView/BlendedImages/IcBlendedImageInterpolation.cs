/*
 * Interpolation levels from one, so default zero matches no member.
 */
namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public enum IcBlendedImageInterpolation
    {
        LOW = 1,
        MEDIUM = 2,
        HIGH = 3
    }
}
