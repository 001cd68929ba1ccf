/*
 * Stores a snapshot of a Basic Analyzer task result. It records the status and, for each color,
 * the background image as TIFF bytes plus its background-subtraction histogram. The parameterless
 * constructor leaves every field null.
 */
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
    public class BaTaskResultState : JobTaskResultState<BaAlysChannelTaskResultStateSet>
    {
        public BaTaskResultState()
        {}

        public BaTaskResultState(BaTaskResult result)
            : base(result)
        {
            Status = result.Status.TypeCode;
            // Results that are not Complete keep only their status; all background fields stay
            // null.
            if (Status != JobTaskStatusTypeCode.Complete) return;

            // A missing color result is skipped. A missing background image leaves null bytes,
            // while the histogram reference is still stored as the same list instance.
            var c1 = result.ChannelTaskResults.Color1;
            if (c1 != null)
            {
                C1Background = c1.Background?.ToByteArrayTiff();
                C1BackgroundSubHistogram = c1.BackgroundSubHistogram;
            }

            var c2 = result.ChannelTaskResults.Color2;
            if (c2 != null)
            {
                C2Background = c2.Background?.ToByteArrayTiff();
                C2BackgroundSubHistogram = c2.BackgroundSubHistogram;
            }

            var c3 = result.ChannelTaskResults.Color3;
            if (c3 != null)
            {
                C3Background = c3.Background?.ToByteArrayTiff();
                C3BackgroundSubHistogram = c3.BackgroundSubHistogram;
            }
        }

        public byte[] C1Background;
        public List<uint> C1BackgroundSubHistogram;
        public byte[] C2Background;
        public List<uint> C2BackgroundSubHistogram;
        public byte[] C3Background;
        public List<uint> C3BackgroundSubHistogram;
    }
}
