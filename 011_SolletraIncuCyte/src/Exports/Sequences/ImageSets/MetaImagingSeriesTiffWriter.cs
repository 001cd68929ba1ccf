/*
 * Collects every added sequence item into one multi-plane TIFF file. The file writer is created on
 * the first Add that passes validation, using that call's filename. Each later item is appended
 * through the base class's Add overload, whatever filename is passed. Finish closes the file and
 * raises completion, or aborts if no file was ever created.
 */
using Solletra.Drawing.Tiffs;

namespace Solletra.IncuCyte.Exports.Sequences.ImageSets
{
    public class MetaImagingSeriesTiffWriter : MetaSequenceWriterBase
    {
        #region MetaImagingSeriesTiffWriter

        public static string DotlessExtension => MetaImagingSeriesTiffFileWriter.DotlessExtension;

        public static string DisplayName => "Meta Imaging Series TIFF (Single/Multi-Plane) v1";

        public static string GetFilename(string filenameWithoutExtension, int index)
        {
            return MetaImagingSeriesTiffFileWriter.GetFilename(filenameWithoutExtension, index);
        }

        #endregion MetaImagingSeriesTiffWriter

        #region MetaSequenceWriterBase members

        protected override string BaseDisplayName => DisplayName;

        #endregion MetaSequenceWriterBase members

        private MetaImagingSeriesTiffFileWriter _tiffFile;

        public MetaImagingSeriesTiffWriter()
            : base()
        {
            _tiffFile = null;
        }

        public override void Add(ISequenceItem item, string filenameWithoutExtension)
        {
            SnAssert.NotNull(item);
            // Validation runs before the stop check, so an item with no image throws even after
            // the writer has stopped.
            if (!item.HasHdrImage && !item.HasLdrImage && !item.HasImage)
                throw new System.ArgumentException("Sequence item must have either standard, LDR or HDR image.");

            if (_stopped) return; // We are stopped!

            try
            {
                // Only the first call's filename is used; later names are ignored.
                if (_tiffFile == null)
                    _tiffFile = new MetaImagingSeriesTiffFileWriter(filenameWithoutExtension, true);

                Add(_tiffFile, item);
            }
            catch (System.Exception ex)
            {
                SnTrace.WriteLine(ex);
                _stopped = true;
                OnSequenceErrored(new System.EventArgs());
            }
        }

        public override void Finish()
        {
            // No file was created, so there is nothing to close; Abort reports cancellation
            // instead.
            if (_tiffFile == null)
            {
                Abort();
                return;
            }

            Close(_tiffFile);
            OnSequenceCompleted(new System.EventArgs());
        }
    }
}
