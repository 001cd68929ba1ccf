using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Movies;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class MoviePlayerViewModelTests
    {
        /// <summary>A stare-mode movie as the device stores it: one gray TIFF page per frame.</summary>
        private static byte[] GrayTiffMovie(params int[] levels)
        {
            var pages = levels.Select(l =>
            {
                var page = new Bitmap(32, 24, PixelFormat.Format24bppRgb);
                using (var g = Graphics.FromImage(page))
                    g.Clear(Color.FromArgb(l, l, l));
                return page;
            }).ToList();
            var codec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == "image/tiff");
            using (var stream = new MemoryStream())
            {
                var first = new EncoderParameters(1) { Param = { [0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.MultiFrame) } };
                pages[0].Save(stream, codec, first);
                var next = new EncoderParameters(1) { Param = { [0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage) } };
                foreach (var page in pages.Skip(1))
                    pages[0].SaveAdd(page, next);
                var flush = new EncoderParameters(1) { Param = { [0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush) } };
                pages[0].SaveAdd(flush);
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
            Assert.Equal("32,24,3", info);
        }

        [Fact]
        public void Frames_are_stretched_between_the_colour_bounds_and_playback_repeats_or_stops()
        {
            var vm = new MoviePlayerViewModel();
            vm.LoadFrames(GrayTiffMovie(50, 150, 250));
            vm.ColorMin = 100;
            vm.ColorMax = 200;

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
