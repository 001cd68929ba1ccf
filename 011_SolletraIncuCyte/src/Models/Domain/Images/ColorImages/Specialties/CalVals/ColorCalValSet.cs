using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals
{
    /// <summary>
    /// Used as a single scale, and bias, and also to convert a portion of the document to native objects.
    /// </summary>
    public class ColorCalValSet
    {
        public ColorChannelType ChannelType;

        /// <summary>
        /// Converts the stored channel code to a channel type and copies scale, bias and noise std.
        /// </summary>
        public ColorCalValSet(ColorCalValSetState val) : this(val.ChannelType.ToColorChannelType(), val.Scale, val.Bias, val.NoiseStd)
        {
        }

        public ColorCalValSet(ColorChannelType aChannelType, float aScale, float aBias, float aNoiseStd)
        {
            ChannelType = aChannelType;
            Scale = aScale;
            Bias = aBias;
            NoiseStd = aNoiseStd;
        }

        public float Scale { get; private set; }
        public float Bias { get; private set; }
        public float NoiseStd { get; private set; }
    }
}
