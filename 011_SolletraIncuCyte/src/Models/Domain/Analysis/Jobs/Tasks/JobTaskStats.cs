/*
 * Processing statistics for a job task in two shapes: JobTaskStats, whose values are set once by a
 * constructor, and JobTaskStatsState, a copy held in public fields. Each converts to the other by
 * copying all six values, so a round trip through ToState and the state constructor gives back
 * equal values.
 */
using System;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks
{
    public class JobTaskStats
    {
        public JobTaskStats(
            int concurrentProcessorCount,
            int memoryUsage_MB,
            float processingDuration_sec,
            string processingMachineName,
            int processingUserID,
            Int32? jobProcessorID
            )
        {
            ConcurrentProcessorCount = concurrentProcessorCount;
            MemoryUsage_MB = memoryUsage_MB;
            ProcessingDuration_sec = processingDuration_sec;
            ProcessingMachineName = processingMachineName;
            ProcessingUserID = processingUserID;
            JobProcessorID = jobProcessorID;
        }

        /// <summary>
        /// Builds from a state by passing its fields, in declaration order, to the main
        /// constructor; a null state throws on the first field read.
        /// </summary>
        public JobTaskStats(JobTaskStatsState val)
            : this(
                val.ConcurrentProcessorCount,
                val.MemoryUsage_MB,
                val.ProcessingDuration_sec,
                val.ProcessingMachineName,
                val.ProcessingUserID,
                val.JobProcessorID
            )
        {
        }

        public JobTaskStatsState ToState()
        {
            return new JobTaskStatsState(this);
        }

        public int ConcurrentProcessorCount { get; private set; }
        public int MemoryUsage_MB { get; private set; }
        public float ProcessingDuration_sec { get; private set; }
        public string ProcessingMachineName { get; private set; }
        public int ProcessingUserID { get; private set; }
        /// <summary>
        /// Nullable, so a task can carry stats without a processor ID, and null passes through both
        /// conversions unchanged.
        /// </summary>
        public Int32? JobProcessorID { get; private set; }
    }

    public class JobTaskStatsState
    {
        public int ConcurrentProcessorCount;
        public int MemoryUsage_MB;
        public float ProcessingDuration_sec;
        public string ProcessingMachineName;
        public int ProcessingUserID;
        public Int32? JobProcessorID;

        /// <summary>
        /// Leaves every field at its default: zero numbers, a null name and a null processor ID.
        /// </summary>
        public JobTaskStatsState()
        {
        }

        public JobTaskStatsState(JobTaskStats val)
        {
            ConcurrentProcessorCount = val.ConcurrentProcessorCount;
            MemoryUsage_MB = val.MemoryUsage_MB;
            ProcessingDuration_sec = val.ProcessingDuration_sec;
            ProcessingMachineName = val.ProcessingMachineName;
            ProcessingUserID = val.ProcessingUserID;
            JobProcessorID = val.JobProcessorID;
        }
    }
}
