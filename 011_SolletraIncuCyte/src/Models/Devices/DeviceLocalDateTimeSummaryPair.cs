/*
 * Holds a device clock summary and a local clock summary, and computes the gap between them once,
 * in the constructor, through IcUtil.GetClockDiff. Later changes to either property do not update
 * ClockDiff.
 */
using System;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Models.Devices
{
    public class DeviceLocalDateTimeSummaryPair
    {
        public DeviceLocalDateTimeSummaryPair() { ; }

        public DeviceLocalDateTimeSummaryPair(DateTimeSummary device, DateTimeSummary local)
        {
            DeviceSummary = device;
            LocalSummary = local;
            ClockDiff = IcUtil.GetClockDiff(this.DeviceSummary, this.LocalSummary);
        }

        public DateTimeSummary DeviceSummary { get; set;}
        public DateTimeSummary LocalSummary { get; set;}
        public TimeSpan ClockDiff {get; set;}
    }
}
