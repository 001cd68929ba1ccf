/*
 * Converts a standard phase task result into storable state: the label images become TIFF bytes
 * with their file type, the metrics are copied and the object list is kept.
 */
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    public class StandardPhaseTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;
        public List<PhaseObject> PhaseObjects;
        public PhaseMetrics PhaseMetrics;

        public StandardPhaseTaskResultState()
        {
        }

        public StandardPhaseTaskResultState( StandardPhaseTaskResult r )
        {
            // Requires a result that still holds its LabelsContext, meaning one not yet disposed.
            SaveFormat32BitLabeled labelsContextSave = r.LabelsContext.SaveFormat;
            // All label images and their tags are packed into one multi-directory TIFF byte array.
            Labels         = MultiDirectoryTiffHandler.CompileToByteArrayTiff( r.LabelsContext.Images, r.LabelsContext.Images.Tags );
            LabelsFileType = IcImageFileType.FromSaveFormat( labelsContextSave );

            PhaseMetrics = new PhaseMetrics( r.PhaseMetrics );
            // The list reference is shared with the source result, not copied.
            PhaseObjects = r.PhaseObjects;
        }
    }
}
