/*
 * Plain data holder that pairs a list of color objects with the integer fields Column0, Row0 and
 * Site0.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Images.Payloads
{
    public class NtColorCellObjectTransport
    {
        public int Column0;
        public List<BasicColorObject> Objects;
        public int Row0;
        public int Site0;
    }
}
