/*
 * Mutable parts of a scan time down to the minute, with the hour in 24-hour form.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    public interface IScanDateTimeState
    {
        int Year { get; set; }
        int Month { get; set; }
        int Day { get; set; }
        int Hour24 { get; set; }
        int Minute { get; set; }
    }
}
