/*
 * Writes uncompressed AVI through the AForge Video for Windows AVIWriter and rejects every other
 * encoding. OpenInner sets the codec, quality and frame rate on a new writer, then opens Filename
 * directly, with no working name or rename step. Close and Reset release the writer and do nothing
 * when none is open.
 */
using Solletra.Externals;
using System;
using System.Drawing;

namespace Solletra.Movies
{
    public class VideoWriterVfw : VideoWriter
    {
        public VideoWriterVfw()
        {
            
        }

        public VideoWriterVfw(string filename, int width, int height, Encoding format = Encoding.AviUncompressed, int frameRate = 25, double quality = -1, bool overwrite = false) : base(filename, width, height, format, frameRate, quality, overwrite)
        {
            
        }      

        private AForge.Video.VFW.AVIWriter? _writer;

        protected override void Initialize()
        {
            Initialize3rdParty();
            base.Initialize();
        }

        protected override void Reset()
        {
            Close();
            if (_writer != null)
            {
                _writer.Dispose();
                _writer = null;
            }
            base.Reset();
        }
        
        protected override void OpenInner()
        {
            if (Format != Encoding.AviUncompressed)
                throw new ApplicationException("Format is not supported.");
            try
            {
                _writer = new AForge.Video.VFW.AVIWriter();
                // "DIB " is a four-character codec code, padded with a space to four characters,
                // for uncompressed device-independent bitmaps.
                if (_writer.Codec.ToUpper() != "DIB ")
                    _writer.Codec = "DIB ";
                // Convert.ToInt32 rounds to the nearest whole number, so the default quality of
                // 12.9 becomes 13.
                if (_writer.Quality != System.Convert.ToInt32(Quality))
                    _writer.Quality = System.Convert.ToInt32(Quality);
                if (_writer.FrameRate != FrameRate)
                    _writer.FrameRate = FrameRate;
                _writer.Open(Filename, Width, Height);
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
                    _writer.AddFrame(frame);
                }
                catch (Exception exception)
                {
                    throw new ApplicationException("Cannot add frame.", exception);
                }
        }

        public override void Close()
        {
            // Unlike the FFMPEG writer, nothing is renamed after closing, because the file was
            // written under Filename itself.
            if (_writer != null)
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
