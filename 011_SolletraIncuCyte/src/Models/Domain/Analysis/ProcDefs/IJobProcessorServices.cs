/*
 * Groups the calls a job processor makes on its host. These look up task types, specs, optics and
 * processing models by job, task or vessel ID, save task and histogram results, mark a job as a
 * catastrophic failure and report peak memory. A Local/Remote session enum with fixed values 0 and
 * 1 is also declared here.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public enum SessionType
    {
        Local = 0,
        Remote = 1
    }

    public interface IJobProcessorServices
    {
        /// <summary>
        /// The return type is written in full as Solletra.IncuCyte.SessionType, which is a
        /// different type from the SessionType enum declared above in this namespace.
        /// </summary>
        Solletra.IncuCyte.SessionType GetSessionType();

        AlysJobTaskType GetTaskType( int jobID, int taskID );
         
        IHistogramAggregatorServices GetHistogramAggregatorServices();
        HistogramTaskSpec GetHistogramTask( int jobID, int taskID );
        void SaveHistogramTaskResult( HistogramTask val );

        void MarkJobAsCatastrophicFailure( int jobID );

        JobWideSpec GetJobWideSpec( int jobID );

        void SaveTaskResult( int jobID, JobTask task );

        void SaveTaskResultDurationAndUpdateProcessingModel( int jobID, int jobTaskID, float seconds, int attemptCount );
         
        ScanOpticsConfig GetScanOpticsConfig( int vesselID );

        /// <summary>
        /// The caller passes the function that builds the JobTaskSpec from the two image factories,
        /// the task spec state and a flag.
        /// </summary>
        JobTaskSpec GetTaskByTaskID( int jobID, int jobTaskID, Func<IScanVesselImageFactory,IJobImageFactory,ImageAnalysisJobTaskSpecState,bool,JobTaskSpec> createTaskSpecFunc );

        IProcessingModel GetProcessingModel( int jobId, AlysJobTaskType taskType );
        int GetPeakMemoryUsage_MB();
    }
}
