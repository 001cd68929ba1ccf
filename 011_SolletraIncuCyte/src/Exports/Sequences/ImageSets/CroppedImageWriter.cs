/*
 * Writes each item as an image file whose pixels come from the supplied frame generator rather
 * than from the item's stored bytes. It reuses the stop flag, retry policy and error handling of
 * BulkImageWriter, and inherits its Finish and Abort unchanged.
 */
using System;
using Solletra.Commands;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.IO;

namespace Solletra.IncuCyte.Exports.Sequences.ImageSets
{
    public class CroppedImageWriter : BulkImageWriter, ISequenceWriter, ISequenceEventer
    {
        private System.Drawing.RectangleF CropPercent;
        private System.Drawing.Size DestinationSize;

        /// <summary>
        /// Builds the frame to write for an item; Add owns the returned image and disposes it.
        /// </summary>
        private readonly Func<ISequenceItem, System.Drawing.Image> FrameGenerator;

        public CroppedImageWriter(Func<ISequenceItem, System.Drawing.Image> frameGenerator,
            System.Drawing.RectangleF cropPercent, System.Drawing.Size destinationSize) : base()
        {
            SnAssert.NotNull(frameGenerator);
            FrameGenerator = frameGenerator;
            CropPercent = cropPercent;
            DestinationSize = destinationSize;
        }

        public override void Add(ISequenceItem item, string filenameWithoutExtension)
        {
            if (_stopped) return; // We are stopped!

            SnAssert.NotNull(item, filenameWithoutExtension);
            SnAssert.IsTrue(item.HasBytes);

            string filename = filenameWithoutExtension + "." + item.DotlessExtension;
            // The output encoding follows the item's extension, so the same extension names the
            // file and picks its format.
            var imageFormat = item.DotlessExtension.ImageFormatFromExtension();
            try
            {
                // The generated frame is disposed after the retried write finishes or fails.
                using (var image = FrameGenerator(item))
                {
                    var writeFileCommand = new WriteImageFileCommand(filename, image, imageFormat, 90, TiffHandler.TiffCompression.Lzw, false);
                    var retry = new RetrySpec { MaxAttemptCount = 5, RetryWaitDurationMillisec = 100 };
                    var retryingCommandExecuter = new RetryingCommandExecuter(writeFileCommand, retry);
                    retryingCommandExecuter.Execute();
                }
            }
            catch (System.Exception ex)
            {
                SnTrace.WriteLine(ex);
                _stopped = true;
                OnSequenceErrored(new System.EventArgs());
            }
        }
    }
}
