/*
 * Captures the phase channel's wound mask as TIFF bytes, together with its wound objects and the
 * initial mask values.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwWoundMaskTaskResultState
    {
        public byte[] Mask;
        public List<PhaseObject> Objects;
        public SwInitialWoundMaskTaskResultState InitialWoundMaskValues;

        public SwWoundMaskTaskResultState()
        {
        }

        public SwWoundMaskTaskResultState(SwPhaseChannelTaskResult r)
        {
            // Mask is null when there are no mask images. ToList copies the objects into a new
            // list, so ScratchWoundObjects must not be null.
            Mask = r.ScratchWoundMaskImages?.ToByteArrayTiff();
            Objects = r.ScratchWoundObjects.ToList();
            InitialWoundMaskValues = r.InitialMaskValues;
        }
    }
}
