/*
 * A disposable job processor: Process runs the job, KeepProcessing is a settable flag, and
 * progress and failures arrive through IJobProcessorEvents.
 */
using System;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Eventing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IJobProcessor : IDisposable, IJobProcessorEvents
    {
        void Process();

        bool KeepProcessing { get; set; }
    }
}
