/*
 * Calls MovieProcessorBase's static frame builders directly with bitmaps and checks the results
 * pixel by pixel. The first test crops a two-colour image, scales the crop up and looks for the
 * time stamp's ink. The second builds a minimal export provider chain from mocks and nulls and
 * injects its current state through reflection. It then checks that GenerateFrame gives exactly
 * the frame ProcessImage gives when handed the source-to-frame scaled pixel size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Moq;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Exports.FormatProviders;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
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
                    // The left half is black and the right half lime, so the crop below takes in
                    // only lime.
                    g.FillRectangle(Brushes.Lime, 100, 0, 100, 100);
                }
                var scan = new ScanDateTime(2026, 12, 1, 14, 0);

                // The crop is the 100 x 100 lime half, stretched to 400 x 400, a factor of 4 each
                // way.
                using (var frame = (Bitmap)MovieProcessorBase.ProcessImage(displayed, true, TimeSpan.FromHours(4), scan, false, false, null,
                    1.24f, "µm", 3f, new Rectangle(100, 0, 100, 100), new Size(400, 400), ColorMapCode.None, false, null, null, null))
                {
                    Assert.Equal(new Size(400, 400), frame.Size);
                    // Frame point (200, 100) maps back to source (150, 25). Point (5, 5) maps to
                    // source (101, 1), which is lime only if the crop starts at x = 100.
                    Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(200, 100).ToArgb());
                    Assert.Equal(Color.Lime.ToArgb(), frame.GetPixel(5, 5).ToArgb());
                    // Lime has green 255, so any pixel under 100 green in the strip x 200–399, y
                    // 340–399 was drawn over the image; more than 100 such pixels count as a
                    // stamp.
                    int stamp = 0;
                    for (int x = 200; x < 400; x++)
                        for (int y = 340; y < 400; y++)
                            if (frame.GetPixel(x, y).G < 100) stamp++;
                    Assert.True(stamp > 100, "no time stamp drawn: " + stamp);
                }
            }
        }

        // A movie frame of 1000 px from a 1408 px image at 1.24 µm/px shows 1.7459 µm/px in its scale bar.
        [Fact]
        public void MovieFrameScaleBarUsesTheSourceToFrameWidthRatio()
        {
            var size = new ImageSize(1408, 1040, 1.24f);
            var acquisition = AcquisitionTypeCode.Standard.ToAcquisitionType();
            var scan = new ScanDateTime(2026, 12, 1, 14, 0);
            var id = new ScanVesselImageStackIdentifier(1, scan, new Swell(0, 0), new SwellSite(0));
            var api = new Mock<IImageExportApi>().Object;
            var exportProvider = new ImageExportProvider(new CubeColorSet(null, null, null, null), 1, null, size, new ImageType[0], null,
                RectangleF.Empty, new Mock<IScanVesselImageFactory>().Object, null, api, null, acquisition);
            var provider = new SequenceProcessorImageSetProvider(exportProvider,
                new ImageStackTimeSpaceScope(new[] { scan }, new[] { new Swell(0, 0) }, new[] { new SwellSite(0) }));
            // Gives the provider a current state for its single image stack, built on the same
            // export provider, API and 1408 px image size.
            typeof(SequenceProcessorImageSetProvider).GetProperty("CurrentImageExportProviderState").SetValue(provider,
                new ImageExportProviderState(exportProvider, api, new ImageStackIdentifier(id, 0),
                    new OwningImageStack(id, new IPrimaryImage[0], size, acquisition, new Mock<OpticsConfig>().Object), size, RectangleF.Empty, null,
                    new List<GenericImageFormatProviderDescription>(), null));
            using (var image = new Bitmap(1000, 740))
            {
                var item = new Mock<ISequenceItem>();
                item.SetupGet(i => i.HasImage).Returns(true);
                item.SetupGet(i => i.Image).Returns(image);
                item.SetupGet(i => i.DateTime).Returns(scan.ToDateTime());

                // The unit rectangle here is expected to match the whole 1000 x 740 crop given to
                // the reference frame; both frames are halved to 500 x 370.
                using (var frame = (Bitmap)MovieProcessorBase.GenerateFrame(item.Object, new SequenceSpec(provider, scan, 1, null), false, true, false,
                    new RectangleF(0, 0, 1, 1), new Size(500, 370), null, ColorMapCode.None, false, null, null, null))
                using (var expected = (Bitmap)MovieProcessorBase.ProcessImage(image, false, TimeSpan.Zero, scan, true, false, null,
                    1.24f * 1408 / 1000, "µm", 3f, new Rectangle(0, 0, 1000, 740), new Size(500, 370), ColorMapCode.None, false, null, null, null))
                {
                    int differ = 0;
                    for (int x = 0; x < 500; x++)
                        for (int y = 0; y < 370; y++)
                            if (frame.GetPixel(x, y) != expected.GetPixel(x, y)) differ++;
                    // All 185,000 pixels must match.
                    Assert.Equal(0, differ);
                }
            }
        }
    }
}
