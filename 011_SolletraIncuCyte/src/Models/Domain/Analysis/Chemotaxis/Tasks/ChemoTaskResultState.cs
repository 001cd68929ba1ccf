using System.Collections.Generic;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Runtime.Serialization;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    /// <summary>
    /// This is the "State" object corresponding to the <see cref="ChemoTaskResult"/> object.
    /// Like all "State" objects, this object doesn't know anything about the object it's a state of, it's just all
    /// the non-behavioral properties that allow you to construct the real object, including serialization (that 
    /// doesn't happen here).
    /// </summary>
    [DataContract]
    public class ChemoTaskResultState : JobTaskResultState<ChemoAlysChannelTaskResultStateSet>
    {
        public ChemoTaskResultState() { }

        /// <summary>
        /// Copies a task result into saveable form. Channel data is kept only for complete tasks;
        /// for any other status only the base fields and the status are saved.
        /// </summary>
        public ChemoTaskResultState(ChemoTaskResult result)
            : base(result)
        {
            Status = result.Status.TypeCode;

            if ( Status != JobTaskStatusTypeCode.Complete)
            {
                return;
            }

            // Each plane and channel is copied only when present, so absent channels stay unset in
            // the saved state.
            if (result.ChannelTaskResults.PhaseTop != null)
                ChannelTaskResults.PhaseTop = new AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics>(result.ChannelTaskResults.PhaseTop);
            if (result.ChannelTaskResults.PhaseBottom != null)
                ChannelTaskResults.PhaseBottom = new AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics>(result.ChannelTaskResults.PhaseBottom);

            var c1 = result.ChannelTaskResults.Color1Top;
            if (c1 != null)
            {
                ChannelTaskResults.Color1Top = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c1);
                // Only the top plane keeps its background image, encoded as TIFF bytes; the bottom
                // plane keeps just its histogram. The cast assumes a 16-bit gray image list, and a
                // null background leaves the bytes null.
                C1TopBackground = ((FiImageList<Fi16Gray>)c1.Background)?.ToByteArrayTiff();
                // Kept with the bottom histogram so the two planes' brightness can be compared.
                C1TopHistogram = c1.BackgroundSubHistogram;
            }
            var c1B = result.ChannelTaskResults.Color1Bottom;
            if (c1B != null)
            {
                ChannelTaskResults.Color1Bottom = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c1B);
                // The bottom plane contributes a histogram only, with no background image.
                C1BottomHistogram = c1B.BackgroundSubHistogram;
            }

            var c2 = result.ChannelTaskResults.Color2Top;
            if (c2 != null)
            {
                ChannelTaskResults.Color2Top = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c2);
                // Same top-plane handling as color 1.
                C2TopBackground = ((FiImageList<Fi16Gray>)c2.Background)?.ToByteArrayTiff();
                C2TopHistogram = c2.BackgroundSubHistogram;
            }
            var c2B = result.ChannelTaskResults.Color2Bottom;
            if (c2B != null)
            {
                ChannelTaskResults.Color2Bottom = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c2B);
                C2BottomHistogram = c2B.BackgroundSubHistogram;
            }

            var c3 = result.ChannelTaskResults.Color3Top;
            if (c3 != null)
            {
                ChannelTaskResults.Color3Top = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c3);
                // Same top-plane handling as color 1.
                C3TopBackground = ((FiImageList<Fi16Gray>)c3.Background)?.ToByteArrayTiff();
                C3TopHistogram = c3.BackgroundSubHistogram;
            }
            var c3B = result.ChannelTaskResults.Color3Bottom;
            if (c3B != null)
            {
                ChannelTaskResults.Color3Bottom = new AlysChannelTaskResultState<IBasicColorObject, IBasicColorMetrics>(c3B);
                C3BottomHistogram = c3B.BackgroundSubHistogram;
            }
        }

        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public byte[] C1TopBackground;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C1TopHistogram;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C1BottomHistogram;

        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public byte[] C2TopBackground;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C2TopHistogram;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C2BottomHistogram;

        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public byte[] C3TopBackground;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C3TopHistogram;
        /// <summary>
        /// Used to detect major brightness differences between top and bottom images
        /// </summary>
        public List<uint> C3BottomHistogram;
    }
}
