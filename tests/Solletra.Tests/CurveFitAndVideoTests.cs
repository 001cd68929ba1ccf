/*
 * Checks that the curve-fit engines from the factory recover known logistic parameters from
 * noise-free data, and that a video written frame by frame reads back with its size, frame count
 * and first frame. The fit tests generate responses from the logistic formula, fit them within the
 * given ranges, and read the parameters back by index: EC50 at 2, slope at 3, asymmetry at 4. The
 * video test writes the whole file and disposes the writer before the loader opens it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Solletra.Alglib.CurveFitting;
using Solletra.Movies;
using Xunit;

namespace Solletra.Tests
{
    public class CurveFitAndVideoTests
    {
        // Dose-response points drawn from a 4PL curve (bottom 10, top 100, EC50 5, slope 1.2)
        // give those parameters back.
        [Fact]
        public void FourPLFitRecoversTheCurve()
        {
            double[] concentrations = { 0.1, 0.3, 1, 3, 10, 30, 100 };
            // Response is bottom + (top − bottom) / (1 + 10^((log10 EC50 − log10 c) · slope)); at
            // c = 5 the exponent is 0, so the response is 10 + 90/2 = 55.
            double[] response = concentrations.Select(c => 10 + 90 / (1 + Math.Pow(10, (Math.Log10(5) - Math.Log10(c)) * 1.2))).ToArray();
            CurveFitEngine engine = CurveFitAlgorithmFactory.CreateCurveFitEngine(CurveFitEquation.FourPL, new Version(1, 0));

            // The three two-element arrays are handed to FitModel as ranges; the fitted parameters
            // come back in fit and the goodness of fit in rSquared.
            engine.FitModel(concentrations, response, new[] { 0.0, 200.0 }, new[] { -50.0, 50.0 }, new[] { -5.0, 5.0 }, out double[] fit, out double rSquared);

            Assert.Equal(5, fit[2], 2);
            Assert.Equal(1.2, fit[3], 2);
            Assert.True(rSquared > 0.999);
            // GetXPoint inverts the fitted curve: 55 lies halfway between bottom 10 and top 100,
            // so the concentration returned must be the EC50, 5.
            Assert.Equal(5, engine.GetXPoint(55, fit), 2);
        }

        // Falling dose-response points (bottom 10, top 100, EC50 5, slope -1.2, asymmetry 1)
        // give those parameters back from the five-parameter fit.
        [Fact]
        public void FivePLFitRecoversTheCurve()
        {
            double[] concentrations = { 0.1, 0.3, 1, 3, 10, 30, 100 };
            // With slope −1.2 the curve falls, from about 99.2 at c = 0.1 (10 + 90/1.009) to about
            // 12.4 at c = 100 (10 + 90/37.4).
            double[] response = concentrations.Select(c => 10 + 90 / (1 + Math.Pow(10, (Math.Log10(5) - Math.Log10(c)) * -1.2))).ToArray();
            CurveFitEngine engine = CurveFitAlgorithmFactory.CreateCurveFitEngine(CurveFitEquation.FivePL, new Version(1, 0));

            engine.FitModel(concentrations, response, new[] { 0.0, 200.0 }, new[] { -50.0, 50.0 }, new[] { -5.0, 5.0 }, out double[] fit, out double rSquared);

            Assert.Equal(5, fit[2], 2);
            Assert.Equal(-1.2, fit[3], 2);
            // The data has no asymmetry term, so the fifth parameter must come out as 1, where the
            // five-parameter curve matches the four-parameter one.
            Assert.Equal(1, fit[4], 2);
            Assert.True(rSquared > 0.999);
        }

        [Fact]
        public void AMovieWrittenFrameByFrameLoadsBackWithItsFrames()
        {
            string file = Path.Combine(Path.GetTempPath(), "movie-" + Guid.NewGuid().ToString("N") + ".mp4");
            // The using block finishes and disposes the writer before the loader opens the file,
            // so the file is complete when it is read.
            using (var writer = new VideoWriterFfMpeg(file, 64, 48, VideoWriter.Encoding.Mpeg4, 5))
            {
                foreach (Color color in new[] { Color.Red, Color.Green, Color.Blue })
                {
                    using (var frame = new Bitmap(64, 48))
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(color);
                        writer.AddFrame(frame);
                    }
                }
            }

            using (var loader = new VideoLoader(file))
            {
                Assert.Equal(64, loader.Width);
                Assert.Equal(3, loader.FrameCount);
                // Frame numbers start at 1, and a freshly opened loader sits on the first frame.
                Assert.Equal(1, loader.CurrentFrameNumber);
                // The first frame was cleared to red; a threshold of 200 rather than 255 allows
                // for lossy MPEG-4 encoding.
                Assert.True(((Bitmap)loader.CurrentFrame).GetPixel(32, 24).R > 200);
            }
            File.Delete(file);
        }
    }
}
