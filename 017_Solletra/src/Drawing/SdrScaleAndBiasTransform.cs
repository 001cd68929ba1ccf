using System;

namespace Solletra.Drawing
{
    /// <summary>
    /// IHdrSdrTransform implementation that uses a FloatScaleAndBias to provide logic.
    /// </summary>
    public class SdrScaleAndBiasTransform : IHdrSdrTransform
    {
        /// <summary>
        /// Captured values from the FloatScaleAndBias
        /// </summary>
        private readonly float _scale;
        private readonly float _bias;

        /// <summary>
        /// Precalculated 1/_scale value.
        /// </summary>
        private readonly float _invertedScale;

        /// <summary>
        /// Captures the supplied scale and bias object.
        /// </summary>
        public SdrScaleAndBiasTransform(FloatScaleAndBias scaleAndBias)
        {
            _scale = scaleAndBias.Scale;
            _bias = scaleAndBias.Bias;
            // A zero scale gives an inverse of 0 rather than infinity, so ToFloat then always
            // returns the bias.
            _invertedScale = _scale == 0 ? 0 : 1.0f/_scale;
        }

        /// <summary>
        /// Return a number [0.0-255.0] using simple scale and bias.
        /// </summary>
        public float transformPixel(UInt16 value)
        {
            // The input is first normalized to [0, 1]; for example 32768 with scale 1 and bias 0
            // gives about 127.5.
            var one = value/65535.0f;
            float v = one*_scale + _bias;
            v *= 255;
            // The result is clamped to [0, 255], so a bias outside [0, 1] saturates.
            return Math.Min(255, Math.Max(0.0f, v));
        }

        /// <summary>
        /// Return the HDR equivalent of a given SDR value.
        /// </summary>
        public float ToFloat(UInt16 value)
        {
            // Unlike transformPixel, this does not normalize by 65535 or apply any clamp.
            return (value)*_invertedScale + _bias;
        }
    }
}
