/*
 * Plain mutable record of one channel's calibration: channel type code, scale, bias and NoiseStd.
 * ColorCalValSet is built from it.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals
{
    public class ColorCalValSetState
    {
        public ColorChannelTypeCode ChannelType;
        public float Scale;
        public float Bias;
        public float NoiseStd;

        public override string ToString()
        {
            return "p{0} s{1} b{2} n{3}".FormatSafe(ChannelType.ToValue(), Scale, Bias, NoiseStd);
        }
    }
}
