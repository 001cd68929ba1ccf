/*
 * Spheroid task results and their stored state. The result type exposes its channel results as a
 * spheroid result set. For a completed result, the state constructor copies the data of each of
 * the three colour channels. It stores a channel's segmentation state only when its labels,
 * objects and metrics are all present. Independently of that, it serializes the channel's
 * background image to TIFF bytes and keeps its background-subtraction histogram.
 */
using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
    public abstract class BaseSphTaskResult<TAlysChannelTaskResultSet> 
        : JobTaskResult<TAlysChannelTaskResultSet>, IBaseSphTaskResult
        where TAlysChannelTaskResultSet : BaseSphAlysChannelTaskResultSet, new()
    {        
        /// <summary>
        /// Hides the base member with a typed view of ChannelTaskResults; the cast is valid because
        /// the type parameter is constrained to a spheroid result set.
        /// </summary>
        public new BaseSphAlysChannelTaskResultSet TaskResults
        {
            get { return (BaseSphAlysChannelTaskResultSet) base.ChannelTaskResults; }
        }
    }


    public abstract class BaseSphTaskResultState<TAlysChannelTaskResultStateSet>
        : JobTaskResultState<TAlysChannelTaskResultStateSet>, IBaseSphTaskResultState
        where TAlysChannelTaskResultStateSet : BaseSphAlysChannelTaskResultStateSet, new()
    {
        public new BaseSphAlysChannelTaskResultStateSet TaskResults
        {
            get { return (BaseSphAlysChannelTaskResultStateSet)base.ChannelTaskResults; }
        }
        
        protected BaseSphTaskResultState()
        {
        }

        /// <summary>
        /// The base constructor runs first. For any status other than Complete, the state then
        /// holds only what the base copied.
        /// </summary>
        protected BaseSphTaskResultState(JobTaskResult result) : base(result)
        {
            if (Status != JobTaskStatusTypeCode.Complete) { return; }
            // A result whose channel results are not a spheroid set leaves sr null, so each
            // null-conditional read below yields null and all three channel blocks are skipped.
            var sr = result.ChannelTaskResults as BaseSphAlysChannelTaskResultSet;
            var c1 = sr?.Color1;
            if (c1 != null)
            {
                // Labels, objects and metrics travel together. A channel state is built only when
                // none of the three is null; otherwise the set is asserted to satisfy NullMatch.
                var itemSet = GetMaskItemSet(c1);
                if (!itemSet.AnyNull())
                {
                    ChannelTaskResults.Color1 = new AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics>(c1);
                }
                else
                {
                    SnAssert.IsTrue(itemSet.NullMatch());
                }
                // The direct cast throws if the background is some other image type; only a null
                // background is tolerated. It then becomes null bytes.
                C1Background = ((FiImageList<Fi16Gray>) c1.Background)?.ToByteArrayTiff();
                // The histogram list is stored as the same reference the channel result holds.
                C1BackgroundSubHistogram = c1.BackgroundSubHistogram;
            }

            var c2 = sr?.Color2;
            if (c2 != null)
            {
                var itemSet = GetMaskItemSet(c2);
                if (!itemSet.AnyNull())
                {
                    ChannelTaskResults.Color2 = new AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics>(c2);
                }
                else
                {
                    SnAssert.IsTrue(itemSet.NullMatch());
                }
                C2Background = ((FiImageList<Fi16Gray>) c2.Background)?.ToByteArrayTiff();
                C2BackgroundSubHistogram = c2.BackgroundSubHistogram;
            }

            var c3 = sr?.Color3;
            if (c3 != null)
            {
                var itemSet = GetMaskItemSet(c3);
                if (!itemSet.AnyNull())
                {
                    ChannelTaskResults.Color3 = new AlysChannelTaskResultState<IBasicColorObject, ISphColorMetrics>(c3);
                }
                else
                {
                    SnAssert.IsTrue(itemSet.NullMatch());
                }
                C3Background = ((FiImageList<Fi16Gray>) c3.Background)?.ToByteArrayTiff();
                C3BackgroundSubHistogram = c3.BackgroundSubHistogram;
            }
        }
        /// <summary>
        /// Gathers a channel's labels, objects and metrics into one array so they can be checked
        /// together for nulls.
        /// </summary>
        private object[] GetMaskItemSet(ColorAlysChannelTaskResult<IBasicColorObject, ISphColorMetrics> r)
        {
            return new object[] { r.Labels, r.Objects, r.Metrics };
        }

        /// <summary>
        /// The three background and histogram pairs are filled only for colour channels present on
        /// a completed spheroid result; the rest keep their default null.
        /// </summary>
        public byte[] C1Background { get; set; }
        public List<uint> C1BackgroundSubHistogram { get; set; }
        public byte[] C2Background { get; set; }
        public List<uint> C2BackgroundSubHistogram { get; set; }
        public byte[] C3Background { get; set; }
        public List<uint> C3BackgroundSubHistogram { get; set; }
    }

}
