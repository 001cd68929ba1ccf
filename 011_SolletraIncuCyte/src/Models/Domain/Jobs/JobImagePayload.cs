/*
 * Carries one job image's info, stage position and channel task result in three layers.
 * JobImagePayloadLite is a plain holder of the info and position fields. The abstract
 * JobImagePayload fills all three values in its constructor. The generic subclass accepts only a
 * typed task result and re-exposes TaskResult under that type by casting the value the base
 * stores.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class JobImagePayloadLite {
        public JobImageInfoState ImageInfo;
        public string StagePosition;

        public JobImagePayloadLite() {
        }
    }

    public abstract class JobImagePayload : JobImagePayloadLite {
        public AlysChannelTaskResultState TaskResult { get; set; }

        public JobImagePayload(JobImageInfoState imageInfo,
            string stagePosition,
            AlysChannelTaskResultState taskResult) {
            this.ImageInfo = imageInfo;
            this.StagePosition = stagePosition;
            this.TaskResult = taskResult;
        }
    }

    public class JobImagePayload<TObject, TMetrics> : JobImagePayload
        where TObject : IAlysObject
        where TMetrics : IChannelMetrics {
        public JobImagePayload(JobImageInfoState imageInfo,
            string stagePosition,
            AlysChannelTaskResultState<TObject, TMetrics> taskResult)
            : base(imageInfo, stagePosition, taskResult) {
        }

        /// <summary>
        /// Hides the base property. The getter casts whatever the base holds, so a result of
        /// another type stored through the base setter makes this getter throw
        /// InvalidCastException.
        /// </summary>
        public new AlysChannelTaskResultState<TObject, TMetrics> TaskResult {
            get { return (AlysChannelTaskResultState<TObject, TMetrics>)base.TaskResult; }
            set { base.TaskResult = value; }
        }
    }
}
