// Stand-in for AForge.Video.FFMPEG.VideoFileWriter: frames are piped as raw BGR24 into ffmpeg,
// which encodes them.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace AForge.Video.FFMPEG
{
    public enum VideoCodec
    {
        Default,
        MPEG4,
        WMV1,
        WMV2,
        Raw
    }

    public class VideoFileWriter : IDisposable
    {
        private Process _ffmpeg;
        private Stream _input;
        private readonly StringBuilder _errors = new StringBuilder();
        private byte[] _frameBytes;

        public int Width { get; private set; }

        public int Height { get; private set; }

        public bool IsOpen => _ffmpeg != null;

        public void Open(string fileName, int width, int height, int frameRate, VideoCodec codec)
        {
            Open(fileName, width, height, frameRate, codec, -1);
        }

        /// <summary>
        /// Quality runs from 0 (smallest file) to 100 (best picture); a negative value leaves it
        /// to the encoder. It does not apply to Raw.
        /// </summary>
        public void Open(string fileName, int width, int height, int frameRate, VideoCodec codec, double quality)
        {
            Close();
            Width = width;
            Height = height;
            _frameBytes = new byte[width * 3 * height];
            var args = new StringBuilder("-v error -y -f rawvideo -pix_fmt bgr24");
            args.AppendFormat(CultureInfo.InvariantCulture, " -s {0}x{1} -r {2} -i -", width, height, frameRate);
            switch (codec)
            {
                case VideoCodec.Raw: args.Append(" -c:v rawvideo -pix_fmt bgr24"); break;
                case VideoCodec.MPEG4: args.Append(" -c:v mpeg4 -pix_fmt yuv420p"); break;
                case VideoCodec.WMV1: args.Append(" -c:v wmv1 -pix_fmt yuv420p"); break;
                case VideoCodec.WMV2: args.Append(" -c:v wmv2 -pix_fmt yuv420p"); break;
                default: args.Append(" -pix_fmt yuv420p"); break;
            }
            if (codec != VideoCodec.Raw && quality >= 0)
            {
                // ffmpeg's scale runs from 2 (best) to 31 (worst).
                int q = (int)Math.Round(31 - Math.Min(quality, 100) / 100.0 * 29);
                args.AppendFormat(CultureInfo.InvariantCulture, " -q:v {0}", q);
            }
            args.Append(' ').Append(FfmpegProcess.Quote(fileName));
            _ffmpeg = FfmpegProcess.Start("ffmpeg", args.ToString(), _errors);
            _input = _ffmpeg.StandardInput.BaseStream;
        }

        /// <summary>
        /// Adds one frame; it is drawn at the size given to Open.
        /// </summary>
        public void WriteVideoFrame(Bitmap frame)
        {
            if (!IsOpen)
            {
                throw new IOException("The video file is not open.");
            }
            using (var bgr = new Bitmap(Width, Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bgr))
                {
                    g.DrawImage(frame, new Rectangle(0, 0, Width, Height));
                }
                BitmapData data = bgr.LockBits(new Rectangle(0, 0, Width, Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0; y < Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, _frameBytes, y * Width * 3, Width * 3);
                }
                bgr.UnlockBits(data);
            }
            _input.Write(_frameBytes, 0, _frameBytes.Length);
        }

        /// <summary>
        /// Ends the stream and waits for ffmpeg to finish the file.
        /// </summary>
        public void Close()
        {
            if (_ffmpeg == null)
            {
                return;
            }
            Process ffmpeg = _ffmpeg;
            _ffmpeg = null;
            _input.Close();
            ffmpeg.WaitForExit();
            int exitCode = ffmpeg.ExitCode;
            ffmpeg.Dispose();
            if (exitCode != 0)
            {
                throw new IOException("ffmpeg failed to write the video: " + _errors);
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
