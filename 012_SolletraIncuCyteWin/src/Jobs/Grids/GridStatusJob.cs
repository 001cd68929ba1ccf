/*
 * Turns a StatusAlysJob into a flat grid row: the constructor copies the job's search-job details
 * into settable properties, turning the creation time, job type and remaining task count into
 * display strings.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;

namespace Solletra.IncuCyte.Win.Jobs.Grids
{
    public class GridStatusJob
    {
        public GridStatusJob(StatusAlysJob job)
        {

            // RemainingTasks is nullable, so a missing count shows as "-" rather than an empty
            // cell; a count of 3 becomes "3".
            if (job.RemainingTasks != null)
            {
                this.RemainingTasks = Convert.ToString(job.RemainingTasks.Value);
            }
            else
            {
                this.RemainingTasks = "-";
            }
            Owner = job.SearchJob.Creator;
            JobID = job.SearchJob.JobID;
            ProcDefName = job.SearchJob.ProcessingDefinitionName;
            JobName = job.SearchJob.Name;
            CreatedAt = job.SearchJob.CreatedAt.ToString();
            IsOpenEnded = job.SearchJob.IsOpenEnded;
            VesselLabel = job.SearchJob.Label;
            JobType = job.SearchJob.JobType.ToJobType().ToString();
        }

        public int JobID { get; set; }
        
        public string ProcDefName { get; set; }

        public string JobName { get; set; }

        public string VesselLabel { get; set; }

        public string JobType { get; set; }

        public string Owner { get; set; }
        
        public string CreatedAt { get; set; }

        public string RemainingTasks { get; set; }

        public bool IsOpenEnded { get; set; }

    }
}
