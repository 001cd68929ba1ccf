/*
 * Lets a schedule job control list the valid job types for a ScheduleVessel and the ProcDefs
 * compatible with a JobType and that vessel.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IScheduleJobControlApi
    {
        IEnumerable<JobType> GetValidJobTypes(ScheduleVessel sv);

        /// <summary>
        /// Takes the JobType first, so a type returned by GetValidJobTypes can be passed here
        /// together with the same vessel.
        /// </summary>
        IEnumerable<ProcDef> GetCompatibleProcDefs(JobType jt, ScheduleVessel sv);

        IEnumerable<SearchProcDef> AllSearchProcDefs();

        IProcDefGridApi ProcDefGridApi();

        User CurrentUser();

    }
}
