/*
 * Wraps a scan time with its relative hours, relative time text and tooltip.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IScanDateTimeWrapper
    {
        ScanDateTime ScanDateTime { get; }
        TimeSpan RelativeHours { get; }
        string RelativeTime { get; }

        string GetTooltipText(bool isRelativeTime);
    }
}
