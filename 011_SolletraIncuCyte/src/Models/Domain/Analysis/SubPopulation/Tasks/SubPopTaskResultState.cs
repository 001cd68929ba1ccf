/*
 * Serializable snapshot of a sub-population task result. The constructor copies channel data only
 * when the status is Complete. In that case the phase result is copied into a typed state, while
 * each colour channel that is present gets a state built from just its channel code, plus its
 * background image encoded as TIFF bytes and its background histogram.
 */
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks
{
    public class SubPopTaskResultState : JobTaskResultState<SubPopAlysChannelTaskResultStateSet>
    {
        #region Fields

        /// <summary>
        /// TIFF-encoded background image and histogram for each colour channel; these stay null
        /// when the channel is absent or the task did not complete.
        /// </summary>
        public byte[] C1Background;
        public List<uint> C1BackgroundSubHistogram;
        public byte[] C2Background;
        public List<uint> C2BackgroundSubHistogram;
        public byte[] C3Background;
        public List<uint> C3BackgroundSubHistogram;

        #endregion

        #region Constructors

        public SubPopTaskResultState() : base()
        {

        }

        public SubPopTaskResultState(SubPopTaskResult result) : base(result)
        {
            Status = result.Status.TypeCode;

            // Any status other than Complete stops here, so nothing below is copied and the
            // background fields stay null.
            if (Status != JobTaskStatusTypeCode.Complete)
                return;

            ChannelTaskResults.Phase = new AlysChannelTaskResultState<ISubPopObject, ISubPopMetrics>(result.ChannelTaskResults.Phase);

            var sc1 = result.ChannelTaskResults.Color1;
            if (sc1 != null)
            {
                ChannelTaskResults.Color1 = new AlysChannelTaskResultState(sc1.ChannelType.Code);
                // The background must be a FiImageList<Fi16Gray> for the cast to succeed, and a
                // null background gives a null byte array. The histogram field holds the same list
                // instance as the result, not a copy.
                C1Background = ((FiImageList<Fi16Gray>)sc1.Background)?.ToByteArrayTiff();
                C1BackgroundSubHistogram = sc1.BackgroundSubHistogram;
            }

            var sc2 = result.ChannelTaskResults.Color2;
            if (sc2 != null)
            {
                ChannelTaskResults.Color2 = new AlysChannelTaskResultState(sc2.ChannelType.Code);
                C2Background = ((FiImageList<Fi16Gray>)sc2.Background)?.ToByteArrayTiff();
                C2BackgroundSubHistogram = sc2.BackgroundSubHistogram;
            }

            var sc3 = result.ChannelTaskResults.Color3;
            if (sc3 != null)
            {
                ChannelTaskResults.Color3 = new AlysChannelTaskResultState(sc3.ChannelType.Code);
                C3Background = ((FiImageList<Fi16Gray>)sc3.Background)?.ToByteArrayTiff();
                C3BackgroundSubHistogram = sc3.BackgroundSubHistogram;
            }
        }

        #endregion
    }
}
