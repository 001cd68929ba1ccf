namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    using Solletra.Drawing;
    using Solletra.Drawing.Tiffs;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

    using System.Collections.Generic;

    /// <summary>
    /// This class has the same layout and conversion as SwColorTaskResultState, built from the same
    /// SwColorTaskResult.
    /// </summary>
    public class SwColorMaskTaskResultState
    {
        #region CTOR

        /// <summary>
        /// A parameterless constructor is kept for deserialization.
        /// </summary>
        public SwColorMaskTaskResultState()
        {
        }

        public SwColorMaskTaskResultState(SwColorTaskResult r)
        {
            var saveFormat = r.LabelsContext.SaveFormat;
            // The labels images are packed into one TIFF byte array with their tags.
            this.Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
            this.LabelsFileType = saveFormat.FromSaveFormat();
            // The list reference is shared with the source result.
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
