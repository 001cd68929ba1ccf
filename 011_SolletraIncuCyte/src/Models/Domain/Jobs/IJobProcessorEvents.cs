/*
 * Events a job processor raises. These cover status, start, estimate and finish notices, and a
 * request to refine the count of concurrent processors. Separate events report save failures,
 * skipped tasks, device activity, image load errors, processing exceptions, the can't-do case and
 * its own failure, and task timeouts.
 */
using System;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.Specialties;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobProcessorEvents
    {
        event EventHandler<StringEventArgs> StatusChanged;
        event EventHandler<StringEventArgs> ProcessingStarted;
        event EventHandler<StringEventArgs> EstimateChanged;
        event EventHandler<JobProcessFinishedArgs> Finished;

        /// <summary>
        /// Listeners receive ConcurrentProcessorCountArgs, which carry the concurrent processor
        /// count.
        /// </summary>
        event EventHandler<ConcurrentProcessorCountArgs> RefineConcurrentProcessorCount;

        event EventHandler<JobTaskExceptionArgs> SaveTaskResultFailed;
        event EventHandler<StringEventArgs> LogSkippedTask;

        event EventHandler<DeviceActivityEventArgs> DeviceActivityPreventsContinuation;
        event EventHandler<IncuCyteImageLoadExceptionEventArgs> ImageLoadException;

        event EventHandler<ExceptionEventArgs> CantDoJob;
        event EventHandler<ExceptionEventArgs> FailCantDoJobFailed;

        event EventHandler<JobTaskExceptionArgs> ProcessingException;
        /// <summary>
        /// One argument type carries the image stack identifier, the task timeout and an optional
        /// task ID.
        /// </summary>
        event EventHandler<SnEventArgs<ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID>> TaskTimedOut;
    }
}
