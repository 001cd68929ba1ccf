/*
 * Schedule image channels: phase, the color set, and sequences of every channel and of only the
 * collected ones; there is no bright-field member.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Channels
{
  public interface IScheduleImageChannelSet
  {
    SchedulePhaseImageChannel Phase { get; }

    IScheduleColorImageChannelSet Colors { get; }

    IEnumerable<ScheduleImageChannel> All { get; }
    IEnumerable<ScheduleImageChannel> Collected { get; }
  }
}
