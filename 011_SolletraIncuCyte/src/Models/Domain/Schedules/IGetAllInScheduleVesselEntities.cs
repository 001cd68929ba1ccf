namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    using Schedule = Solletra.IncuCyte.Models.Data.EntityFramework.Schedule;
    using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

    public interface IGetAllInScheduleVesselEntities
    {
        Vessel GetInRepeatingScheduleVesselEntity(int vesselID, Schedule previousRepeatingSchedule);
        Vessel GetInOnDemandScheduleVessel(int vesselID);
    }
}
