/*
 * Creates movie render engines behind IMovieRenderEngine by building the native-backed wrapper,
 * passing every argument through unchanged.
 */
using System.Drawing;
using Solletra.Drawing;

/*======================================================================================*/

namespace MivoVio.SSA
{
    public class MovieRenderEngineFactory
    {
        public static IMovieRenderEngine create(uint nRows, uint nCols, uint nFrames, uint keyFrameInterval, 
                                               float scale, float bias, float displayCalibrationHigh, float displayCalibrationLow, System.Drawing.Color color)
        {
            unsafe
            {
                // Each call allocates a new native engine, which the caller should dispose so its
                // memory is freed promptly.
                return new MovieRenderEngineInterop(nRows, nCols, nFrames, keyFrameInterval, scale, bias, displayCalibrationHigh, displayCalibrationLow, color);
            }
        }
    }
}
