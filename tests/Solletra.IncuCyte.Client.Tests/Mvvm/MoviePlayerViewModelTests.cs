/*
 * Tests the movie player view model on stare-mode movies built in memory as gray TIFFs. It covers
 * export to an uncompressed AVI, checked with ffprobe, and display of frames stretched between
 * colour bounds, with repeat or stop at the end. It also covers the order in which the export flow
 * closes its status window and shows the finished message. The export test needs ffprobe on the
 * PATH. LaunchExport works in the background, so its test waits on an event that the finished
 * message sets.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Movies;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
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
                // Little-endian TIFF header: the byte order mark II, then the magic number 42 as a
                // short.
                w.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
                // The first image directory starts at offset 8, right after the header.
                w.Write(8);
                for (int page = 0; page < levels.Length; page++)
                {
                    // Pixels follow their directory, which holds 2 bytes of entry count, nine
                    // 12-byte entries and a 4-byte next offset; for the first page that is 8 + 2 +
                    // 108 + 4 = 122.
                    int pixels = (int)stream.Position + 2 + 9 * 12 + 4;
                    // The next directory follows this page's 768 pixel bytes, so after the first
                    // page it is at 122 + 768 = 890. An offset of 0 ends the chain on the last
                    // page.
                    int next = page + 1 < levels.Length ? pixels + width * height : 0;
                    w.Write((short)9);
                    // The entries are width, height, 8 bits per sample, no compression, black is
                    // zero, strip offset, one sample per pixel, all rows in one strip, and the
                    // strip's byte count. Type 3 is SHORT and type 4 is LONG.
                    foreach (var entry in new[] { new[] { 256, 4, width }, new[] { 257, 4, height }, new[] { 258, 3, 8 }, new[] { 259, 3, 1 },
                        new[] { 262, 3, 1 }, new[] { 273, 4, pixels }, new[] { 277, 3, 1 }, new[] { 278, 4, height }, new[] { 279, 4, width * height } })
                    {
                        w.Write((short)entry[0]);
                        w.Write((short)entry[1]);
                        w.Write(1);
                        // Each entry has count 1 and its value written as a 4-byte int. In
                        // little-endian order this leaves a SHORT value in the first two bytes of
                        // the value field.
                        w.Write(entry[2]);
                    }
                    w.Write(next);
                    // Every pixel of a page gets the same level, so each frame is one uniform
                    // gray.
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

            // The returned collection lists failures; an empty one means every frame was written.
            var failed = vm.ExportMovie(file, VideoWriter.Encoding.AviUncompressed, 5, new MoviePlayerExportStatusViewModel());

            Assert.Empty(failed);
            var bytes = File.ReadAllBytes(file);
            // An AVI is a RIFF file: the RIFF tag at byte 0, a 4-byte size, then the form type at
            // byte 8.
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.Equal("AVI ", System.Text.Encoding.ASCII.GetString(bytes, 8, 4));
            // ffprobe decodes the first video stream and prints its width, height and the number
            // of frames read, separated by commas.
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
            // The bounds are on a 16-bit scale. Multiplying an 8-bit level by 257 gives the same
            // level on that scale, so the stretch runs from gray 100 to gray 200.
            vm.ColorMin = 100 * 257;
            vm.ColorMax = 200 * 257;

            // Level 50 is below the lower bound and maps to 0. Level 150 is halfway: (150 - 100) /
            // 100 * 255 = 127.5. Level 250 is above the upper bound and clips to 255.
            Assert.Equal(0, ((Bitmap)vm.GetCurrentFrame()).GetPixel(5, 5).R);
            Assert.InRange(((Bitmap)vm.GetNextFrame()).GetPixel(5, 5).R, 125, 130);
            Assert.Equal(255, ((Bitmap)vm.GetNextFrame()).GetPixel(5, 5).R);

            vm.Repeat = true;
            vm.Playing = true;
            // After the third frame with Repeat on, the next frame wraps to index 0 and playback
            // continues.
            vm.GetNextFrame();
            Assert.Equal(0, vm.Index);
            Assert.True(vm.Playing);

            vm.Index = 2;
            vm.Repeat = false;
            // Without Repeat the last frame stays current and Playing turns off.
            vm.GetNextFrame();
            Assert.Equal(2, vm.Index);
            Assert.False(vm.Playing);
        }

        // The status window is closed before the "open the folder?" box, which would keep it open on Mono.
        [Fact]
        public void LaunchExport_closes_the_status_window_before_the_finished_box_shows()
        {
            var vm = new MoviePlayerViewModel();
            vm.LoadFrames(GrayTiffMovie(40, 120));
            var api = new Mock<IMoviePlayerApi>();
            api.Setup(a => a.UserPrefs()).Returns(new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "MoviePlayerViewModelTests.prefs"), skipLoad: true));
            // The API and identifier are private fields set through reflection. If either field is
            // renamed, GetField returns null and this line throws.
            typeof(MoviePlayerViewModel).GetField("_api", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(vm, api.Object);
            typeof(MoviePlayerViewModel).GetField("_identifier", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(vm, new ScanVesselImageStackIdentifier(3, new ScanDateTime(2026, 1, 2, 3, 0), new Swell(0, 0), new SwellSite(0)));
            var windows = new Mock<IWindowingService>();
            // The dialog mock runs the view model's setup action on a fresh setup view model. It
            // then overrides the folder and encoding so the export writes an uncompressed AVI to
            // the temp folder. Returning OK lets the export go on.
            windows.Setup(w => w.ShowDialog(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<SnViewModelBase>(), It.IsAny<object>(),
                    It.IsAny<System.Action<MoviePlayerExportSetupViewModel>>()))
                .Callback<object, string, string, SnViewModelBase, object, System.Action<MoviePlayerExportSetupViewModel>>((o, d, c, p, a, setup) =>
                {
                    var export = new MoviePlayerExportSetupViewModel();
                    setup(export);
                    export.Folder = Path.GetTempPath();
                    export.Encoding = VideoWriter.Encoding.AviUncompressed;
                })
                .Returns(MessageResult.OK);
            var status = new MoviePlayerExportStatusViewModel();
            // Show hands back the status view model held here, so the test can read Completed and
            // match its UniqueId against Close calls.
            windows.Setup(w => w.Show(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<SnViewModelBase>(), It.IsAny<object>(),
                It.IsAny<System.Action<MoviePlayerExportStatusViewModel>>())).Returns(status);
            var messages = new Mock<IExportMessageService>();
            bool closedFirst = false;
            var shown = new ManualResetEventSlim();
            messages.Setup(m => m.MoviePlayerExportFinishedWithoutErrors(vm)).Callback(() =>
            {
                // Records whether Close had already been called with the status window's id at the
                // moment the finished message is shown.
                closedFirst = windows.Invocations.Any(i => i.Method.Name == "Close" && status.UniqueId.Equals(i.Arguments[0]));
                shown.Set();
            });
            ((ISupportServices)vm).ServiceContainer.RegisterService(windows.Object);
            ((ISupportServices)vm).ServiceContainer.RegisterService(messages.Object);
            // A plain SynchronizationContext posts work to the thread pool. This gives the view
            // model a context to capture without a UI dispatcher.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());

            vm.LaunchExport();

            // Waits up to 30 seconds for the background export to reach the finished message.
            Assert.True(shown.Wait(30000));
            Assert.True(status.Completed);
            Assert.True(closedFirst);
        }
    }
}
