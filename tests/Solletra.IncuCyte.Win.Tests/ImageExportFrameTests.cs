using System;
using System.Drawing;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Exports.Sequences;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A frame of the image export (series or movie, as displayed) is the designer's crop of the
    /// displayed image stretched to the export size, with the scan's elapsed time stamped on it.
    /// </summary>
    public class ImageExportFrameTests
    {
        [Fact]
        public void ExportedFrameIsTheCropOfTheDisplayedImageWithItsElapsedTime()
        {
            using (var displayed = new Bitmap(200, 100))
            {
                using (var g = Graphics.FromImage(displayed))
                {
                    g.Clear(Color.Black);
                    g.FillRectangle(Brushes.Lime, 100, 0, 100, 100);
                }
                var scan = new ScanDateTime(2026, 12, 1, 14, 0);

                using (var frame = (Bitmap)MovieProcessorBase.ProcessImage(displayed, true, TimeSpan.FromHours(4), scan, false, false, null,
                    1.24f, "µm", 3f, new Rectangle(100, 0, 100, 100), new Size(400, 400), ColorMapCode.None, false, null, null, null))
                {
                    Assert.Equal(new Size(400, 400), frame.Size);
                    Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(200, 100).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(5, 5).ToArgb());
                    int stamp = 0;
                    for (int x = 200; x < 400; x++)
                        for (int y = 340; y < 400; y++)
                            if (frame.GetPixel(x, y).G < 100) stamp++;
                    Assert.True(stamp > 100, "no time stamp drawn: " + stamp);
                }
            }
        }
    }
}
