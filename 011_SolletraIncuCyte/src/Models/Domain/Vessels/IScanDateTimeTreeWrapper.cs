/*
 * Scan time node for a date tree: year, month, day, absolute index, relative time text and tooltip
 * text. It also has an adjustment that takes a version flag and whether total hours exceed 96.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
  public interface IScanDateTimeTreeWrapper
  {
    int Year { get; }
    int Month { get; }
    int Day { get; }

    ScanDateTime ScanDateTime { get; }

    int AbsoluteIndex { get; }

    string RelativeTime { get; }

    string GetTooltipText(bool isRelativeTime);
    void ApplyHoursGreaterThan96(bool useVersion1, bool totalHoursGreaterThan96);
  }
}
