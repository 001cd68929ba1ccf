/*
 * Scheduling screen mode; Unknown is the default zero value.
 */
namespace Solletra.IncuCyte.Client.Models.Scheduling
{
    public enum ScheduleMode
    {
        Unknown,
        Vessel,
        Scheduling
    }
}
