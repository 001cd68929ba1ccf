using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    // all members should be read only properties, the creator should use the ctor to set the values
    public interface IJobProcessorSettings
    {
        /// <summary>
        /// Null means no processor ID was given.
        /// </summary>
        int? JobProcessorID { get; }
        int TaskSeenCountLimit { get; }
        JobEngineThreadCounts EngineThreadCounts { get; }
        /// <summary>
        /// Nullable, so when it is null there is no stop threshold on remaining tasks.
        /// </summary>
        int? RemainingTaskCountStopThreshold { get; }
        /// <summary>
        /// The _ms suffix means this pause is in milliseconds.
        /// </summary>
        int SleepAfterImageLoadException_ms { get; }
        string JobTaskIdsFileName { get; }
        IEnumerable<int> JobTaskIds { get; }
        bool ForceTaskTimeout { get; }
    }
}
