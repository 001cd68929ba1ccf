/*
 * Captures a scratch wound task result as plain state. The status is always kept. For complete
 * results it also stores the phase state and, for each present color channel, its channel state,
 * its background as TIFF bytes and its background histogram.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwTaskResultState : JobTaskResultState<SwAlysChannelTaskResultStateSet>
    {
        /// <summary>
        /// These background fields stay null when the channel is absent, when the status isn't
        /// Complete, or when the channel has no background image.
        /// </summary>
        public byte[] C1Background;
        public List<uint> C1BackgroundSubHistogram;
        public byte[] C2Background;
        public List<uint> C2BackgroundSubHistogram;
        public byte[] C3Background;
        public List<uint> C3BackgroundSubHistogram;
        
        public SwTaskResultState()
        {
        }
        
        public SwTaskResultState(SwTaskResult result)
            : base(result)
        {
            // Any status other than Complete returns here and leaves every channel field unset.
            Status = result.Status.TypeCode;
            if (Status != JobTaskStatusTypeCode.Complete)
                return;
            // Phase is converted without a null check, unlike the color channels below.
            ChannelTaskResults.Phase = new SwPhaseChannelTaskResultState(result.ChannelTaskResults.Phase);
            
            var c1 = result.ChannelTaskResults.Color1;
            if (c1 != null)
            {
                ChannelTaskResults.Color1 = new AlysChannelTaskResultState<IBasicColorObject, ISwColorMetrics>(c1);
                C1Background = c1.Background?.ToByteArrayTiff();
                // The histogram list is shared by reference, not copied, so later changes to the
                // result's list show here.
                C1BackgroundSubHistogram = c1.BackgroundSubHistogram;
            }
            
            var c2 = result.ChannelTaskResults.Color2;
            if (c2 != null)
            {
                ChannelTaskResults.Color2 = new AlysChannelTaskResultState<IBasicColorObject, ISwColorMetrics>(c2);
                C2Background = c2.Background?.ToByteArrayTiff();
                C2BackgroundSubHistogram = c2.BackgroundSubHistogram;
            }
            
            var c3 = result.ChannelTaskResults.Color3;
            if (c3 != null)
            {
                ChannelTaskResults.Color3 = new AlysChannelTaskResultState<IBasicColorObject, ISwColorMetrics>(c3);
                C3Background = c3.Background?.ToByteArrayTiff();
                C3BackgroundSubHistogram = c3.BackgroundSubHistogram;
            }
            
        }
    }
}
