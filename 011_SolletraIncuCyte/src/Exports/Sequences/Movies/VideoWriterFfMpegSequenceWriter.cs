/*
 * Streams sequence images into a single video file through the FFmpeg-based VideoWriter. The
 * encoder is opened lazily, each frame is copied into a bitmap kept as LastFrame, and Add, Finish
 * and Abort all run under one lock. Finish writes the last frame once more, closes the file and
 * raises completion. Abort marks an early stop, reuses Finish to close the file, deletes it and
 * raises cancellation.
 */
using Solletra.IO;
using Solletra.Movies;

namespace Solletra.IncuCyte.Exports.Sequences.Movies
{
    public class VideoWriterFfMpegSequenceWriter : SequenceWriterBase
    {
        /// <summary>
        /// IsStopped means finished or failed, and IsStoppedEarly means Abort was called; either
        /// one blocks further frames.
        /// </summary>
        private bool IsStopped = false;
        private bool IsStoppedEarly = false;
        private System.Drawing.Bitmap LastFrame;
        private int AddedFrameCount;
        private object Lock;

        private string FileName;
        private System.Drawing.Size Size;
        private VideoWriter.Encoding Format;
        private int FrameRate;
        private double Quality;
        private bool Overwrite;

        public VideoWriterFfMpegSequenceWriter(string aFilename, System.Drawing.Size aSize, VideoWriter.Encoding aFormat, int aFrameRate, double aQuality, bool aOverwrite)
        {
            FileName = aFilename;
            Size = EnsureEven(aSize);
            Format = aFormat;
            FrameRate = aFrameRate;
            Quality = aQuality;
            Overwrite = aOverwrite;
            Lock = new object();
        }

        /// <summary>
        /// Opened on first access, so no file exists until a frame is added or Finish closes the
        /// writer.
        /// </summary>
        private VideoWriterFfMpeg _Writer = null;
        private VideoWriterFfMpeg Writer
        {
            get
            {
                if (_Writer == null)
                {
                    VideoWriterFfMpeg.Initialize3rdParty();
                    var writer = new VideoWriterFfMpeg();
                    writer.Open(FileName, writer.AdjustedWidth(Size.Width, Format, VideoWriter.SizeAdjustment.Round),
                        writer.AdjustedWidth(Size.Height, Format, VideoWriter.SizeAdjustment.Round),
                        Format, FrameRate, Quality, Overwrite);
                    _Writer = writer;
                }
                return _Writer;
            }
        }

        private System.Drawing.Size EnsureEven(System.Drawing.Size s)
        {
            if (s.Width % 2 == 0 && s.Height % 2 == 0) return s; // Already even!
            var width = (int)(s.Width + 0.25);
            var height = (int)(s.Height + 0.25);
            return new System.Drawing.Size(width, height);
        }

        public override void Add(ISequenceItem item, string filenameWithoutExtension)
        {
            Add(item, true);
        }

        /// <summary>
        /// Copies the image into a new Bitmap and keeps that copy in LastFrame for Finish.
        /// </summary>
        private void Add(ISequenceItem item, bool disposeLastFrame)
        {
            lock (Lock)
            {
                if (this.IsStopped || this.IsStoppedEarly) return; // We are either finished or stopped!
                SnAssert.NotNull(item);
                SnAssert.IsTrue(item.HasImage);

                if (LastFrame != null && disposeLastFrame)
                {
                    LastFrame.Dispose();
                    LastFrame = null;
                }
                LastFrame = new System.Drawing.Bitmap(item.Image);
                Writer.AddFrame(LastFrame, System.Drawing.Color.Black, VideoWriter.Alignment.BottomLeft);
                ++AddedFrameCount;
            }
        }

        public override void Finish()
        {
            lock (Lock)
            {
                // Already finished or failed, so Finish and Abort do nothing afterwards.
                if (IsStopped) return;

                // Re-adds the last frame as one more frame; passing false keeps Add from disposing
                // the bitmap it is copying from. During Abort, IsStoppedEarly makes that Add
                // return at once.
                if (LastFrame != null)
                {
                    this.Add(new SimpleSequenceItem(LastFrame), false);
                    LastFrame.Dispose();
                    LastFrame = null;
                }

                try
                {
                    // If no frame was ever added, the Writer getter opens the file here just
                    // before it is closed.
                    this.Writer.Close();
                }
                catch (System.Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    OnSequenceErrored(new System.EventArgs());
                    IsStopped = true;
                    return;
                }
                // Abort calls this method with IsStoppedEarly set, so an aborted sequence does not
                // raise completion.
                if (!IsStoppedEarly)
                    OnSequenceCompleted(new System.EventArgs());
                IsStopped = true;
            }
        }

        public override void Abort()
        {
            lock (Lock)
            {
                if (IsStopped || IsStoppedEarly) return; // We are either finished or stopped!

                IsStoppedEarly = true;
                // C# locks are reentrant, so Finish can take the same lock that this method
                // already holds.
                Finish(); // Just so we close and release the writer/file!

                SnIO.DeleteFile(this.FileName, 2, 200);

                OnSequenceCanceled(new System.EventArgs());
            }
        }
    }
}
