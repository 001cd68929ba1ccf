/*
 * Declares schedule access: a Task-returning workload query, two Apply overloads for repeating and
 * on-demand schedules that both yield IApplyScheduleResult, next-scan and cached querier
 * properties, and optics and objective members.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
    public interface IScheduleStore
    {
        Task<UpcomingScanWorkload> GetScheduleSet();
        /// <summary>
        /// When this is called through IScheduleStore, the null default for editingVesselId comes
        /// from this declaration, so a default written on an implementation does not apply to such
        /// calls.
        /// </summary>
        Task<IApplyScheduleResult> Apply(RepeatingSchedule sched, User applier, bool applyEvenOutdated, int? editingVesselId = null);
        Task<IApplyScheduleResult> Apply(OnDemandSchedule sched, bool saveIsStartScanNotUpdateCurrent, User applier, bool applyEvenOutdated);
        ScanDateTime NextScan { get; }
        ScheduleOpticsConfig CurrentScheduleOpticsConfig();
        void SetActiveObjective(Objective o);
        IEnumerable<JobType> GetValidJobTypes(ScheduleVessel sv);
        CachedScheduleQuerier CurrentCachedScheduleQuerier { get; }
        Task<RestoredScheduleVessel> GetRestoredVessel(int vesselId);
    }
}
