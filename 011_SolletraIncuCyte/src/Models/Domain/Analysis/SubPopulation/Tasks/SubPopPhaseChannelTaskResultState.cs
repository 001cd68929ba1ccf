/*
 * Converts a sub-population phase task result into storable state: the label images become TIFF
 * bytes with their file type, the metrics are copied and the object list is kept.
 */
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Collections.Generic;
using Solletra.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopPhaseChannelTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;
        public List<SubPopObject> SubPopObjects;
        public SubPopMetrics SubPopMetrics;

        public SubPopPhaseChannelTaskResultState()
        {
        }

        public SubPopPhaseChannelTaskResultState( SubPopPhaseChannelTaskResult r )
        {
            // Requires a result that still holds its LabelsContext, meaning one not yet disposed.
            SaveFormat32BitLabeled labelsContextSave = r.LabelsContext.SaveFormat;
            // All label images and their tags are packed into one multi-directory TIFF byte array.
            Labels         = MultiDirectoryTiffHandler.CompileToByteArrayTiff( r.LabelsContext.Images, r.LabelsContext.Images.Tags );
            LabelsFileType = IcImageFileType.FromSaveFormat( labelsContextSave );
            SubPopMetrics = new SubPopMetrics( r.SubPopMetrics );
            // The list reference is shared with the source result, not copied.
            SubPopObjects = r.SubPopObjects;
        }
    }
}
