/*
 * Drives the basic object-counting engine on synthetic 48 x 48 images and checks its labels and
 * metrics. Squares draws the bright squares. Run wraps them in locked image buffers, feeds them to
 * an engine built over the native engine, copies its fluorescence labels out as a uint mask and
 * reads both images' metrics. The second test builds the engine through BasicObjectCountingFactory
 * instead and checks the units of an object's intensity. Each image is locked only around the
 * engine call that reads or writes it, and each engine is disposed when its run ends.
 */
using System.Linq;
using MivoVio.BasicObjectCounting;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using SolletraLib.BasicObjectCounting;
using SolletraLib.Imaging;
using Xunit;

namespace MivoVio.Tests
{
    public class BasicAnalyzerEngineTests
    {
        private const int Size = 48;

        /// <summary>A dark image with n bright 6 x 6 squares on a diagonal, 8-bit or 16-bit.</summary>
        private static byte[] Squares(int n, int bytesPerPixel)
        {
            // Pixels are bytesPerPixel wide and rows are Size pixels with no padding, which
            // matches the strides Run passes.
            byte[] bytes = new byte[Size * Size * bytesPerPixel];
            // Square k covers rows and columns 4 + 10k to 9 + 10k, so squares are 6 x 6 with 4
            // dark pixels between them; n must stay at most 4, since k = 4 would reach index 49,
            // past the 48-pixel edge. Each square pixel's last byte gets 200: the whole value in
            // 8-bit, the high byte of a little-endian 16-bit value.
            for (int k = 0; k < n; k++)
                for (int r = 4 + 10 * k; r < 10 + 10 * k; r++)
                    for (int c = 4 + 10 * k; c < 10 + 10 * k; c++)
                        bytes[(r * Size + c) * bytesPerPixel + bytesPerPixel - 1] = 200;
            // ORing every pixel's first byte with 10 gives a background of 10 and squares of 202
            // in 8-bit (200 | 10), or 51210 in 16-bit (200 * 256 + 10).
            for (int p = 0; p < Size * Size; p++)
                bytes[p * bytesPerPixel] |= 10;
            return bytes;
        }

        private static unsafe IBaEngine CreateEngine()
        {
            // The engine factory hands the native engine over in a pointer slot, as to every wrapper.
            NativeLayouts.ot slot;
            *(IBasicObjectCountingEngine**)&slot = NativeEngine.Create<IBasicObjectCountingEngine>();
            return new EngineInteropA(&slot);
        }

        /// <summary>
        /// Uses the same squares for the phase and the fluorescence image, and returns the
        /// fluorescence label mask, the fluorescence metrics and the number of phase objects.
        /// </summary>
        private static (uint[] mask, BasicColorMetrics metrics, int phaseCount) Run(int objects)
        {
            using (IBaEngine engine = CreateEngine())
            {
                // The phase image is 8-bit with a stride of Size bytes; the fluorescence image is
                // 16-bit with a stride of Size * 2 bytes.
                var phase = new LockingByteArrayImage8uC1Data(Squares(objects, 1), Size, Size, Size);
                var flr = new LockingByteArrayFlrImageData(Squares(objects, 2), Size, Size, Size * 2, 1f, 0f);
                // Both inputs are locked only for process and unlocked right after it; the label
                // buffer is locked the same way around getFlr1Labels.
                phase.Lock();
                flr.Lock();
                engine.process(phase, flr, null, null);
                phase.Unlock();
                flr.Unlock();
                // Four bytes per pixel for the 32-bit labels, starting all zero.
                var labels = new LockingByteArrayImage32uC1Data(new byte[Size * Size * 4], Size, Size, Size * 4);
                labels.Lock();
                engine.getFlr1Labels(labels);
                labels.Unlock();
                uint[] mask = new uint[Size * Size];
                // Reinterprets the label bytes as one uint per pixel; the assertions below count
                // any non-zero value as a labelled pixel.
                System.Buffer.BlockCopy(labels.Bytes, 0, mask, 0, labels.Bytes.Length);
                return (mask, engine.getFlr1ImageMetrics(), engine.getPhaseImageMetrics().Count);
            }
        }

        [Fact]
        public void TwoImagesWithDifferentObjectCountsGiveDifferentMasksAndMetrics()
        {
            var two = Run(2);
            var four = Run(4);

            // Each square must come out as one object, both in the fluorescence image and in the
            // phase image.
            Assert.Equal(2, two.metrics.Count);
            Assert.Equal(4, four.metrics.Count);
            Assert.Equal(2, two.phaseCount);
            Assert.Equal(4, four.phaseCount);
            // Each square contributes 6 x 6 = 36 labelled pixels.
            Assert.Equal(2 * 36, two.mask.Count(v => v != 0));
            Assert.Equal(4 * 36, four.mask.Count(v => v != 0));
            Assert.NotEqual(two.mask, four.mask);
            // Confluence is the labelled share of the image in percent: 72 of 2304 pixels is 3.125
            // %.
            Assert.Equal(100f * 72 / (Size * Size), two.metrics.Confluence_Percent, 3);
            Assert.True(four.metrics.TotalIntegratedIntensity_au > two.metrics.TotalIntegratedIntensity_au);
        }

        [Fact]
        public void AnObjectsIntegratedIntensityIsInSquareMicronsAsItsAreaSoItsMeanIsTheDrawnValue()
        {
            // One 6 x 6 square of 4000 on a background of 300, at 1.24 µm per pixel: 36 pixels are 55.35 µm².
            ushort[] values = new ushort[Size * Size];
            // Rows and columns 4 to 9 get 4000; every other pixel gets 300.
            for (int p = 0; p < values.Length; p++) values[p] = (ushort)(p / Size >= 4 && p / Size < 10 && p % Size >= 4 && p % Size < 10 ? 4000 : 300);
            byte[] bytes = new byte[values.Length * 2];
            // Copies the ushort values into the byte buffer in the platform's byte order, giving
            // the 16-bit fluorescence image.
            System.Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            // The definition carries only a phase extension for the Basic Analyzer job type; its
            // other parts are null, 0 or false.
            var def = new BaEngDef(new PhaseEngDefExt(JobTypeCode.BasicAnalyzer.ToJobType()), null, null, null, null, null, null, null, 0, false);
            // Created as the Basic Analyzer task processor creates it.
            using (IBaEngine engine = BasicObjectCountingFactory.create(def, new ImageSize(Size, Size, 1.24f), false, new JobVersion(3, "3")))
            {
                var flr = new LockingByteArrayFlrImageData(bytes, Size, Size, Size * 2, 1f, 0f);
                flr.Lock();
                // No phase image is passed; only the fluorescence image is processed.
                engine.process(null, flr, null, null);
                flr.Unlock();
                // Single demands exactly one object with a non-zero Index and throws otherwise.
                BasicColorObject o = engine.getFlr1Objects(false).Single(c => c.Index != 0);
                BasicColorMetrics metrics = engine.getFlr1ImageMetrics();

                Assert.Equal(36 * 1.24 * 1.24, o.Area, 2);
                // 36 pixels of 1.5376 µm² each at 4000 give 221414.4, so the mean (integrated
                // intensity over area) is exactly the drawn 4000.
                Assert.Equal(4000 * 36 * 1.24 * 1.24, o.IntegratedIntensity, 0);
                Assert.Equal(4000, o.MeanIntensity, 1);
                Assert.Equal(4000, metrics.MeanIntensity, 1);
                // With one object, the image total equals that object's integrated intensity.
                Assert.Equal(o.IntegratedIntensity, metrics.TotalIntegratedIntensity_au, 0);
            }
        }
    }
}
