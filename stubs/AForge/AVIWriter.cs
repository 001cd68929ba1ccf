// Stand-in for AForge.Video.VFW.AVIWriter: writes uncompressed ("DIB ") AVI through ffmpeg
// instead of Video for Windows.
using System;
using System.Drawing;
using AForge.Video.FFMPEG;

namespace AForge.Video.VFW
{
    public class AVIWriter : IDisposable
    {
        private readonly VideoFileWriter _writer = new VideoFileWriter();

        /// <summary>Four-character code of the codec; only "DIB " (uncompressed) is written.</summary>
        public string Codec { get; set; } = "DIB ";

        public int Quality { get; set; } = -1;

        public int FrameRate { get; set; } = 25;

        public void Open(string fileName, int width, int height)
        {
            if (Codec.ToUpperInvariant() != "DIB ")
            {
                throw new NotSupportedException("Only uncompressed (DIB) AVI is written.");
            }
            _writer.Open(fileName, width, height, FrameRate, VideoCodec.Raw);
        }

        public void AddFrame(Bitmap frameImage)
        {
            _writer.WriteVideoFrame(frameImage);
        }

        public void Close()
        {
            _writer.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
