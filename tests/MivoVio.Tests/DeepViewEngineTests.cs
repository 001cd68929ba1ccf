/*
 * Exercises the deep view engine's colour blending with a fake tender that supplies synthetic
 * tiles on request. CreateEngine builds a two-channel vessel with one 8 x 8 pyramid level and
 * stores the engine on the tender. The tender's FetchColorSourceData then answers the engine's
 * tile requests by calling SetColorSourceData back. Each test configures a blend, sets a view list
 * (which triggers the fetches), and reads back blended pixels, noted views or mouseover data.
 * Channel and Blend build the blend settings, and FullView builds the whole-image view of the one
 * swell; Tender also serves as the base for DeepViewBackgroundLevelTests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Xunit;

namespace MivoVio.Tests
{
    public class DeepViewEngineTests
    {
        /// <summary>
        /// An 8 x 8 image split into 4 x 4 tiles gives a 2 x 2 grid of tiles per channel.
        /// </summary>
        private const int Size = 8, TileSize = 4;

        /// <summary>
        /// Answers the engine's colour fetches with 4 x 4 tiles of 8 x 8 channel images (channel 0 bright
        /// on the left half, channel 1 on the top half), or not at all while Answer is off.
        /// </summary>
        internal class Tender : IDvTender
        {
            /// <summary>
            /// Must be set before the engine asks for data, since every fetch answer goes back
            /// through it.
            /// </summary>
            public IDvEngine Engine;
            /// <summary>
            /// When false, colour fetches are only recorded in Unanswered, which leaves the engine
            /// waiting for them.
            /// </summary>
            public bool Answer = true;
            /// <summary>
            /// Views the engine reported as ready through NoteBlendedDataAvailability, in the order
            /// reported.
            /// </summary>
            public readonly List<DvImageView> Noted = new List<DvImageView>();
            public readonly List<DvSourceDataSpec> Unanswered = new List<DvSourceDataSpec>();

            /// <summary>
            /// Virtual so DeepViewBackgroundLevelTests can answer with uniform tiles instead.
            /// </summary>
            public virtual void FetchColorSourceData(List<DvSourceDataSpec> dataSpecs)
            {
                foreach (var spec in dataSpecs)
                {
                    if (!Answer) { Unanswered.Add(spec); continue; }
                    byte[] bytes = new byte[TileSize * TileSize * 2];
                    // Tiles are numbered row by row across the 2 x 2 grid: tile 1 is top right and
                    // tile 2 is bottom left.
                    uint tile = spec.SourceTileSpec.TileID;
                    for (int r = 0; r < TileSize; r++)
                        for (int c = 0; c < TileSize; c++)
                        {
                            // Maps a tile pixel to image coordinates; for example, tile 3 with r =
                            // 1 and c = 2 gives x = 6 and y = 5.
                            int x = (int)(tile % 2) * TileSize + c, y = (int)(tile / 2) * TileSize + r;
                            // Channel 0 is bright on the left half; every other channel is bright
                            // on the top half.
                            bool bright = spec.ChannelID == 0 ? x < Size / 2 : y < Size / 2;
                            // 1000 is the top of the 0 to 1000 range that Channel sets, so a
                            // bright pixel shows at full colour.
                            BitConverter.GetBytes((ushort)(bright ? 1000 : 0)).CopyTo(bytes, (r * TileSize + c) * 2);
                        }
                    Engine.SetColorSourceData(spec, new LockingByteArrayImage16uC1Data(bytes, TileSize, TileSize, TileSize * 2));
                }
            }

            public void NoteBlendedDataAvailability(DvImageView view) { Noted.Add(view); }

            /// <summary>
            /// The remaining callbacks are not needed by these tests and do nothing; in particular,
            /// no colour background is ever supplied here.
            /// </summary>
            public void FetchPhaseSourceData(List<DvSourceDataSpec> dataSpecs) { }
            public virtual void FetchColorBackgroundData(List<DvSourceDataSpec> dataSpecs) { }
            public void FetchLabeledSourceData(List<DvSourceDataSpec> dataSpecs) { }
            public void FetchMaskSourceData(List<DvSourceDataSpec> dataSpecs) { }
            public void FetchColorMetadata(DvChannelScanSpec channelScanSpec) { }
            public void Fetch3DVesselColorHistogram(DvChannelScanSpec channelScanSpec) { }
            public void Fetch3DSwellColorHistograms(DvChannelScanSpec channelScanSpec) { }
            public void Fetch2DVesselColorHistogram(DvChannelScanSpec channelScanSpec) { }
            public void Fetch2DSwellColorHistograms(DvChannelScanSpec channelScanSpec) { }
            public void Fetch1DVesselColorHistogram(DvChannelScanSpec channelScanSpec) { }
            public void Fetch1DSwellColorHistograms(DvChannelScanSpec channelScanSpec) { }
            public void Fetch1DVesselBsColorHistogram(DvChannelScanSpec channelScanSpec) { }
            public void Fetch1DSwellBsColorHistograms(DvChannelScanSpec channelScanSpec) { }
            public void FetchNPassing(DvSourceImageSpec imageSpec) { }
            public void FetchMedian(DvSourceImageSpec imageSpec) { }
            public void FetchScaledColorMetadata(DvChannelSwellSpec swellSpec) { }
            public void NoteException(string message) { }
            public void SetAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range) { }
            public void SetAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range) { }
            public void SetBsAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range) { }
            public void SetBsAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range) { }
            public void SetScaledAutoscaleRange(DvChannelScanSpec channelScanSpec, DvColorRange range) { }
            public void SetScaledAutoscaleRange(DvChannelSwellSpec channelSwellSpec, DvColorRange range) { }
            /// <summary>
            /// Keeps the last mouseover data the engine delivered, for the mouseover test to read.
            /// </summary>
            public void SetMouseoverData(DvMouseover mouseoverData) { Mouseover = mouseoverData; }
            public DvMouseover Mouseover;
        }

        private static IDvEngine CreateEngine(Tender tender)
        {
            var desc = new DvVesselDescription
            {
                NColorChannels = 2,
                PryamidLevels = new List<DvPyramidLevelDescription> { new DvPyramidLevelDescription { ImageSize = new Size(Size, Size) } },
                Scans = new List<DvScanDescription>(),
                BsColorDescriptions = new List<DvBsColorDescription> { new DvBsColorDescription { SourceIndex = 0 } },
                ScaledColorDescriptions = new List<DvScaledColorDescription>()
            };
            // Create gets the tender as its callback target; the engine is stored on the tender
            // afterwards so the fetch answers can reach it.
            tender.Engine = new DvEngineFactory().Create(desc, new DvResourceLimits { MemoryMB = 64, Threads = 1 }, tender);
            return tender.Engine;
        }

        private static DvColorChannelConfig Channel(Color color, bool on)
        {
            // Weight 1, no colour map and no auto scaling make a channel show value / 1000 of its
            // colour, as the pixel checks below expect.
            return new DvColorChannelConfig { On = on, Weight = 1, Color = color, ColorMap = ColorMapCode.None, AutoScaleMode = DvAutoScaleModeCode.None, Range = new DvColorRange(0, 1000) };
        }

        private static DvBlendConfig Blend(bool greenOn)
        {
            var empty = new List<DvMaskChannelConfig>();
            // Red reads channel 0 (left half) and Lime, pure green, reads channel 1 (top half),
            // following list order; only the second list is filled.
            return new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(),
                new List<DvColorChannelConfig> { Channel(Color.Red, true), Channel(Color.Lime, greenOn) },
                new List<DvColorChannelConfig>(), new List<DvColorChannelConfig>(), empty, empty, empty);
        }

        private static DvImageView FullView()
        {
            // Swell (0, 1), image site 0 and scan 0, with the unit rectangle covering the whole
            // image, which comes back 8 x 8.
            var id = new DvImageID(new DvImageSite(new DvSwell(0, 1), 0), new DvScanID(0));
            return new DvImageView(id, 0, new RectangleF(0, 0, 1, 1));
        }

        [Fact]
        public void TwoColourChannelsBlendIntoOneImageThatFollowsTheBlendSettings()
        {
            var tender = new Tender();
            using (IDvEngine engine = CreateEngine(tender))
            {
                var view = FullView();
                engine.Configure(Blend(true));
                // Setting the view list triggers the tile fetches; with Answer on they are
                // answered before it returns, so the view is already noted.
                engine.SetViewList(new[] { view });

                Assert.Contains(view, tender.Noted);
                var both = engine.GetBlendedImageData(view).ImageData;
                // The blend is full size, and GetPixel takes x first, then y.
                Assert.Equal(new Size(Size, Size), both.Size);
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), both.GetPixel(1, 1).ToArgb());   // left and top: red + green
                Assert.Equal(Color.Red.ToArgb(), both.GetPixel(1, 6).ToArgb());                     // left only
                Assert.Equal(Color.Lime.ToArgb(), both.GetPixel(6, 1).ToArgb());                    // top only (another tile)
                Assert.Equal(Color.Black.ToArgb(), both.GetPixel(6, 6).ToArgb());

                // Reconfiguring alone changes the blended result; the view list is not set again.
                engine.Configure(Blend(false));
                var redOnly = engine.GetBlendedImageData(view).ImageData;
                Assert.Equal(Color.Red.ToArgb(), redOnly.GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), redOnly.GetPixel(6, 1).ToArgb());
            }
        }

        [Fact]
        public void AColourChannelsMinShowsAtItsBlackLevel()
        {
            // Green's black level 0.20 (Preferences) reaches the channel as its display calibration's Low.
            var tender = new Tender();
            using (IDvEngine engine = CreateEngine(tender))
            {
                var view = FullView();
                var config = Blend(false);
                // ColorConfigs[0] is the red channel; a Low of 0.2 lifts its zero pixels to 0.2 *
                // 255 = 51 red, while 1000 still maps to 255.
                config.ColorConfigs[0].DisplayCalibration = new DvColorDisplayCalibration { Low = 0.2f, High = 1 };
                engine.Configure(config);
                engine.SetViewList(new[] { view });

                var image = engine.GetBlendedImageData(view).ImageData;
                Assert.Equal(Color.FromArgb(51, 0, 0).ToArgb(), image.GetPixel(6, 6).ToArgb());   // at Min
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1, 6).ToArgb());                  // at Max
            }
        }

        [Fact]
        public void AViewIsNotedOnlyOnceEveryFetchIsAnsweredAndAnUnavailableTileCountsAsAnswered()
        {
            // Starting with Answer off leaves every colour fetch made by SetViewList outstanding
            // in Unanswered.
            var tender = new Tender { Answer = false };
            using (IDvEngine engine = CreateEngine(tender))
            {
                var view = FullView();
                engine.Configure(Blend(true));
                engine.SetViewList(new[] { view });

                Assert.Empty(tender.Noted);
                // A view whose data is incomplete comes back as a 1 x 1 image.
                Assert.Equal(new Size(1, 1), engine.GetBlendedImageData(view).ImageData.Size);   // still loading

                tender.Answer = true;
                // Answering just one outstanding spec is not enough for the view to be noted.
                tender.FetchColorSourceData(new List<DvSourceDataSpec> { tender.Unanswered[0] });
                Assert.Empty(tender.Noted);
                // After this the view is noted, so these two specs were everything outstanding;
                // the red-only pixel below expects Unanswered[0] to hold red's data for (1, 1) and
                // Unanswered[1] green's.
                engine.NoteColorSourceDataUnavailable(tender.Unanswered[1]);

                Assert.Contains(view, tender.Noted);
                var image = engine.GetBlendedImageData(view).ImageData;
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1, 1).ToArgb());   // the unavailable channel adds nothing
            }
        }

        [Fact]
        public void ColourChannelsAreUnmixedByTheVesselsUnmixValues()
        {
            // Green (C1, left half) and red (C2, top half) with the vessel's rows after "% G
            // contributes to R" is saved as 50, as the unmix editor hands them to the channel configs.
            var tender = new Tender();
            using (IDvEngine engine = CreateEngine(tender))
            {
                var view = FullView();
                var green = Channel(Color.Lime, true);
                var red = Channel(Color.Red, true);
                // C1 and C2 give the channels' positions for the unmix rows, while list order
                // makes green channel 0 (left half) and red channel 1 (top half).
                green.ColorPositionCode = ColorChannelTypeCode.C1;
                red.ColorPositionCode = ColorChannelTypeCode.C2;
                var collected = new[] { ColorChannelTypeCode.C1.ToColorChannelType(), ColorChannelTypeCode.C2.ToColorChannelType() };
                // The first row takes 0.5 of C1 out of C2, and the second takes 0.02 of C2 out of
                // C1, as the pixel checks below bear out.
                var rows = new[]
                {
                    new VesselUnmixPair(collected[1], collected[0], 0.5f),
                    new VesselUnmixPair(collected[0], collected[1], 0.02f),
                };
                // Each image type writes the unmix settings for its own position onto its channel
                // config.
                new Color1SinglePlaneImageType().UpdateUnmixing(green, rows, collected);
                new Color2SinglePlaneImageType().UpdateUnmixing(red, rows, collected);
                var empty = new List<DvMaskChannelConfig>();
                engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig> { green, red },
                    new List<DvColorChannelConfig>(), new List<DvColorChannelConfig>(), empty, empty, empty));
                engine.SetViewList(new[] { view });

                // At (1, 1) red is 1000 - 0.5 * 1000 = 500, and 500 / 1000 * 255 = 127.5 shows as
                // 128; green is 1000 - 0.02 * 1000 = 980, which shows as 250. At (6, 1) green's
                // source is 0, so red loses nothing, while green's 0 - 20 shows as 0.
                var image = engine.GetBlendedImageData(view).ImageData;
                Assert.Equal(Color.FromArgb(128, 250, 0).ToArgb(), image.GetPixel(1, 1).ToArgb());   // both: half the red, 2 % less green
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(6, 1).ToArgb());                     // red alone keeps its value
            }
        }

        [Fact]
        public void AMouseoverGivesEachBackgroundSubtractedChannelItsValue()
        {
            // The deep view of an analysis job shows its channels background subtracted; the tooltip
            // reads them by index (IndexOutOfRange from the tooltip timer ended the program).
            var tender = new Tender();
            using (IDvEngine engine = CreateEngine(tender))
            {
                var view = FullView();
                var empty = new List<DvMaskChannelConfig>();
                // The only channel sits in the third list, so the mouseover reports it among
                // BsColorMouseovers.
                engine.Configure(new DvBlendConfig(1, BlendModeCode.Blend, new List<DvPhaseChannelConfig>(), new List<DvColorChannelConfig>(),
                    new List<DvColorChannelConfig> { Channel(Color.Red, true) }, new List<DvColorChannelConfig>(), empty, empty, empty));
                engine.SetViewList(new[] { view });
                // The point (0.1, 0.9) of the unit view lies in the left half, where channel 0 is
                // 1000; the reply arrives through SetMouseoverData before RequestMouseover
                // returns.
                engine.RequestMouseover(view.ImageID, new PointF(0.1f, 0.9f));

                var red = Assert.Single(tender.Mouseover.BsColorMouseovers);
                Assert.Equal(1000, red.RawValue);   // bright left half, no background fetched
            }
        }
    }
}
