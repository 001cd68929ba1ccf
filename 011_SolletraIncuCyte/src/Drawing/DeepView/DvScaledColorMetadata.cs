/*
 * Holds the normalization scale and bias for scaled color data.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvScaledColorMetadata
    {
        public float NormalizationScale;
        public float NormalizationBias;
    }
}
