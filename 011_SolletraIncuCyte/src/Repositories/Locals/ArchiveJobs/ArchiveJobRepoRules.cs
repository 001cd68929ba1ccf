/*
 * Decides whether a via-client archive job has gone unfinished past a cutoff, and finds the latest
 * stop time among optional task stop times. Neither method keeps state.
 */
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Repositories.Locals.ArchiveJobs
{
  public class ArchiveJobRepoRules
  {
    public Tuple<Boolean, DateTime> ShouldDeleteViaClientJob(ArchiveJobTypeCode type,
      DateTime? completedAt,
      DateTime? deletedAt,
      DateTime cutoff,
      DateTime? createBeginAt, DateTime? createEndAt, DateTime? mostRecentTaskStopAt)
    {
      // Every early exit returns (false, DateTime.MinValue). In those cases Item2 is a
      // placeholder, not a real activity time.
      if (type != ArchiveJobTypeCode.ViaClient)
      {
        return new Tuple<Boolean, DateTime>(false, DateTime.MinValue);
      }
      if (!createBeginAt.HasValue)
      {
        return new Tuple<Boolean, DateTime>(false, DateTime.MinValue);
      }
      if (completedAt.HasValue || deletedAt.HasValue)
      {
        return new Tuple<Boolean, DateTime>(false, DateTime.MinValue);
      }
      
      // The latest activity is the most recent of the create begin time, the create end time and
      // the last task stop time, whichever of them are present.
      var values = new List<DateTime>();
      values.Add(createBeginAt.Value);
      if (createEndAt.HasValue)
      {
        values.Add(createEndAt.Value);
      }
      if (mostRecentTaskStopAt.HasValue)
      {
        values.Add(mostRecentTaskStopAt.Value);
      }
      // Example: begin 10, end 12, last stop 15 and cutoff 14 give a max of 15 and a result of
      // (false, 15). A cutoff of 16 gives (true, 15). A max equal to the cutoff is not old enough.
      DateTime max = values.Max();
      return new Tuple<Boolean, DateTime>((max < cutoff), max);
    }

    /// <summary>
    /// A null sequence, an empty one or an all-null one yields null. Null entries are skipped, and
    /// the largest remaining value wins.
    /// </summary>
    public DateTime? GetMaxTaskStopAt(IEnumerable<DateTime?> stopAts)
    {
      DateTime? stopAt = null;
      if(stopAts != null){
        foreach (DateTime? s in stopAts)
        {
          if (s.HasValue)
          {
            if (!stopAt.HasValue)
            {
              stopAt = s;
            }
            else if (s > stopAt)
            {
              stopAt = s;
            }
          }
        }
      }
      return stopAt;
    }
  }
}
