/*
 * Plain data holder that pairs a list of phase objects with the integer fields Column0, Row0 and
 * Site0.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads
{
    public class NtCellObjectTransport
    {
        public int Column0;
        public List<PhaseObject> Objects;
        public int Row0;
        public int Site0;
    }
}
