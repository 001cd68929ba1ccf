/*
 * Maps each blended-image quality level to the encoding that is configured for it. The three
 * encodings are given to the constructor and can be replaced later through their setters.
 */
using System;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// Aggregates the encodings that we use for <see cref="BlendedImageQuality"/>
    /// </summary>
    public class EncodingQualities
    {
        public EncodingQualities(IcBlendedImageEncoding lowQualityEncoding, IcBlendedImageEncoding mediumQualityEncoding,
                                 IcBlendedImageEncoding highQualityEncoding)
        {
            LowQualityEncoding = lowQualityEncoding;
            MediumQualityEncoding = mediumQualityEncoding;
            HighQualityEncoding = highQualityEncoding;
        }

        public IcBlendedImageEncoding HighQualityEncoding { get; set; }

        public IcBlendedImageEncoding LowQualityEncoding { get; set; }

        public IcBlendedImageEncoding MediumQualityEncoding { get; set; }

        /// <summary>
        /// Gets encoding for the provided quality.
        /// </summary>
        public IcBlendedImageEncoding GetByteEncodingForQuality(BlendedImageQuality blendedImageQuality)
        {
            // Each level returns its current property value, so a setter change takes effect on
            // the next call. Any value that is not one of the three levels throws instead of
            // falling back to a default.
            switch (blendedImageQuality)
            {
                case BlendedImageQuality.Low:
                    return LowQualityEncoding;
                case BlendedImageQuality.Medium:
                    return MediumQualityEncoding;
                case BlendedImageQuality.High:
                    return HighQualityEncoding;
                default:
                    throw new ArgumentOutOfRangeException("blendedImageQuality");
            }
        }
    }
}
