namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    using Solletra.Drawing;
    using Solletra.Drawing.Tiffs;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

    using System.Collections.Generic;

    /// <summary>
    /// This is a serializable form of SwColorTaskResult, holding labels as TIFF bytes without the
    /// background image or histogram.
    /// </summary>
    public class SwColorTaskResultState
    {
        #region CTOR

        /// <summary>
        /// A parameterless constructor is kept for deserialization.
        /// </summary>
        public SwColorTaskResultState()
        {
        }

        public SwColorTaskResultState(SwColorTaskResult r)
        {
            var saveFormat = r.LabelsContext.SaveFormat;
            // The labels images and their tags are written into one in-memory multi-directory
            // TIFF.
            this.Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
            this.LabelsFileType = saveFormat.FromSaveFormat();
            // The object list is shared with the source result, not copied.
            this.ColorObjects = r.ColorObjects;
        }

        #endregion CTOR

        #region PROPERTIES

        /// <summary>
        /// Labels used to describe the mask, if any
        /// </summary>
        public byte[] Labels;

        /// <summary>
        /// File type code for labels previously submitted
        /// </summary>
        public ImageFileTypeCode LabelsFileType;

        /// <summary>
        /// List of color objects
        /// </summary>
        public List<BasicColorObject> ColorObjects;

        #endregion PROPERTIES
    }
}
