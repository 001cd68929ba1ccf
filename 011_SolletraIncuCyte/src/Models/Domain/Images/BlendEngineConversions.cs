using System;

namespace Solletra.IncuCyte.Models.Domain.Images
{
/// <summary>
/// These converstions specify transformations between the UI values and those used by the blending engine.
/// </summary>
public static class BlendEngineConversions
    {
        #region Phase Contrast
        /// <summary>
        /// UI contrast x = ui/20 maps to 5x² + 2.5x − 0.5; example: ui 20 gives 7.0, ui 0 gives
        /// −0.5.
        /// </summary>
        public static class PhaseContrast
        {
            public static float ContrastToBlendEngineValue(float uiValue)
            {
                float x = uiValue / 20.0f;

                float result = 5.0f * x * x +  2.5f * x - 0.5f;

                return result;
            }

            /// <summary>
            /// It is not the inverse of the above method...the ranges of the two do not match up.
            /// </summary>
            public static float ContrastFromBlendEngineValue(float blendEngineContrastVal)
            {
                float result;

                // The parabola's lowest point is −13/16 at x = −0.25; at or below it the square
                // root would be undefined, so 0 is returned.
                if (-13.0f / 16.0f >= blendEngineContrastVal)
                {
                    result = 0.0f;
                }
                else
                {
                    // Solves 5x² + 2.5x − 0.5 = v for the larger root, drops the −0.5 offset, and
                    // rounds to a whole UI step. Example: v 7.0 gives √156.25 = 12.5, then
                    // (10/10)·20 = 20.
                    result = Convert.ToInt32((-2.5f + (float)Math.Sqrt(16.25f + 4 * 5.0f * blendEngineContrastVal)) / 10.0f * 20.0f);
                }

                return result;
            }
        }
        #endregion Phase Contrast

        #region Brightfield
        /// <summary>
        /// UI contrast x = ui/20 maps to x² + 0.5x − 0.5; example: ui 20 gives 1.0.
        /// </summary>
        public static class BrightFieldContrast
        {
            public static float ContrastToBlendEngineValue(float uiValue)
            {
                float x = uiValue / 20.0f;

                float result = 1.0f * x * x + 0.5f * x - 0.5f;

                return result;
            }

            /// <summary>
            /// It is not the inverse of the above method...the ranges of the two do not match up.
            /// </summary>
            public static float ContrastFromBlendEngineValue(float blendEngineContrastVal)
            {
                float result;

                // −9/16 is the value at which the square root term reaches zero; at or below it 0
                // is returned.
                if (-9.0f / 16.0f >= blendEngineContrastVal)
                {
                    result = 0.0f;
                }
                else
                {
                    const float one = 1.0f;
                    // Example: v 1.0 gives (−0.25 + √1.5625) · 20 = (−0.25 + 1.25) · 20 = 20.
                    result = Convert.ToInt32((-1.0f / 4.0f * one + (float)Math.Sqrt(9.0f / 16.0f * one + blendEngineContrastVal)) * 4.0f * 5.0f);
                }

                return result;
            }
        }
        #endregion Brightfield
    }
}
