/*
 * Holds scale, bias and noise standard deviation for a color image.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvColorMetadata
    {
        public float Scale;
        public float Bias;
        public float NoiseStd;
    }
}
