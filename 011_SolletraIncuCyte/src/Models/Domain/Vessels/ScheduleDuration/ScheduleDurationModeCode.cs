/*
 * How a schedule's duration is bounded: indefinitely, by scan count, or by relative or absolute
 * time.
 */
namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration
{
    public enum ScheduleDurationModeCode
    {
        Indefinite = 0x01,
        NumberOfScans = 0x02,
        RelativeDateTime = 0x03,
        AbsoluteDateTime = 0x04
    }
}
