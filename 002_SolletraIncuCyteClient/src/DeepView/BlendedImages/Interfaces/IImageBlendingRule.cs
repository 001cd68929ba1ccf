/*
 * Contract for choosing which ImageBlendMode a caller should use.
 */
namespace Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces
{
    public interface IImageBlendingRule
    {
        ImageBlendMode GetImageBlendMode();
    }
}
