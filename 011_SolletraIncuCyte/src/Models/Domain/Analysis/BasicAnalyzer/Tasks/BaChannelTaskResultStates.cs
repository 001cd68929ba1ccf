using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    /// <summary>
    /// Serialisable form of one colour channel's result in a mask payload: labels as image bytes
    /// plus the objects and metrics.
    /// </summary>
    public class BaColorChannelTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;
        public List<BasicColorObject> ColorObjects;
        public BasicColorMetrics ColorMetrics;
    }

    /// <summary>
    /// Serialisable form of the phase channel's result in a mask payload.
    /// </summary>
    public class BaPhaseChannelTaskResultState
    {
        public byte[] Labels;
        public ImageFileTypeCode LabelsFileType;
        public List<PhaseObject> PhaseObjects;
        public PhaseMetrics PhaseMetrics;
    }
}
