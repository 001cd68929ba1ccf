namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System.Collections.Generic;
    using JetBrains.Annotations;

    /// <summary>Job Processor Settings. </summary>
    public class JobProcessorSettings : IJobProcessorSettings {
        /// <summary>
        /// Backing field so the setter can check that the limit stays above zero.
        /// </summary>
        private int _TaskSeenCountLimit;
        /// <summary>
        /// Backing field so the setter can put a default instance in place of null.
        /// </summary>
        private JobEngineThreadCounts _EngineThreadCounts;

        #region ctors

        /// <summary>Construct a new <see cref="JobProcessorSettings"/>. </summary>
        /// <param name="aJobProcessorID">Job Processor ID (Null means test app).</param>
        /// <param name="aTaskSeenCountLimit">Task seen count limit.</param>
        /// <param name="aEngineThreadCounts">Engine Thread Counts.</param>
        /// <param name="aRemainingTaskCountStopThreshold">
        ///     Job Processor stops when the remaining jobs are less than or equal to this threshold.
        ///     </param>
        /// <param name="aSleepAfterImageLoadException_ms">
        ///     When receive image load error (other than file i/o) sleep for this many
        ///     milliseconds while trying to load an image. This helps to avoid up-front errors
        ///     (like reading past the end of a partially loaded file) that can arise when multiple
        ///     image loads happen with a few milliseconds or less.
        ///     </param>
        /// <param name="aJobTaskIdsFileName">
        ///     Specify a file of job task IDs to (re)process. File is assumed to be newline-delimited
        ///     with one integer per line.
        /// </param>
        /// <param name="aForceTaskTimeout">Force a timeout during processing of the current Job Task. </param>
        public JobProcessorSettings(
            int? aJobProcessorID,
            int aTaskSeenCountLimit,
            JobEngineThreadCounts aEngineThreadCounts,
            int? aRemainingTaskCountStopThreshold,
            int aSleepAfterImageLoadException_ms,
            string aJobTaskIdsFileName = null,
            bool aForceTaskTimeout = false
        ) {
            // This overload is the file-based variant, so the explicit ID list is always cleared
            // here.
            JobProcessorID = aJobProcessorID;
            // Goes through the checked setter, so a limit of zero or less fails the check during
            // construction.
            TaskSeenCountLimit = aTaskSeenCountLimit;
            // Goes through the setter, so a null argument becomes a default JobEngineThreadCounts
            // and the property never returns null.
            EngineThreadCounts = aEngineThreadCounts;
            RemainingTaskCountStopThreshold = aRemainingTaskCountStopThreshold;
            SleepAfterImageLoadException_ms = aSleepAfterImageLoadException_ms;
            JobTaskIdsFileName = aJobTaskIdsFileName;
            JobTaskIds = null;
            ForceTaskTimeout = aForceTaskTimeout;
        }


        /// <summary>Construct a new <see cref="JobProcessorSettings"/></summary>
        /// <param name="aJobProcessorID">Job Processor ID (Null means test app).</param>
        /// <param name="aTaskSeenCountLimit">Task seen count limit</param>
        /// <param name="aEngineThreadCounts">Engine thread counts</param>
        /// <param name="aRemainingTaskCountStopThreshold">Remaining task count stop threshold</param>
        /// <param name="aSleepAfterImageLoadException_ms">Amount of time in milliseconds to sleep after image load exception</param>
        /// <param name="aJobTaskIds">
        ///     An explicit list of <see cref="JobTask"/> Ids to process, or null to ignore this setting.
        /// </param>
        /// <param name="aForceTaskTimeout">Force a timeout during processing of the current Job Task.</param>
        public JobProcessorSettings(
            int? aJobProcessorID,
            int aTaskSeenCountLimit,
            JobEngineThreadCounts aEngineThreadCounts,
            int? aRemainingTaskCountStopThreshold,
            int aSleepAfterImageLoadException_ms,
            [CanBeNull] IEnumerable<int> aJobTaskIds,
            bool aForceTaskTimeout = false   
        ) {
            // The two constructors set the same members and differ only in which task-ID source is
            // set, so a change to one should also be made in the other.
            JobProcessorID = aJobProcessorID;
            TaskSeenCountLimit = aTaskSeenCountLimit;
            EngineThreadCounts = aEngineThreadCounts;
            RemainingTaskCountStopThreshold = aRemainingTaskCountStopThreshold;
            SleepAfterImageLoadException_ms = aSleepAfterImageLoadException_ms;
            // This overload takes explicit IDs, so the file name is always cleared and only one of
            // the two sources is ever set.
            JobTaskIdsFileName = null;
            JobTaskIds = aJobTaskIds;
            ForceTaskTimeout = aForceTaskTimeout;
        }

        /// <summary> Default constructor. </summary>
        public JobProcessorSettings() : this(
            aJobProcessorID: null,
            aTaskSeenCountLimit: IncuCyteConstants.AppSettings.DefaultValues.JobProcessorTaskSeenCountLimit,
            aEngineThreadCounts: null,
            aRemainingTaskCountStopThreshold: null,
            aSleepAfterImageLoadException_ms: IncuCyteConstants.AppSettings.DefaultValues.TaskProcessorSleepAfterImageLoadException_ms,
            aJobTaskIdsFileName: null,
            aForceTaskTimeout: false
        ) { }

        #endregion

        /// <summary>
        ///     Job Processor ID. i.e. A "Job Processor" (an aplysia Service.exe instance) with this ID will process
        ///     these job settings; -or-, <c>null</c> if this test job processor program.
        /// </summary>
        public int? JobProcessorID { get; private set; }

        /// <summary>Specific <see cref="JobTask"/> Ids to process, or null to ignore this setting. </summary>
        [CanBeNull]
        public IEnumerable<int> JobTaskIds { get; private set; }

        /// <summary>When seen count equals this amount then mark pending task as stop missing data. </summary>
        public int TaskSeenCountLimit {
            get { return _TaskSeenCountLimit; }
            set {
                // A limit of zero or less would let a pending task reach the limit before it is
                // ever seen.
                SnAssert.IsTrue(value > 0);
                _TaskSeenCountLimit = value;
            }
        }

        /// <summary>Engin thread counts. </summary>
        [NotNull]
        public JobEngineThreadCounts EngineThreadCounts {
            get { return _EngineThreadCounts; }
            set {
                // Null is replaced by a default instance, which keeps the NotNull contract for
                // readers of the property.
                if (value == null) {
                    _EngineThreadCounts = new JobEngineThreadCounts();
                }
                else {
                    _EngineThreadCounts = value;
                }
            }
        }

        /// <summary>
        ///     Stop the processor when remaining tasks is less than or equal to this stop threshold.
        ///     <c>null</c> means ignore this threshold.
        /// </summary>
        public int? RemainingTaskCountStopThreshold { get; private set; }




        /// <summary>Sleep after image load exception; helps to avoid up front Io errors.</summary>
        public int SleepAfterImageLoadException_ms { get; private set; }

        /// <summary>
        ///     If this is specified (i.e. not null or empty) then all this job proc should do is go to the IDs
        ///     in this file and reprocess ONLY those tasks. Not any other jobs or other tasks.
        ///     </summary>
        [CanBeNull]
        public string JobTaskIdsFileName { get; private set; }

        /// <summary>Force a Task timeout for the current task being processed. </summary>
        public bool ForceTaskTimeout { get; private set; }
    }
}
