namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    using Solletra.Drawing;
    using Solletra.Drawing.Tiffs;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

    using System.Collections.Generic;

    /// <summary>
    /// This is a serializable form of a phase task result: labels as TIFF bytes plus the phase
    /// objects.
    /// </summary>
    public class SwPhaseMaskTaskResultState
    {
        #region CTOR

        /// <summary>
        /// A parameterless constructor is kept for deserialization.
        /// </summary>
        public SwPhaseMaskTaskResultState()
        {
        }

        public SwPhaseMaskTaskResultState(SwPhaseChannelTaskResult r)
        {
            var saveFormat = r.PhaseLabelsContext.SaveFormat;
            // The phase labels images and tags are packed into a single TIFF byte array.
            this.Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.PhaseLabelsContext.Images, r.PhaseLabelsContext.Images.Tags);
            this.LabelsFileType = saveFormat.FromSaveFormat();
            // The phase object list is shared with the source result, not copied.
            this.Objects = r.PhaseObjects;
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
        /// List of phase objects
        /// </summary>
        public List<PhaseObject> Objects;

        #endregion PROPERTIES
    }
}
