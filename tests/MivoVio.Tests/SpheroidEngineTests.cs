/*
 * Runs the spheroid engine on a synthetic brightfield image and compares how many spheroids it
 * finds with and without well masking. Count builds the engine the way the spheroid task processor
 * does, locks the image around process, checks the engine version and reads the brightfield
 * metrics. The test expects masking to drop one of the two dark squares.
 */
using MivoVio.Spheroid;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Xunit;

namespace MivoVio.Tests
{
    public class SpheroidEngineTests
    {
        private const int Size = 40;

        /// <summary>A bright brightfield image with a dark spheroid in the middle and one in a corner.</summary>
        private static LockingByteArrayImage8uC1Data Brightfield()
        {
            byte[] bytes = new byte[Size * Size];
            for (int p = 0; p < bytes.Length; p++) bytes[p] = 200;
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                {
                    // One 4 x 4 dark square sits at rows and columns 18 to 21, the middle, and one
                    // at 1 to 4, the corner.
                    bytes[(18 + r) * Size + 18 + c] = 20;
                    bytes[(1 + r) * Size + 1 + c] = 20;
                }
            return new LockingByteArrayImage8uC1Data(bytes, Size, Size, Size);
        }

        private static int Count(bool wellMasked)
        {
            // Created as the spheroid task processor creates it.
            using (ISpheroidEngine engine = SpheroidFactory.create(null, new ImageSize(Size, Size, 1.24f), wellMasked, new JobVersion(3, "3")))
            {
                var bf = Brightfield();
                bf.Lock();
                // The same image is passed as both of the first two inputs.
                engine.process(bf, bf, null, null, null);
                bf.Unlock();
                Assert.Equal(3, engine.GetVersion());
                return engine.getBfImageMetrics().Count;
            }
        }

        [Fact]
        public void AWholeWellImageCountsOnlyTheSpheroidsInsideTheWell()
        {
            Assert.Equal(2, Count(false));
            Assert.Equal(1, Count(true));
        }
    }
}
