/*
 * Schedule end settings: a scan count, a relative time span and an absolute end time.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
  public interface IScheduleDurationSettings
  {
    int NumberOfScans { get; set; }

    System.TimeSpan RelativeTimeSpan { get; set; }

    System.DateTime AbsoluteScanEndTime { get; set; }
  }
}
