using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
    /// <summary>
    /// The definition editor's side of a preview run: the preview controllers report each step
    /// here, this keeps the results per image stack for the blended view and moves the previewer
    /// control through its states (running, previewed, cancelled, unable to preview).
    /// </summary>
    public class ProcessingDefinitionSetupController : IProcDefSetupController
    {
        private readonly PreviewerControl _previewerControl;
        private readonly Dictionary<IScanVesselImageStackIdentifier, PreviewResult> _results =
            new Dictionary<IScanVesselImageStackIdentifier, PreviewResult>();

        public ProcessingDefinitionSetupController(PreviewerControl previewerControl)
        {
            _previewerControl = previewerControl;
        }

        /// <summary>The last status line a previewer reported.</summary>
        public string Status { get; private set; }

        public IEnumerable<PreviewResult> PreviewResults
        {
            get { lock (_results) return _results.Values.ToList(); }
        }

        /// <summary>The current result for the stack, or null when it has not been previewed since the last clear.</summary>
        public PreviewResult GetPreviewResult(ImageStack stack)
        {
            if (stack == null) return null;
            lock (_results)
            {
                PreviewResult result;
                return _results.TryGetValue(stack.Identifier, out result) ? result : null;
            }
        }

        public void BeginPreview(ProcDefImageStackSet stackSet)
        {
            _previewerControl?.OnPreviewStarted();
        }

        /// <summary>A run drops the earlier results of the stacks it previews; the other stacks keep theirs.</summary>
        public void ClearCurrentPreviewResults(ProcDefImageStackSet stackSet)
        {
            // A previewer disposed before it previewed anything clears no set.
            if (stackSet == null)
                return;
            lock (_results)
                foreach (var stack in stackSet.Stacks)
                    _results.Remove(stack.Identifier);
        }

        public void PreviewerStatusChanged(ProcDefPreviewEventArgs p)
        {
            Status = p.Message;
        }

        public void PreviewTaskCompleted(PreviewResult previewResult)
        {
            lock (_results) _results[previewResult.Stack.Identifier] = previewResult;
            _previewerControl?.OnPreviewTaskCompleted(previewResult);
        }

        public void PreviewCompleted()
        {
            _previewerControl?.OnPreviewCompleted();
        }

        public void PreviewCancelled(ProcDefImageStackSet stackSet)
        {
            _previewerControl?.OnPreviewCancelled();
        }

        public void ProcessingException(JobTaskExceptionArgs e)
        {
            Status = e.Exception.Message;
            _previewerControl?.OnPreviewAborted();
        }

        public void Dispose()
        {
            lock (_results) _results.Clear();
        }
    }
}
