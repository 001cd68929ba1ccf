/*
 * State form of a spheroid task result: the per-channel result state set plus, for each of three
 * colours, the background as bytes and its sub-histogram.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
    public interface IBaseSphTaskResultState
    {
        BaseSphAlysChannelTaskResultStateSet TaskResults { get; }

        byte[] C1Background { get; }
        List<uint> C1BackgroundSubHistogram { get; }

        byte[] C2Background { get; }
        List<uint> C2BackgroundSubHistogram { get; }

        byte[] C3Background { get; }
        List<uint> C3BackgroundSubHistogram { get; }
    }
}
