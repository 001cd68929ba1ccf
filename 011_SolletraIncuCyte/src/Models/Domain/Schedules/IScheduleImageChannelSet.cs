/*
 * Holds a schedule's phase channel and two color channels. Unlike the scan and image channel sets,
 * these properties can be set. The collected flags are read-only, and the set lists all channels
 * and the collected ones.
 */
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Schedules {

    public interface IScheduleImageChannelSet {
        SchedulePhaseImageChannel Phase { get; set; }

        ScheduleColor1ImageChannel Color1 { get; set; }
        bool Color1Collected { get; }

        ScheduleColor2ImageChannel Color2 { get; set; }
        bool Color2Collected { get; }

        IEnumerable<ScheduleImageChannel> All { get; }

        /// <summary>
        /// All collected channels.
        /// </summary>
        IEnumerable<ScheduleImageChannel> Collected { get; }
    }
}
