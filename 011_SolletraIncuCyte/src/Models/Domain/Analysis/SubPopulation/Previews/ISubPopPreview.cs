/*
 * Declares a preview with a settable Cancelled flag that runs a ProcDef over an image stack set
 * for a chosen engine version, optionally forcing training. It reports through events for task
 * results, progress, cancellation, exceptions, overall completion, and the clearing of earlier
 * results for a stack set.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews
{
    public interface ISubPopPreview
    {
        bool Cancelled { get; set; }

        event EventHandler<PreviewResultEventArgs> PreviewTaskCompleted;
        event EventHandler PreviewCompleted;
        event EventHandler<PreviewCancelledEventArgs> PreviewCancelled;
        event EventHandler<ProcDefPreviewEventArgs> ProcessingProgressChanged;
        event Action<ProcDefImageStackSet> BeginPreviewResultsClear;
        event EventHandler<JobTaskExceptionArgs> ProcessingException;
        void Preview(IJobVersion selectedEngineVersion, ProcDef procDef, ProcDefImageStackSet sset, bool forceTrain);
        void Dispose();
    }
}
