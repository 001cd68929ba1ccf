/*
 * Checks that a deep view shown at a zoomed-out pyramid level fetches its colour background at
 * level 0 and still blends correctly. A Tender subclass answers colour and background fetches with
 * uniform tiles and records every background request. The test builds a two-level vessel,
 * configures one red channel in the list whose background is subtracted, sets a level-1 view, and
 * then inspects the recorded requests and the blended image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Xunit;

namespace MivoVio.Tests
{
    public class DeepViewBackgroundLevelTests
    {
        /// <summary>Answers colour fetches with a 1000 everywhere and background fetches with a 400, one tile a level.</summary>
        private class Tender : DeepViewEngineTests.Tender
        {
            public readonly List<DvSourceDataSpec> Backgrounds = new List<DvSourceDataSpec>();

            /// <summary>
            /// Builds a side x side 16-bit tile filled with value, two bytes per pixel with a
            /// stride of side * 2.
            /// </summary>
            private static LockingByteArrayImage16uC1Data Tile(int side, ushort value)
            {
                var bytes = new byte[side * side * 2];
                for (int i = 0; i < side * side; i++) BitConverter.GetBytes(value).CopyTo(bytes, i * 2);
                return new LockingByteArrayImage16uC1Data(bytes, (uint)side, (uint)side, side * 2);
            }

            public override void FetchColorSourceData(List<DvSourceDataSpec> dataSpecs)
            {
                // 8 >> level gives 8 at level 0 and 4 at level 1, so one tile covers the whole
                // level image described in the test.
                foreach (var spec in dataSpecs) Engine.SetColorSourceData(spec, Tile(8 >> (int)spec.SourceTileSpec.PyramidLevel, 1000));
            }

            public override void FetchColorBackgroundData(List<DvSourceDataSpec> dataSpecs)
            {
                // Records the requested specs before answering them, so the test can check which
                // levels were asked for.
                Backgrounds.AddRange(dataSpecs);
                foreach (var spec in dataSpecs) Engine.SetColorBackgroundData(spec, Tile(8 >> (int)spec.SourceTileSpec.PyramidLevel, 400));
            }
        }

        // A job's deep view zoomed out to levels 1 to 3 asked the device for its backgrounds there, which
        // the device refuses ("Background pyramid level should never be 1 2 or 3"): the program ended.
        [Fact]
        public void AZoomedOutJobViewReadsItsBackgroundAtLevelZero()
        {
            var tender = new Tender();
            var desc = new DvVesselDescription
            {
                NColorChannels = 1,
                PryamidLevels = new List<DvPyramidLevelDescription>
                {
                    new DvPyramidLevelDescription { ImageSize = new Size(8, 8) }, new DvPyramidLevelDescription { ImageSize = new Size(4, 4) }
                },
                Scans = new List<DvScanDescription>(),
                BsColorDescriptions = new List<DvBsColorDescription> { new DvBsColorDescription { SourceIndex = 0 } },
                ScaledColorDescriptions = new List<DvScaledColorDescription>()
            };
            // The engine is stored on the tender in the same expression, so the tender's fetch
            // callbacks can reach SetColorSourceData and SetColorBackgroundData.
            using (IDvEngine engine = tender.Engine = new DvEngineFactory().Create(desc, new DvResourceLimits { MemoryMB = 64, Threads = 1 }, tender))
            {
                // The range 0 to 1000 maps a source value of 1000 to full red.
                var red = new DvColorChannelConfig { On = true, Weight = 1, Color = Color.Red, ColorMap = ColorMapCode.None, AutoScaleMode = DvAutoScaleModeCode.None, Range = new DvColorRange(0, 1000) };
                var empty = new List<DvMaskChannelConfig>();
                // Red is the only entry in the third colour list, the list whose background is
                // fetched and subtracted, as the 153 below shows.
                engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig>(),
                    new List<DvColorChannelConfig> { red }, new List<DvColorChannelConfig>(), empty, empty, empty));
                // The second argument 1 picks the 4 x 4 level here, as the size assertion below
                // expects.
                var view = new DvImageView(new DvImageID(new DvImageSite(new DvSwell(0, 0), 0), new DvScanID(0)), 1, new RectangleF(0, 0, 1, 1));
                engine.SetViewList(new[] { view });

                // Exactly one background spec was requested, and at level 0 although the view is
                // at level 1; these checks rely on the fetches running inside SetViewList.
                Assert.Equal(0u, Assert.Single(tender.Backgrounds).SourceTileSpec.PyramidLevel);
                Assert.Contains(view, tender.Noted);
                var image = engine.GetBlendedImageData(view).ImageData;
                Assert.Equal(new Size(4, 4), image.Size);
                Assert.Equal(Color.FromArgb(153, 0, 0).ToArgb(), image.GetPixel(3, 3).ToArgb());   // (1000 - 400) / 1000 of red
            }
        }
    }
}
