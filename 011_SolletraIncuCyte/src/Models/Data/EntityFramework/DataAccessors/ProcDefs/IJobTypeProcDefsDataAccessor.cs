/*
 * Extends the generic id lookups over IJobTypeProcDef with queries that filter procedure
 * definitions by job, acquisition settings, session type and user, plus a histogram count per
 * definition.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.DataAccessors.ProcDefs
{
    using Data.EntityFramework.Interfaces;
    using Domain.Analysis.AlysChannelTypes;
    using Domain.Images.Channels.Ons;
    using Domain.Jobs;
    using System.Collections.Generic;

    public interface IJobTypeProcDefsDataAccessor : IDataAccessor<IJobTypeProcDef>
    {
        IEnumerable<IJobTypeProcDef> GetAllNonJobProcDefs();

        /// <summary>
        /// Matches on five settings at once: the job type, the cube, a byte magnification id, the
        /// channel on-state set, and microns per pixel as a float.
        /// </summary>
        IEnumerable<IJobTypeProcDef> GetMatchingProcDefs(JobType jobType, Cube cube, byte magID, ImageChannelOnStateSet channels, float mpp);

        int GetExpectedImageHistogramsPerTask(int procDefID);

        IEnumerable<IJobTypeProcDef> GetProcDefsThisCanApplyMetricsTo(int procDefID, SessionType sessionType, User user);
    }
}
