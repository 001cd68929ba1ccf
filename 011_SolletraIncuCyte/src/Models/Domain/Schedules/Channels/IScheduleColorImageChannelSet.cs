/*
 * Schedule-side color channel set: three color channels with collected flags, a two-color flag,
 * and sequences of every channel and of only the collected ones.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Channels
{
  public interface IScheduleColorImageChannelSet
  {
    ScheduleColorImageChannel Color1 { get; }
    bool Color1Collected { get; }

    ScheduleColorImageChannel Color2 { get; }
    bool Color2Collected { get; }

    ScheduleColorImageChannel Color3 { get; }
    bool Color3Collected { get; }

    bool Collects2Colors { get; }

    IEnumerable<ScheduleColorImageChannel> All { get; }
    IEnumerable<ScheduleColorImageChannel> Collected { get; }
  }
}
