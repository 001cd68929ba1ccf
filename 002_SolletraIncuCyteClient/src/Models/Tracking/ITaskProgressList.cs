/*
 * Collection of tracked items that reports its count and distinct task and session description
 * strings.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.Tracking
{
    public interface ITaskProgressList
    {
        void Add(ITrackedItem f);
        int Count { get; }
        IEnumerable<string> DistinctTaskDescriptions { get; }
        IEnumerable<string> TrackedSessionDescriptors { get; }
    }
}
