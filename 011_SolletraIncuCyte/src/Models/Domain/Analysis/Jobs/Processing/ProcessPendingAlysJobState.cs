/*
 * Plain field bag for a pending analysis job; the job type is held as a code until
 * ProcessPendingAlysJob converts it.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using System;

    public class ProcessPendingAlysJobState
    {
        public int JobID;
        public JobTypeCode JobType;
        public DateTime CreatedAt;
        public IProcessingModel ProcessingModel;
        public string Error;
    }
}
