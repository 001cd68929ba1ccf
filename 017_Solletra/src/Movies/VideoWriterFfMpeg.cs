/*
 * Writes video through the AForge FFMPEG file writer and accepts the five named encodings.
 * OpenInner chooses a codec and writes to a working name formed by adding the encoding's extension
 * to Filename; Close finishes that file and renames it to Filename. Reset closes the writer and
 * then clears the working name and the frame-rate override. It runs both during construction and
 * at the start of every base Open.
 */
using Solletra.Externals;
using System;
using System.Drawing;
using System.IO;

namespace Solletra.Movies
{
	public class VideoWriterFfMpeg : VideoWriter
	{
		public VideoWriterFfMpeg()
        {
            
        }

        public VideoWriterFfMpeg(string filename, int width, int height, Encoding format = Encoding.AviUncompressed, int frameRate = 25, double quality = -1, bool overwrite = false) : base(filename, width, height, format, frameRate, quality, overwrite)
        {
            
        }

        private AForge.Video.FFMPEG.VideoFileWriter? _writer;
        private string? _internalFilename = null;
        /// <summary>
        /// When above zero, this value replaces FrameRate as the file's rate, and each frame is
        /// written several times. For example, 60 with a FrameRate of 25 opens the file at 60 fps
        /// and writes every frame 60 - 25 + 1 = 36 times.
        /// </summary>
        private int _specialFrameRate = -1; // -1 = not used.

        /// <summary>
        /// Runs from the base constructor, so the library path setup happens before any writer is
        /// created.
        /// </summary>
        protected override void Initialize()
        {
            Initialize3rdParty();
            base.Initialize();
        }

        protected override void Reset()
        {
            // Close must come before the working name is cleared, because Close needs that name to
            // rename the finished file.
            Close();
            if (_writer != null)
            {
                _writer.Dispose();
                _writer = null;
            }
            _internalFilename = null;
            _specialFrameRate = -1;
            base.Reset();
        }

        protected override void OpenInner()
        {
            if (Format != Encoding.AviUncompressed &&
                Format != Encoding.AviMpeg4 &&
                Format != Encoding.Mpeg4 &&
                Format != Encoding.Wmv1 &&
                Format != Encoding.Wmv2)
                throw new ApplicationException("Format is not supported.");
            // The base Open only rejects negative sizes; callers can meet this rule by using
            // AdjustedWidth and AdjustedHeight with AviUncompressed.
            if (Width % 8 != 0 || Height % 8 != 0)
                if (Format == Encoding.AviUncompressed)
                    throw new ApplicationException("Video file resolution must be a multiple of eight for uncompressed AVI.");

            try
            {
                _writer = new AForge.Video.FFMPEG.VideoFileWriter();
                int frameRate = FrameRate;
                if (_specialFrameRate > 0)
                    frameRate = _specialFrameRate;
                var codec = AForge.Video.FFMPEG.VideoCodec.Default;
                switch (Format)
                {
                    case Encoding.AviUncompressed:
                        codec = AForge.Video.FFMPEG.VideoCodec.Raw;
                        // Example: a Filename of "clip" is written as "clip.avi" and renamed back
                        // to "clip" in Close; "clip.avi" would be written as "clip.avi.avi".
                        _internalFilename = Filename + ".avi";
                        break;
                    case Encoding.AviMpeg4:
                        codec = AForge.Video.FFMPEG.VideoCodec.MPEG4;
                        _internalFilename = Filename + ".avi";
                        break;
                    case Encoding.Mpeg4:
                        codec = AForge.Video.FFMPEG.VideoCodec.MPEG4;
                        _internalFilename = Filename + ".mp4";
                        break;
                    case Encoding.Wmv1:
                        codec = AForge.Video.FFMPEG.VideoCodec.WMV1;
                        _internalFilename = Filename + ".wmv";
                        break;
                    case Encoding.Wmv2:
                        codec = AForge.Video.FFMPEG.VideoCodec.WMV2;
                        _internalFilename = Filename + ".wmv";
                        break;
                }
                // Quality is passed only for codecs other than Raw.
                if(codec != AForge.Video.FFMPEG.VideoCodec.Raw)
                    _writer.Open(_internalFilename, Width, Height, frameRate, codec, Quality);
                else
                    _writer.Open(_internalFilename, Width, Height, frameRate, codec);
            }
            catch (Exception exception)
            {
                // A partly opened writer is released before the error is wrapped and rethrown.
                Reset();
                throw new ApplicationException("Cannot create/open video file.", exception);
            }
        }

        protected override void AddFrameInner(Bitmap frame)
        {
            if (_writer != null)
                try
                {
                    if(_specialFrameRate > 0)
                        for (int i = 0; i < _specialFrameRate - FrameRate + 1; i++)
                            _writer.WriteVideoFrame(frame);
                    else
                        _writer.WriteVideoFrame(frame);
                }
                catch (Exception exception)
                {
                    throw new ApplicationException("Cannot add frame.", exception);
                }
        }

        /// <summary>
        /// The writer is disposed even when closing fails, but the rename is reached only after a
        /// successful close.
        /// </summary>
        public override void Close()
        {
            if (_writer != null)
            {
                try
                {
                    _writer.Close();
                }
                catch (Exception exception)
                {
                    throw new ApplicationException("Cannot close video file.", exception);
                }
                finally
                {
                    _writer.Dispose();
                    _writer = null;
                }
                // After the rename the two names are equal, so the file is not moved twice.
                if (Filename != _internalFilename && File.Exists(_internalFilename))
                {
                    File.Move(_internalFilename, Filename);
                    _internalFilename = Filename;
                }
            }
        }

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
