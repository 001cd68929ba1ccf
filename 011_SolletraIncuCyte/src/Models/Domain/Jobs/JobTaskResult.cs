namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System.Collections.Generic;
    using Analysis.Jobs.Tasks;
    using Analysis.Previews;
    using Analysis.TaskResults;
    using Analysis.TaskResults.Sets;
    using Images;
    using JobImages.Backgrounds;

    /// <summary>
    ///     Represents a wrapper for the actual job task results, which are defined in sub-classes.
    ///     Sub-classes are created <see cref="JobTask.CreateNewTaskResult"/>.
    ///     </summary>
    public abstract class JobTaskResult : DisposableBase {

        /// <summary>Job Task stats.</summary>
        public JobTaskStats Stats;

        private List<JobImageTypeCode> _flippedImageTypes = new List<JobImageTypeCode>();

        /// <summary>
        ///     Create a new <see cref="JobTaskResult" /> given channel-specific task results.
        ///     </summary>
        /// <param name="channelTaskResults">Channel-specific task results.</param>
        protected JobTaskResult(AlysChannelTaskResultSet channelTaskResults) {
            ChannelTaskResults = channelTaskResults;
            Status = new IncompleteTaskStatus();
        }

        /// <summary>
        ///     Add image type that has been flipped. Not all job types have this concept, but the relevant
        ///     types are AssayProgression and ScratchWound for Hoechst Flip use case (w/ automatic flip detection).
        ///     </summary>
        public void AddFlippedImageType(JobImageType type) {
            // Duplicates are ignored, so the list holds each type code at most once.
            if (_flippedImageTypes.Contains(type.TypeCode)) { return; }
            _flippedImageTypes.Add(type.TypeCode);
        }

        /// <summary>Is image type flipped? </summary>
        public bool IsImageTypeFlipped(JobImageType type) {
            return _flippedImageTypes.Contains(type.TypeCode);
        }

        #region DisposableBase overrides

        /// <summary>Dispose cleanup. </summary>
        protected override void Dispose(bool userCalled) {
            // The guard makes a second Dispose call a no-op for the owned members; base.Dispose
            // still runs each time.
            if (!IsDisposed) {
                // Owned objects are released only on an explicit Dispose; on the finalizer path
                // other managed objects may already be finalized.
                if (userCalled) {
                    ChannelTaskResults?.Dispose();
                    // Each reference is set to null after disposal so later reads see null rather
                    // than a disposed object.
                    ChannelTaskResults = null;

                    PreviewC1Background?.Dispose();
                    PreviewC1Background = null;

                    PreviewC2Background?.Dispose();
                    PreviewC2Background = null;

                    PreviewC3Background?.Dispose();
                    PreviewC3Background = null;
                }
            }
            // The base call comes last so the base class's dispose state is updated only after
            // this class's members have been released.
            base.Dispose(userCalled);
        }
        #endregion

        /// <summary>
        ///     Render to <see cref="JobTaskResultState" />.
        ///     </summary>
        public abstract JobTaskResultState ToTaskResultState();

        /// <summary>Create a job preview spreadsheet to show the calculated numerical data</summary>
        public abstract AnalysisPreviewMetricGridDataSource CreatePreviewJobGridDataSource(
            PreviewResult result, IProcDefObjectNameContext context);

        /// <summary>
        ///     Gets or sets status of the job task. Note that this is distinct from the local result
        ///     <see name="JobResult.Status"/>. 
        ///     </summary>
        public JobTaskStatus Status { get; set; }

        /// <summary>
        ///     Preview C1 background image to preview task results, and read-back later to display the same results. 
        ///     This is here instead of shared/common in Job Instance results because there may be different
        ///     scale factors applied to different IP background images.  (e.g. background divide).
        ///     </summary>
        public C1BackgroundImage PreviewC1Background { get; set; }

        /// <summary>
        ///     Preview C2 background image to preview task results, and read-back later to display the same results. 
        ///     This is here instead of shared/common in Job Instance results because there may be different
        ///     scale factors applied to different IP background images.  (e.g. background divide).
        ///     </summary>
        public C2BackgroundImage PreviewC2Background { get; set; }

        /// <summary>
        ///     Preview C3 background image to preview task results, and read-back later to display the same results. 
        ///     This is here instead of shared/common in Job Instance results because there may be different
        ///     scale factors applied to different IP background images.  (e.g. background divide).
        ///     </summary>
        public C3BackgroundImage PreviewC3Background { get; set; }

        /// <summary>Task results for the Job Task. </summary>
        public AlysChannelTaskResultSet ChannelTaskResults { get; private set; }
    }

    /// <summary>
    ///     Generic job task result container that exposes <see cref="AlysChannelTaskResultSet"/> results with a 
    ///     specific set of metric groups sub-classes (i.e. <see cref="AlysChannelTaskMetricGroup"/>).
    ///     </summary>
    /// <typeparam name="TAlysChannelTaskResultSet">Channel task result set type.</typeparam>
    public abstract class JobTaskResult<TAlysChannelTaskResultSet> : JobTaskResult
        where TAlysChannelTaskResultSet : AlysChannelTaskResultSet, new() {
        /// <summary>
        /// The new() constraint lets the base get a fresh, empty result set of the exact subtype on
        /// every construction.
        /// </summary>
        protected JobTaskResult() : base(new TAlysChannelTaskResultSet()) { }

        /// <summary>Channel-specific task results. </summary>
        public new TAlysChannelTaskResultSet ChannelTaskResults {
            // This cast always holds, because the only constructor passes a
            // TAlysChannelTaskResultSet and the base property's setter is private.
            get { return (TAlysChannelTaskResultSet)base.ChannelTaskResults; }
        }
    }


}
