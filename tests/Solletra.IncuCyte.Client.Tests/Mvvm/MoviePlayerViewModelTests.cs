using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Movies;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class MoviePlayerViewModelTests
    {
        /// <summary>
        /// A stare-mode movie as the device stores it: an 8-bit gray TIFF, one uncompressed page
        /// of 32x24 pixels per frame.
        /// </summary>
        private static byte[] GrayTiffMovie(params int[] levels)
        {
            const int width = 32, height = 24;
            using (var stream = new MemoryStream())
            using (var w = new BinaryWriter(stream))
            {
                w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                w.Write(8);
                for (int page = 0; page < levels.Length; page++)
                {
                    int pixels = (int)stream.Position + 2 + 9 * 12 + 4;
                    int next = page + 1 < levels.Length ? pixels + width * height : 0;
                    w.Write((short)9);
                    foreach (var entry in new[] { new[] { 256, 4, width }, new[] { 257, 4, height }, new[] { 258, 3, 8 }, new[] { 259, 3, 1 },
                        new[] { 262, 3, 1 }, new[] { 273, 4, pixels }, new[] { 277, 3, 1 }, new[] { 278, 4, height }, new[] { 279, 4, width * height } })
                    {
                        w.Write((short)entry[0]);
                        w.Write((short)entry[1]);
                        w.Write(1);
                        w.Write(entry[2]);
                    }
                    w.Write(next);
                    w.Write(Enumerable.Repeat((byte)levels[page], width * height).ToArray());
                }
                return stream.ToArray();
            }
        }

        [Fact]
        public void Export_writes_every_frame_to_an_uncompressed_avi()
        {
            var vm = new MoviePlayerViewModel();
            vm.LoadFrames(GrayTiffMovie(40, 120, 200));
            string file = Path.Combine(Path.GetTempPath(), "movie-player-export.avi");
            File.Delete(file);

            var failed = vm.ExportMovie(file, VideoWriter.Encoding.AviUncompressed, 5, new MoviePlayerExportStatusViewModel());

            Assert.Empty(failed);
            var bytes = File.ReadAllBytes(file);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.Equal("AVI ", System.Text.Encoding.ASCII.GetString(bytes, 8, 4));
            var probe = Process.Start(new ProcessStartInfo("ffprobe",
                $"-v error -count_frames -select_streams v:0 -show_entries stream=nb_read_frames,width,height -of csv=p=0 \"{file}\"")
                { RedirectStandardOutput = true, UseShellExecute = false });
            string info = probe.StandardOutput.ReadToEnd().Trim();
            probe.WaitForExit();
            // The writer closes a movie by writing its last frame once more.
            Assert.Equal("32,24,4", info);
        }

        [Fact]
        public void Frames_are_stretched_between_the_colour_bounds_and_playback_repeats_or_stops()
        {
            var vm = new MoviePlayerViewModel();
            vm.LoadFrames(GrayTiffMovie(50, 150, 250));
            vm.ColorMin = 100 * 257;
            vm.ColorMax = 200 * 257;

            Assert.Equal(0, ((Bitmap)vm.GetCurrentFrame()).GetPixel(5, 5).R);
            Assert.InRange(((Bitmap)vm.GetNextFrame()).GetPixel(5, 5).R, 125, 130);
            Assert.Equal(255, ((Bitmap)vm.GetNextFrame()).GetPixel(5, 5).R);

            vm.Repeat = true;
            vm.Playing = true;
            vm.GetNextFrame();
            Assert.Equal(0, vm.Index);
            Assert.True(vm.Playing);

            vm.Index = 2;
            vm.Repeat = false;
            vm.GetNextFrame();
            Assert.Equal(2, vm.Index);
            Assert.False(vm.Playing);
        }
    }
}
