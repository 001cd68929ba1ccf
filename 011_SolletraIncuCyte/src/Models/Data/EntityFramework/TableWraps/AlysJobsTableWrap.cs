/*
 * Runs analysis-job queries against a LINQ to SQL table, returning one job, a filtered sequence or
 * a fact about a job. Most filters treat a job as deleted once DeletedAt is set, while the pending
 * and processible selections also drop jobs whose DeleteBeginAt is set. Single-job lookups return
 * null for an unknown ID, except IsJobDeleted, GetJobTypeIdFromJobID and an asserted
 * GetJobAsserted, which throw.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps
{
    public class AlysJobsTableWrap
    {
        private Table<AlysJob> Table { get; }

        public AlysJobsTableWrap(Table<AlysJob> aTable)
        {
            SnAssert.NotNull(aTable);
            Table = aTable;
        }

        public AlysJob GetProcessPendingJob(int jobID)
        {
            return GetProcessPendingJobs().Where(j => j.AlysJobID == jobID).FirstOrDefault();
        }

        /// <summary>
        /// Pending means Incomplete or Continuing with no deletion recorded or begun, ordered by
        /// oldest CreatedAt first. GetProcessPendingJob picks one ID out of this set, so it returns
        /// null for a job that exists but is not pending.
        /// </summary>
        public IEnumerable<AlysJob> GetProcessPendingJobs()
        {
            byte incomplete = JobStatusTypeCode.Incomplete.ToJobStatusTypeCodeValue();
            byte continuing = JobStatusTypeCode.Continuing.ToJobStatusTypeCodeValue();
            return Table.Where(j => (j.AlysJobStatusID == incomplete || j.AlysJobStatusID == continuing) && j.DeletedAt == null && j.DeleteBeginAt == null).OrderBy(j => j.CreatedAt);
        }

        public AlysJob GetProcessibleJob(int jobID)
        {
            return GetProcessibleJob(Table).Where(j => j.AlysJobID == jobID).FirstOrDefault();
        }

        /// <summary>
        /// A job is processible when it is not deleted or being deleted, and it is either
        /// Incomplete or Continuing, or Complete or CompleteWithErrors while open-ended. For
        /// example, a Complete job with IsOpenEnded false is left out.
        /// </summary>
        private IEnumerable<AlysJob> GetProcessibleJob(IEnumerable<AlysJob> jobs)
        {
            byte incomplete = JobStatusTypeCode.Incomplete.ToJobStatusTypeCodeValue();
            byte complete = JobStatusTypeCode.Complete.ToJobStatusTypeCodeValue();
            byte completeErr = JobStatusTypeCode.CompleteWithErrors.ToJobStatusTypeCodeValue();
            byte continuing = JobStatusTypeCode.Continuing.ToJobStatusTypeCodeValue();
            byte cantDo = JobStatusTypeCode.CompleteCantDo.ToJobStatusTypeCodeValue();
            byte expiredLicense = JobStatusTypeCode.LicenseExpired.ToJobStatusTypeCodeValue();
            return
                jobs.Where(
                    j =>
                        !j.DeletedAt.HasValue && !j.DeleteBeginAt.HasValue && j.AlysJobStatusID != cantDo && j.AlysJobStatusID != expiredLicense &&
                        (j.AlysJobStatusID == incomplete || j.AlysJobStatusID == continuing || (j.AlysJobStatusID == complete && j.IsOpenEnded) ||
                         (j.AlysJobStatusID == completeErr && j.IsOpenEnded)));
        }

        public IEnumerable<AlysJob> GetAllJobsNotDeleted()
        {
            return Table.Where(j => j.DeletedAt == null);
        }

        public IEnumerable<AlysJob> GetAllJobsDeleted()
        {
            return Table.Where(j => j.DeletedAt != null);
        }

        public AlysJob GetJob(int jobID)
        {
            return (Table.Where(j => j.AlysJobID == jobID).FirstOrDefault());
        }

        /// <summary>
        /// Single throws when no job has this ID, so callers must pass an existing ID.
        /// </summary>
        public int GetJobTypeIdFromJobID(int jobID)
        {
            return (Table.Where(j => j.AlysJobID == jobID).Select(j => j.AlysJobTypeID)).Single();
        }

        /// <summary>
        /// Only DeletedAt counts here, so a job whose deletion has begun but not finished still
        /// reads as not deleted.
        /// </summary>
        public bool IsJobDeleted(int jobID)
        {
            var job = (Table.Where(j => j.AlysJobID == jobID).FirstOrDefault());
            if (job == null) throw new JobNotFoundException("There is no analysis for JobID {0}", jobID);
            return job.DeletedAt.HasValue;
        }
        
        public IEnumerable<AlysJob> GetAllJobsForVesselNotDeleted(int vesselID)
        {
            return Table.Where(j => vesselID == j.VesselID && j.DeletedAt == null).OrderByDescending(j => j.AlysJobID);
        }

        public IEnumerable<AlysJob> GetOpenEndedJobsForVesselNotDeleted(int vesselID)
        {
            return Table.Where(j => vesselID == j.VesselID && j.DeletedAt == null && j.IsOpenEnded).OrderByDescending(j => j.AlysJobID);
        }

        public AlysJob GetJobNotDeleted(int jobID)
        {
            return Table.Where(j => j.AlysJobID == jobID && j.DeletedAt == null).FirstOrDefault();
        }

        /// <summary>
        /// With asserted false the job is returned as found, possibly null or deleted. With
        /// asserted true, a missing job or one whose IsDeleted is true throws.
        /// </summary>
        public AlysJob GetJobAsserted(int jobID, bool asserted)
        {
            var job = GetJob(jobID);
            if (asserted && (job == null || job.IsDeleted)) throw new JobNotFoundException("There is no analysis for JobID {0}", jobID);
            return job;
        }

        /// <summary>
        /// GetJob returns null for an unknown ID, so this needs an existing job.
        /// </summary>
        public Cube GetJobCube(int jobID)
        {
            return GetJob(jobID).ProcDef.Cube;
        }

        /// <summary>
        /// ToList runs the query at once, unlike the other sequence methods here.
        /// </summary>
        public List<AlysJob> GetChildJobsNotDeleted(int jobId)
        {
            return Table.Where(j => j.ParentAlysJobID == jobId && j.DeletedAt == null).ToList();
        }

    }
}
