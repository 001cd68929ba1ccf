/*
 * Fetches Entity Framework vessel entities for schedules: a repeating-schedule lookup by vessel ID
 * and previous repeating schedule, and an on-demand lookup by vessel ID.
 */
using Schedule = Solletra.IncuCyte.Models.Data.EntityFramework.Schedule;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public interface IGetAllInScheduleVesselEntities
    {
        Vessel GetInRepeatingScheduleVesselEntity(int vesselID, Solletra.IncuCyte.Models.Data.EntityFramework.Schedule previousRepeatingSchedule);
        Vessel GetInOnDemandScheduleVessel(int vesselID);
    }
}
