/*
 * Runs single job tasks. Configure takes a TaskProcessorConfig, Process handles one task with its
 * image tag spec and optics config, and ClearEngine is a separate call. Image load errors,
 * processing errors and progress text come through events.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface ITaskProcessor : IDisposable
    {
        event EventHandler<IncuCyteImageLoadExceptionEventArgs> ImageLoadException;
        event EventHandler<JobTaskExceptionArgs> ProcessingException;
        event Action<string> ProcessingProgressChanged;
        void ClearEngine();
        void Configure(TaskProcessorConfig aConfig);
        void Process(JobTask task, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig);
    }
}
