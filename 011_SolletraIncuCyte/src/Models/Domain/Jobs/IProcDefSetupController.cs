/*
 * Receives the callbacks of a processing-definition preview. These cover the start of a preview
 * for an image stack set, each finished task result, status changes, cancellation, completion,
 * clearing of earlier results and processing exceptions.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface IProcDefSetupController
    {
        void ProcessingException(JobTaskExceptionArgs e);
        void ClearCurrentPreviewResults(ProcDefImageStackSet stackSet);
        void PreviewerStatusChanged(ProcDefPreviewEventArgs p);
        void PreviewCancelled(ProcDefImageStackSet stackSet);
        void PreviewCompleted();
        void PreviewTaskCompleted(PreviewResult previewResult);
        void BeginPreview(ProcDefImageStackSet stackSet);
        /// <summary>
        /// Dispose is a plain member here, so this interface does not extend IDisposable.
        /// </summary>
        void Dispose();
    }
}
