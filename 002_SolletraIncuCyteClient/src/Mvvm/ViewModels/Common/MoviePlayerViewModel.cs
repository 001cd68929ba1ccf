using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.Movies;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Movies;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// The deep view's movie player: plays the frames of a stare-mode movie, scaled between the
    /// colour bounds, at a chosen rate, and exports them as a movie file.
    /// </summary>
    public class MoviePlayerViewModel : IcViewModelBase
    {
        private readonly List<Bitmap> _frames = new List<Bitmap>();
        private IMoviePlayerApi _api;
        private ScanVesselImageStackIdentifier _identifier;

        /// <summary>The formats a movie is exported in.</summary>
        public static readonly VideoWriter.Encoding[] MovieEncodings =
            { VideoWriter.Encoding.Mpeg4, VideoWriter.Encoding.AviMpeg4, VideoWriter.Encoding.AviUncompressed, VideoWriter.Encoding.Wmv1 };

        public virtual bool Playing { get; set; }

        public virtual bool Repeat { get; set; } = true;

        /// <summary>Zero-based index of the frame shown.</summary>
        public virtual int Index { get; set; }

        [BindableProperty(false)]
        public int DisplayIndex => Index + 1;

        public virtual int TotalFrameCount { get; protected set; }

        /// <summary>Playback rate; the movie's length follows it.</summary>
        public virtual int FPS { get; set; } = 1;

        /// <summary>The rate the frames were collected at.</summary>
        public virtual int CollectedFPS { get; protected set; } = 1;

        public virtual double MovieDurationSeconds { get; protected set; }

        public virtual float ColorMin { get; set; }

        public virtual float ColorMax { get; set; } = ushort.MaxValue;

        public virtual Size MovieFrameSize { get; protected set; }

        public virtual string MovieDescription { get; protected set; }

        /// <summary>
        /// Takes the loaded movie: its TIFF pages are the frames; the colour bounds come from the
        /// deep view's autoscale.
        /// </summary>
        [Command(false)]
        public void Initialize(SSAMovieImage movie, IMoviePlayerApi api, ScanVessel vessel, ScanVesselImageStackIdentifier identifier,
            float colorMin, float colorMax, ScanDateTime firstScanTime)
        {
            _api = api;
            _identifier = identifier;
            LoadFrames(movie.ImageBytes);
            var channel = vessel.ImageChannels.Colors.Collected.First();
            if (channel.GetStareTime() > 0)
                CollectedFPS = Math.Max(1, (int)Math.Round(channel.GetFrameCount() / (double)channel.GetStareTime()));
            ColorMin = colorMin;
            ColorMax = colorMax;
            MovieDescription = $"Movie - VID{identifier.VesselID} {identifier.Swell} Image {identifier.SwellSite.ValueZeroBased + 1}, "
                + $"{(identifier.ScanDateTime.ToDateTime() - firstScanTime.ToDateTime()).TotalHours:0.##} h";
            FPS = CollectedFPS;
        }

        /// <summary>The frames of a multi-page TIFF.</summary>
        [Command(false)]
        public void LoadFrames(byte[] movieBytes)
        {
            using (var stream = new MemoryStream(movieBytes))
            using (var image = Image.FromStream(stream))
            {
                int count = image.GetFrameCount(FrameDimension.Page);
                for (int i = 0; i < count; i++)
                {
                    image.SelectActiveFrame(FrameDimension.Page, i);
                    _frames.Add(new Bitmap(image));
                }
                MovieFrameSize = image.Size;
            }
            Index = 0;
            TotalFrameCount = _frames.Count;
            OnFPSChanged();
        }

        protected void OnFPSChanged()
        {
            MovieDurationSeconds = FPS > 0 ? TotalFrameCount / (double)FPS : 0;
        }

        /// <summary>The frame at Index, scaled between the colour bounds.</summary>
        [Command(false)]
        public Image GetCurrentFrame() => _frames.Count == 0 ? null : ScaledFrame(Index);

        /// <summary>Moves on a frame; at the end it starts over when repeating, else it stops.</summary>
        [Command(false)]
        public Image GetNextFrame()
        {
            if (_frames.Count == 0)
                return null;
            if (Index + 1 < _frames.Count)
                Index++;
            else if (Repeat)
                Index = 0;
            else
                Playing = false;
            return ScaledFrame(Index);
        }

        /// <summary>
        /// A copy of frame index whose gray levels ColorMin..ColorMax are stretched to black..white. The bounds are
        /// the deep view's, in the 16-bit image's levels; an 8-bit movie level v stands for v * 257 of those.
        /// </summary>
        [Command(false)]
        public Bitmap ScaledFrame(int index)
        {
            var source = _frames[index];
            float range = Math.Max(1f, ColorMax - ColorMin);
            var levels = new byte[256];
            for (int v = 0; v < 256; v++)
                levels[v] = (byte)Math.Max(0, Math.Min(255, Math.Round((v * 257f - ColorMin) * 255f / range)));
            var area = new Rectangle(Point.Empty, source.Size);
            var result = new Bitmap(source.Width, source.Height, PixelFormat.Format24bppRgb);
            var from = source.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            var to = result.LockBits(area, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            var bytes = new byte[from.Stride * from.Height];
            Marshal.Copy(from.Scan0, bytes, 0, bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = levels[bytes[i]];
            Marshal.Copy(bytes, 0, to.Scan0, Math.Min(bytes.Length, to.Stride * to.Height));
            source.UnlockBits(from);
            result.UnlockBits(to);
            return result;
        }

        /// <summary>
        /// Asks where to export, then writes the movie in the background while the status window
        /// shows its progress.
        /// </summary>
        public void LaunchExport()
        {
            Playing = false;
            var prefs = _api.UserPrefs();
            MoviePlayerExportSetupViewModel setup = null;
            var result = WindowingService.ShowDialog<MoviePlayerExportSetupViewModel>(this, ViewIdentifiers.DeepView.Movies.MovieExportSetupID,
                "Export Movie", this, null, vm =>
                {
                    setup = vm;
                    vm.Folder = string.IsNullOrEmpty(prefs.ExportSequenceLastFolder)
                        ? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) : prefs.ExportSequenceLastFolder;
                    vm.FileName = $"VID{_identifier.VesselID}_{_identifier.Swell}_{_identifier.SwellSite.ValueZeroBased + 1}";
                    vm.FramesPerSecond = FPS;
                    vm.Encoding = MovieEncodings.Where(e => e.ToDescription() == prefs.ExportLastMovieFileName).DefaultIfEmpty(VideoWriter.Encoding.Mpeg4).First();
                });
            if (result != MessageResult.OK)
                return;
            prefs.ExportSequenceLastFolder = setup.Folder;
            prefs.ExportLastMovieFileName = setup.Encoding.ToDescription();
            var status = WindowingService.Show<MoviePlayerExportStatusViewModel>(this, ViewIdentifiers.DeepView.Movies.MovieExportStatusID,
                "Movie Export", this, null, vm => vm.TotalFrameCount = TotalFrameCount);
            var messages = this.GetRequiredService<IExportMessageService>();
            Task.Run(() => ExportMovie(setup.FullPath, setup.Encoding, setup.FramesPerSecond, status)).ContinueWith(t =>
            {
                if (status != null)
                {
                    status.Completed = true;
                    // Closed before the message boxes below: a window under a modal box ignores its close on Mono.
                    WindowingService.Close(status.UniqueId);
                }
                if (t.IsFaulted)
                    messages.MoviePlayerExportFinishedWithErrors(this, t.Exception.GetBaseException().Message);
                else if (t.Result == null)
                    messages.ExportCancelled(this);
                else if (t.Result.Any())
                    messages.MoviePlayerExportFinishedWithErrors(this, "Frames not exported: " + string.Join(", ", t.Result.Select(i => i + 1)));
                else if (messages.MoviePlayerExportFinishedWithoutErrors(this))
                    System.Diagnostics.Process.Start(setup.Folder);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Writes every frame, scaled as shown, to filename; returns the indexes of frames that
        /// failed, or null when cancelled.
        /// </summary>
        [Command(false)]
        public IList<int> ExportMovie(string filename, VideoWriter.Encoding encoding, int fps, MoviePlayerExportStatusViewModel status)
        {
            var failed = new List<int>();
            var writer = new VideoWriterFfMpegSequenceWriter(filename, MovieFrameSize, encoding, fps, 100, true);
            for (int i = 0; i < _frames.Count; i++)
            {
                if (status != null && status.IsCancelled)
                {
                    writer.Abort();
                    return null;
                }
                try
                {
                    using (var frame = ScaledFrame(i))
                        writer.Add(new SimpleSequenceItem(frame), null);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    failed.Add(i);
                }
                if (status != null)
                    status.Frame = i + 1;
            }
            writer.Finish();
            return failed;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Playing = false;
            _frames.ForEach(f => f.Dispose());
            _frames.Clear();
        }
    }
}
