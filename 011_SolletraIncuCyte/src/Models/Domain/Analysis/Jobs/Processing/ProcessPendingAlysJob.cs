/*
 * Read-only description of an analysis job waiting to be processed. It is built either directly or
 * from a ProcessPendingAlysJobState, whose job type code is converted with ToJobType. ToString
 * joins ID, type, creation time, the model in brackets and the error on one line; with no error
 * the text ends in "err=".
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Processing
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
    using System;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    public class ProcessPendingAlysJob
    {
        public ProcessPendingAlysJob(ProcessPendingAlysJobState val) :
            this(val.JobID, val.JobType.ToJobType(), val.CreatedAt, val.ProcessingModel, val.Error)
        {
        }

        public ProcessPendingAlysJob(int aJobID, JobType aJobType, DateTime aCreatedAt, IProcessingModel aProcessingModel, string aError)
        {
            JobID = aJobID;
            JobType = aJobType;
            CreatedAt = aCreatedAt;
            ProcessingModel = aProcessingModel;
            Error = aError;
        }

        public int JobID { get; private set; }
        public JobType JobType { get; private set; }
        public DateTime CreatedAt { get; private set; }
        public IProcessingModel ProcessingModel { get; private set; }
        public string Error { get; private set; }

        public override string ToString()
        {
            return $"{JobID} {JobType} {CreatedAt} pmod=[{ProcessingModel}] err={Error}";
        }
    }
}
