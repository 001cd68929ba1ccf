/*
 * Shows the latest device reading and controls pausing and resuming of the archive or demo
 * analysis job processor. When the page is attached to its parent status view model, it registers
 * itself there, sets column chooser visibility for power users and works out the pause/resume
 * state. That state is worked out again whenever the queued job count changes and after every
 * toggle. The processor is fetched from StatusApi on each use, so when there is no API it counts
 * as absent, giving an Unknown state with the button disabled.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Status
{
    /// <summary>
    /// The current status page: the latest device reading (filter module, objective, temperature,
    /// disk), the archive and analysis job queues, and for an archive or demo the pause/resume of
    /// its analysis processing.
    /// </summary>
    public class CurrentStatusViewModel : StatusPageViewModelBase
    {
        public virtual DeviceStatusResult StatusResult { get; protected set; }

        public virtual string FilterCube { get; protected set; }

        public virtual string ActiveObjective { get; protected set; }

        public virtual bool IncludesActiveObjective { get; protected set; }

        /// <summary>
        /// float.MinValue marks that no reading has arrived yet, and it stays so until the first
        /// UpdateStatus with a result.
        /// </summary>
        public virtual float TemperatureCelsius { get; protected set; } = float.MinValue;

        public virtual int JobCountInQueue { get; set; }

        public virtual AnalysisProcessingState ArchiveProcessingState { get; protected set; }

        public virtual bool IsArchiveJobSelected { get; set; }

        public virtual bool IsAnalysisJobSelected { get; set; }

        public virtual bool IsResumePauseAvailable { get; protected set; }

        [ServiceProperty(false)]
        protected virtual IStatusViewService StatusViewService => this.GetRequiredService<IStatusViewService>();

        private IArchiveDemoAlysJobProcessor Processor => StatusApi?.GetArchiveDemoAlysJobProcessor();

        protected override void OnParentViewModelChanged(object parentViewModel)
        {
            base.OnParentViewModelChanged(parentViewModel);
            // Until a parent status view model exists, the page neither registers itself nor
            // touches the view service.
            if (StatusViewModel == null)
                return;
            StatusViewModel.CurrentStatusViewModel = this;
            StatusViewService.UpdateColumnChooserVisibility(StatusViewModel.IsPowerUser);
            UpdateResumePauseState();
        }

        /// <summary>
        /// POCO view models call this handler whenever JobCountInQueue is set, because starting
        /// depends on the queue holding a job.
        /// </summary>
        protected void OnJobCountInQueueChanged() => UpdateResumePauseState();

        [Command(false)]
        public void UpdateStatus(DeviceStatusResult result)
        {
            // A null result keeps the last reading that was shown.
            if (result == null)
                return;
            FilterCube = result.Cube;
            ActiveObjective = result.ActiveObjective;
            IncludesActiveObjective = !string.IsNullOrEmpty(result.ActiveObjective);
            TemperatureCelsius = result.DegreesCelsius;
            StatusResult = result;
        }

        /// <summary>
        /// Processing can be stopped while it runs, and started when the queue holds a job.
        /// </summary>
        [Command(false)]
        public void UpdateResumePauseState()
        {
            var processor = Processor;
            if (processor == null)
            {
                ArchiveProcessingState = AnalysisProcessingState.Unknown;
                IsResumePauseAvailable = false;
                return;
            }
            ArchiveProcessingState = processor.IsRunning ? AnalysisProcessingState.Processing : AnalysisProcessingState.Paused;
            // The conditional binds looser than &&, so while paused the check is CanStart and more
            // than zero jobs; for example, paused with CanStart true and 0 queued jobs gives
            // false.
            IsResumePauseAvailable = processor.IsRunning ? processor.CanStop : processor.CanStart && JobCountInQueue > 0;
        }

        public void ToggleResumePauseJobProcessing()
        {
            var processor = Processor;
            if (processor == null)
                return;
            // Stopping or starting is attempted only when the processor allows it; otherwise
            // nothing changes except that the state is read again below.
            if (processor.IsRunning)
            {
                if (processor.CanStop)
                    processor.Stop();
            }
            else if (processor.CanStart)
            {
                processor.Start();
            }
            // The state is refreshed after the toggle so that the label and availability follow
            // the processor's new running state.
            UpdateResumePauseState();
        }

        public void PauseResumeAnalysisProcessing() => ToggleResumePauseJobProcessing();

        public void RefreshArchiveProcessingStatus() => StatusViewService.RefreshArchiveJobs();

        public void DeleteArchiveProcessing() => StatusViewService.DeleteSelectedArchiveJob();

        public void RefreshAnalysisProcessingStatus() => StatusViewService.RefreshAnalysisJobs();

        public void DeleteAnalysisProcessing() => StatusViewService.DeleteSelectedAnalysisJob();
    }
}
