/*
 * Opens a video file with the AForge FFMPEG reader and steps through its frames, keeping the
 * current image, its 1-based frame number and descriptive metadata. SetFile resets all state,
 * opens the reader, gathers the metadata and reads the first frame. The reader only moves forward,
 * so FrameAt and PreviousFrame reopen the file with its metadata kept and read forward from the
 * start. Initialize is the shared reset used by the constructor, Dispose, reopening and failed
 * opens, and it also runs the third-party path setup each time.
 */
using AForge.Video.FFMPEG;
using Solletra.Externals;
using System;
using System.Drawing;
using System.IO;

namespace Solletra.Movies
{
    public class VideoLoader : IDisposable
    {
        public VideoLoader()
        {
            Initialize();
        }

        public VideoLoader(string videoFile) : this()
        {
            SetFile(videoFile);
        }

        /// <summary>
        /// Null while no file is open; SetFile replaces it on every call, and FrameAt does so
        /// through SetFile.
        /// </summary>
        private VideoFileReader? _reader;
        public string? VideoFile { get; private set; }
        public string? VideoInformation { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public long FrameCount { get; private set; }
        public int FrameRate { get; private set; }
        private float _PlayFrameRate;
        /// <summary>
        /// Values of 0.1 or less are stored as 0.1, so the -1f assigned by Initialize actually
        /// leaves 0.1 rather than -1.
        /// </summary>
        public float PlayFrameRate
        {
            get => _PlayFrameRate;
            set { if (value > 0.1f) _PlayFrameRate = value; else _PlayFrameRate = 0.1f; }
        }
        /// <summary>
        /// -1 after a reset; NextFrame raises it to 0 and then to 1 on the first successful read,
        /// so a freshly opened file shows frame 1.
        /// </summary>
        public long CurrentFrameNumber { get; private set; }
        /// <summary>
        /// Owned by the loader: a reset and each successful NextFrame dispose the previous image,
        /// so a caller must not keep using a frame after moving on.
        /// </summary>
        public Image? CurrentFrame { get; private set; }

        public void Dispose()
        {
            // Dispose only resets state, so the same instance can be given a new file afterwards
            // with SetFile.
            Initialize();
        }

        /// <summary>
        /// With keepVideoInformation set, the size, frame counts, rates and description survive,
        /// while the reader, file name and current frame are still cleared.
        /// </summary>
        private void Initialize(bool keepVideoInformation = false)
        {
            Initialize3rdParty();
            if (_reader != null)
            {
                // The reader is closed before it is disposed.
                if (_reader.IsOpen)
                    _reader.Close();
                _reader.Dispose();
                _reader = null;
            }
            // The file name is cleared even when metadata is kept, so reopening callers must pass
            // the name in again, as FrameAt does.
            VideoFile = null;
            if (!keepVideoInformation)
            {
                VideoInformation = null;
                Width = -1;
                Height = -1;
                FrameCount = -1;
                FrameRate = -1;
                PlayFrameRate = -1f;
            }
            CurrentFrameNumber = -1;
            if (CurrentFrame != null)
            {
                CurrentFrame.Dispose();
                CurrentFrame = null;
            }
        }

        public void SetFile(string videoFile)
        {
            SetFile(videoFile, false);
        }

        /// <summary>
        /// An empty or nonexistent path leaves the loader reset with no file and raises no error.
        /// </summary>
        private void SetFile(string videoFile, bool keepVideoInformation)
        {
            Initialize(keepVideoInformation);
            if (!String.IsNullOrEmpty(videoFile) && File.Exists(videoFile))
            {
                VideoFile = videoFile;
                _reader = new VideoFileReader();
                try
                {
                    _reader.Open(VideoFile);
                    if (!keepVideoInformation)
                        GetVideoInformation();
                    // Reads the first frame at once, so after a successful open CurrentFrame holds
                    // frame 1.
                    NextFrame();
                }
                catch
                {
                    // Any failure while opening or reading resets everything, including metadata
                    // that keepVideoInformation asked to keep, and the exception is swallowed.
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Builds a tab-aligned, multi-line text for display while also filling Width, Height,
        /// FrameCount, FrameRate and PlayFrameRate from the open reader.
        /// </summary>
        private void GetVideoInformation()
        {
            if (_reader != null)
            {
                if (_reader.IsOpen)
                {
                    VideoInformation = string.Empty;
                    VideoInformation += "Filename: \t" + Path.GetFileName(VideoFile) + Environment.NewLine;
                    VideoInformation += "Folder: \t\t" + Path.GetDirectoryName(Path.GetFullPath(VideoFile)) + "\\" + Environment.NewLine;
                    VideoInformation += Environment.NewLine;
                    VideoInformation += "Format: \t\t" + _reader.CodecName + Environment.NewLine;
                    Width = _reader.Width;
                    Height = _reader.Height;
                    VideoInformation += "Resolution: \t" + "Width=" + Width.ToString() + "Pixel " + "Height=" + Height.ToString() + "Pixel" + Environment.NewLine;
                    FrameCount = _reader.FrameCount;
                    // When the reader reports zero frames, frames are counted by reading until the
                    // reader returns null; the counted frames are not kept, and the reader is left
                    // past them.
                    if (FrameCount == 0)
                        while (_reader.ReadVideoFrame() != null)
                            FrameCount++;
                    VideoInformation += "Frame Count: \t" + FrameCount.ToString() + Environment.NewLine;
                    FrameRate = _reader.FrameRate;
                    // Playback starts at the file's own rate, for example 25 becomes 25.0f; a rate
                    // of 0 would be clamped to 0.1 by the setter.
                    PlayFrameRate = Convert.ToSingle(FrameRate);
                    VideoInformation += "Frame Rate: \t" + FrameRate.ToString();
                }
            }
        }

        public void PreviousFrame()
        {
            // At frame 1 this asks for frame 0, which FrameAt ignores, so the current frame stays
            // as it is.
            FrameAt(CurrentFrameNumber - 1);
        }

        /// <summary>
        /// Numbers outside 1 to FrameCount are ignored. Otherwise the file is reopened at frame 1
        /// and read forward; for example, going from frame 10 to frame 3 reopens the file, then two
        /// NextFrame calls reach 3, so the cost grows with the target number.
        /// </summary>
        public void FrameAt(long frameNumber)
        {
            if (frameNumber >= 1 && frameNumber <= FrameCount)
            {
                // Keeping the metadata avoids rebuilding the description, and with it any frame
                // counting by reading the whole file.
                SetFile(VideoFile??String.Empty, true);
                if (_reader != null)
                    if (_reader.IsOpen && FrameCount > 0)
                        while (CurrentFrameNumber != frameNumber)
                        {
                            long framesBefore = CurrentFrameNumber;
                            NextFrame();
                            // Stops when a read brings no new frame, so a stream shorter than
                            // FrameCount cannot make the loop spin forever.
                            if (CurrentFrameNumber == framesBefore)
                                break;
                        }
            }
        }

        public void NextFrame()
        {
            if (_reader != null)
            {
                if (_reader.IsOpen && FrameCount > 0)
                {
                    // Turns the reset value -1 into 0, so that the first successful read gives
                    // frame 1.
                    if (CurrentFrameNumber < 1)
                        CurrentFrameNumber = 0;
                    if (CurrentFrameNumber <= FrameCount)
                    {
                        // The old frame is kept aside so that it can be restored if the read
                        // fails, and it is released only once a replacement exists.
                        Image? lastFrame = CurrentFrame;
                        CurrentFrame = null;
                        CurrentFrame = _reader.ReadVideoFrame();
                        if (CurrentFrame != null)
                        {
                            CurrentFrameNumber++;
                            if (lastFrame != null)
                            {
                                lastFrame.SafeDisposeCollect();
                                lastFrame = null;
                            }
                        }
                        else
                        {
                            // At the end of the stream, CurrentFrame and CurrentFrameNumber stay
                            // on the last frame that was read.
                            CurrentFrame = lastFrame;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public and static, so the path setup can run before any loader is created.
        /// </summary>
        public static void Initialize3rdParty()
        {
            InitializeAForgeNet();
        }

        private static void InitializeAForgeNet()
        {
            PathAndAssemblyInitialization.InitializeAssemblyAndPath("AForge.NET", "Visual C++");
        }
    }
}
