/*
 * Flattens a ChemoColorChannelTaskResult into storable fields. The label images, and the
 * preprocessed images when present, become TIFF byte arrays; the save format becomes a file type
 * code; and the objects and metrics are carried across. The background image and histogram are not
 * kept.
 */
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public class ChemoColorChannelTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;

        public byte[] PreProc;

        public List<BasicColorObject> ColorObjects;
        public BasicColorMetrics ColorMetrics;

        public ChemoColorChannelTaskResultState() { }
        public ChemoColorChannelTaskResultState(ChemoColorChannelTaskResult r)
        {
            // Needs a non-null result with LabelsContext set, otherwise this dereference throws.
            var saveFormat = r.LabelsContext.SaveFormat;
            Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
            LabelsFileType = IcImageFileType.FromSaveFormat(saveFormat);
            // Shares the result's list instead of copying it.
            ColorObjects = r.ColorObjects;
            ColorMetrics = new BasicColorMetrics(r.ColorMetrics);

            // When there are no preprocessed images, PreProc stays null.
            if (r.PreProcessedImages != null)
                PreProc = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.PreProcessedImages, r.PreProcessedImages.Tags);
        }
    }
}
