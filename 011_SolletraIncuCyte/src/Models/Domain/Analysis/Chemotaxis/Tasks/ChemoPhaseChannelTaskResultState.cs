/*
 * Flattens a ChemoPhaseChannelTaskResult into storable fields: the label images become a TIFF byte
 * array with a file type code taken from their save format, and the metrics and objects are
 * carried across.
 */
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public class ChemoPhaseChannelTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;

        public List<PhaseObject> PhaseObjects;
        public PhaseMetrics PhaseMetrics;

        public ChemoPhaseChannelTaskResultState() { }
        public ChemoPhaseChannelTaskResultState(ChemoPhaseChannelTaskResult r)
        {
            // Throws if the result or its LabelsContext is null.
            var saveFormat = r.LabelsContext.SaveFormat;
            Labels = MultiDirectoryTiffHandler.CompileToByteArrayTiff(r.LabelsContext.Images, r.LabelsContext.Images.Tags);
            LabelsFileType = IcImageFileType.FromSaveFormat(saveFormat);
            // Create keeps null as null; otherwise, the stored value is a ChemoPhaseMetrics built
            // from the result's metrics. The objects are the same list instance as the result's.
            PhaseMetrics = Chemotaxis.SegmentPhase.ChemoPhaseMetrics.Create(r.PhaseMetrics);
            PhaseObjects = r.PhaseObjects;
        }
    }
}
