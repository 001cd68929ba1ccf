/*
 * Serializable state of an AtpTaskResult. It records the task status and creates channel states
 * only for completed tasks, using the ATP-specific state for the color channel and the generic
 * state for phase.
 */
using System;
using System.Drawing;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpTaskResultState : JobTaskResultState<AtpAlysChannelTaskResultStateSet>
    {
        /// <summary>
        /// For deserialization
        /// </summary>
        public AtpTaskResultState()
        { }

        public AtpTaskResultState(AtpTaskResult result) : base(result)
        {
            // The status type code is taken from the live result before the completion check that
            // uses it.
            this.Status = result.Status.TypeCode;

            // Tasks that are not complete keep no channel states.
            if (this.Status != JobTaskStatusTypeCode.Complete)
                return;

            // Phase exists only when phase was analyzed, so it is copied with the generic phase
            // state type, while color is copied through AtpColorTaskResultState to keep its ATP
            // fields.
            if (result.ChannelTaskResults.Phase != null)
                this.ChannelTaskResults.Phase = new AlysChannelTaskResultState<IPhaseObject, IPhaseMetrics>(result.ChannelTaskResults.Phase);

            if (result.ChannelTaskResults.Color != null)
                this.ChannelTaskResults.Color = new AtpColorTaskResultState(result.ChannelTaskResults.Color);
        }
    }
}
