using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Apis
{
/// <summary>
/// Defines functionality needed for forms or dialogs that add a new AlysJob.  Obtains information needed to 
/// create the new AlysJob.
/// </summary>
/// <remarks>This does not create the new AlysJob.  See interface IAlysJobListApi for that.</remarks>
public interface IAddAnalysisJobApi
    {
        #region functionality
        #region Job Type
        /// <summary>
        /// Job types for the given vessel.
        /// </summary>
        IEnumerable<JobType>    GetJobTypes (ScheduleVessel scheduleVessel);
        #endregion Job Type

        #region Proc Defs
        IEnumerable<ProcDef>    GetProcDefs (JobType jobType, ScheduleVessel v);
        #endregion Proc Defs
        #endregion functionality
    }
}
