/*
 * Wraps a scan time for display, pairing a ScanDateTime with its position in a scan sequence and
 * its offset from a reference time. RelativeTime is a formatted string cached from RelativeHours,
 * and it changes only when ApplyHoursGreaterThan96 runs. The constructor runs that method once, so
 * the string is filled before any caller reads it. EmptyDateTimeWrapper takes the same
 * tree-wrapper role when there is no scan: zero date parts, a "<None>" label, TimeSpan.MinValue
 * and an index of -1.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	public class RelativeDateTimeWrapper : IScanDateTimeTreeWrapper, IScanDateTimeWrapper
	{
        public RelativeDateTimeWrapper(ScanDateTime dt, int absoluteIndex, TimeSpan relativeHours)
        {
            ScanDateTime = dt;
            AbsoluteIndex = absoluteIndex;
            RelativeHours = relativeHours;
            // Fills RelativeTime at once with useVersion1 false and totalHoursGreaterThan96 true,
            // so the property is never null after construction.
            ApplyHoursGreaterThan96(false, true);
        }

        public ScanDateTime ScanDateTime { get; private set; }

        public int AbsoluteIndex { get; private set; }

        public int Year
        {
            get { return ScanDateTime.Year; }
        }

        public int Month
        {
            get { return ScanDateTime.Month; }
        }

        public int Day
        {
            get { return ScanDateTime.Day; }
        }

        public TimeSpan RelativeHours { get; private set; }
        public string RelativeTime { get; private set; }

        /// <summary>
        /// Passes true as the first FormatRelativeTime argument, unlike RelativeTime, and is
        /// computed fresh on each read rather than cached.
        /// </summary>
        public string AsFileNameComponent
        {
            get
            {
                return RelativeHours.FormatRelativeTime(true, false, true);
            }
        }

        public override string ToString()
        {
            return ScanDateTime.ToString();
        }

        /// <summary>
        /// Returns the absolute scan time when isRelativeTime is true, and the raw TimeSpan text
        /// otherwise.
        /// </summary>
        public string GetTooltipText(bool isRelativeTime)
        {
            if (isRelativeTime)
            {
                return ScanDateTime.ToString();
            }
            return RelativeHours.ToString();
        }

        /// <summary>
        /// Rebuilds the cached RelativeTime from RelativeHours. Callers run this again to change
        /// formatting options after construction.
        /// </summary>
        public void ApplyHoursGreaterThan96(bool useVersion1, bool totalHoursGreaterThan96)
        {
            RelativeTime = RelativeHours.FormatRelativeTime(false, useVersion1, totalHoursGreaterThan96);
        }
    }

    /// <summary>
    /// Placeholder for a missing scan: ScanDateTime is null, AbsoluteIndex is -1, and
    /// GetTooltipText returns null. It implements only the tree-wrapper interface, not
    /// IScanDateTimeWrapper.
    /// </summary>
    public class EmptyDateTimeWrapper : IScanDateTimeTreeWrapper
    {
        public int Year
        {
            get { return 0; }
        }

        public int Month
        {
            get { return 0; }
        }

        public int Day
        {
            get { return 0; }
        }

        public string RelativeTime
        {
            get { return "<None>"; }
        }
        public TimeSpan RelativeHours
        {
            get { return TimeSpan.MinValue; }
        }

        public ScanDateTime ScanDateTime { get { return null; } }

        public int AbsoluteIndex { get { return -1; } }
        public void ApplyHoursGreaterThan96(bool useVersion1, bool totalHoursGreaterThan96)
        {
            // do nothing
        }
        public string GetTooltipText(bool isRelativeTime) { return null; }
    }
}
