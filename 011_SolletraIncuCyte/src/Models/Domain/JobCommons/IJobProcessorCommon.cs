/*
 * Shared contract for processors that run either an analysis job or an archive job. Process runs
 * the job and KeepProcessing is a settable flag. Status, start, estimate, finish, skipped tasks,
 * device activity, failure and cleanup start and stop are all reported through events.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Devices;

namespace Solletra.IncuCyte.Models.Domain.JobCommons
{
    /// <summary>
    /// Kinds of job a common processor runs; values start at 1, so zero is not a valid kind.
    /// </summary>
    public enum JobCommonBaseTypeCode
    {
        AnalysisJob = 1,
        ArchiveJob = 2
    }


    public interface IJobProcessorCommon
    {
        JobCommonBaseTypeCode JobCommonType { get; }
        void Process();
        /// <summary>
        /// Settable as well as readable, unlike the other members.
        /// </summary>
        bool KeepProcessing { get; set; }

        event EventHandler<StringEventArgs> StatusChanged;
        event EventHandler<StringEventArgs> ProcessingStarted;
        event EventHandler<StringEventArgs> EstimateChanged;
        event EventHandler<JobProcessorBaseFinishedArgs> Finished;
        event EventHandler<StringEventArgs> LogSkippedTask;
        event EventHandler<DeviceActivityEventArgs> DeviceActivityPreventsContinuation;
        event EventHandler<ExceptionEventArgs> CantDoJob;
        event EventHandler<StringEventArgs> JobCleanupStarted;
        event EventHandler<StringEventArgs> JobCleanupStopped;
    }
}
