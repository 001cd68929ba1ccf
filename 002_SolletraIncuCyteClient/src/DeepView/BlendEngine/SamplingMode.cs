/*
 * Two-value choice between a fast and an accurate sampling strategy.
 */
namespace Solletra.IncuCyte.Client.DeepView.BlendEngine
{
    public enum SamplingMode
    {
        Fast,
        Accurate
    }
}
