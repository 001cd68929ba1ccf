using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Client.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages;
using Solletra.IncuCyte.Win.Imaging.ImageCollections;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.VesselViewing;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    /// <summary>
    /// The analysis definition editor's preview pane; the deep view it shows turns it off while an
    /// image stack loads.
    /// </summary>
    public class PreviewerControl : UserControl
    {
        private readonly ImageStackSelectorControl _imageStackSelector = new ImageStackSelectorControl();
        private IProcessingDefinitionSetupApi _api;
        private bool _clearProcDefPhaseModelOnStacksEdit;
        private ProcessingSetupStateMode _processingSetupStateControlMode;
        private readonly ProcDefEditor _procDefEditor = new ProcDefEditor();
        private readonly PreviewViewportMessageBanner _previewBanner = new PreviewViewportMessageBanner();
        private JobPreviewController _previewController;
        private readonly ImageStackSetSelectorControl _imageStackSetSelector = new ImageStackSetSelectorControl { Visible = false };
        private readonly ScrollableDvControlFormControl _deepView = new ScrollableDvControlFormControl { Dock = DockStyle.Fill };
        private readonly ImageCollectionEditorController _imageCollectionEditor;
        private bool _viewsPreviewing;

        public PreviewerControl()
        {
            // The selected image stack is shown in the deep view with its preview results.
            _imageCollectionEditor = new ImageCollectionEditorController(_imageStackSetSelector, _imageStackSelector, _deepView, this);
            _imageStackSelector.Dock = DockStyle.Top;
            _imageStackSelector.ImageStackAdded += ImageStacksEdited;
            _imageStackSelector.ImageStackRemoved += stack => ImageStacksEdited();
            _procDefEditor.Dock = DockStyle.Left;
            // As wide as the editor's other hosts make it (it grows only from the size it is given).
            _procDefEditor.MinimumSize = new System.Drawing.Size(325, 0);
            _procDefEditor.ProcDefChanged += resetPreview => DefinitionEdited();
            _procDefEditor.ChannelsChanged += DefinitionEdited;
            // The banner lies over the deep view's viewport while the shown results are out of date.
            _previewBanner.PreviewAllClicked += (s, e) => Preview();
            _previewBanner.PreviewCurrentClicked += (s, e) => PreviewCurrent();
            _previewBanner.LoadContext(_deepView);
            _deepView.Controls.Add(_previewBanner);
            _previewBanner.BringToFront();
            // The deep view fills what the editor and the stack selector leave.
            Controls.Add(_deepView);
            Controls.Add(_procDefEditor);
            Controls.Add(_imageStackSelector);
            Controls.Add(_imageStackSetSelector);
        }

        public event EventHandler ProcessingDefinitionChanged;
        public event EventHandler ProcessingSetupStateControlModeChanged;
        public event EventHandler BeginPreview;
        public event EventHandler PreviewCancelled;
        public event EventHandler PreviewAborted;

        public Action CollapseTriggered { get; set; }

        public ProcDef CurrentProcDef { get; private set; }

        public bool HasUnsavedProcDefChanges { get; set; }

        /// <summary>Set once images are added to a definition whose training model is reused; only Save As may store it then.</summary>
        public bool SaveMenuDisabledFromPhaseRetraining { get; private set; }

        /// <summary>True while a preview runs; nothing may be saved, closed or added then.</summary>
        public bool IsPreviewThreadActive { get; private set; }

        public bool EnableAddImages
        {
            get { return _imageStackSelector.ShowAddButton; }
            set { _imageStackSelector.ShowAddButton = value; }
        }

        public ProcessingSetupStateMode ProcessingSetupStateControlMode
        {
            get { return _processingSetupStateControlMode; }
            private set
            {
                _processingSetupStateControlMode = value;
                _previewBanner.Visible = value is UnappliedPreview;
                _previewBanner.UpdateSize();
                ProcessingSetupStateControlModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A definition with image stacks is loaded, so there is something to preview.</summary>
        public bool ValidPreview => CurrentProcDef?.StackSet.Stacks.Any() == true && _imageStackSelector.CurrentImageStack != null;

        /// <summary>The loaded definition can be previewed, which saving it needs.</summary>
        public bool ValidSave => ValidPreview && !(ProcessingSetupStateControlMode is UnableToPreview);

        public List<DvImageCollectionSelectionInfo> ImagesAddedToSelection => _imageStackSelector.ImagesAddedToSelection;

        public int? ImageAdditionsVesselID => ImagesAddedToSelection == null ? (int?)null : _imageStackSelector.ImageAdditionsVesselID;

        public void LoadContext(IProcessingDefinitionSetupApi api, ProcDef procDef, PreviewControlUsage usage,
            bool clearProcDefPhaseModelOnStacksEdit, bool hasChannelSelectionChanged, bool hasImageStackChanged, bool usePreviousPreviewData)
        {
            _api = api;
            _clearProcDefPhaseModelOnStacksEdit = clearProcDefPhaseModelOnStacksEdit;
            CurrentProcDef = procDef;
            SetupController = new ProcessingDefinitionSetupController(this);
            _imageCollectionEditor.SetProcSetupController(SetupController);
            _imageStackSelector.SetApi(api.ImageStackSelectionApi());
            _imageStackSelector.PrimaryVesselID = usage.PrimaryVesselID;
            _imageStackSelector.LoadContext(procDef, procDef, clearProcDefPhaseModelOnStacksEdit);
            bool readOnly = procDef.ReadOnly || !api.CurrentUser().CanEditProcDef(procDef.User.ID);
            _procDefEditor.CollapseTriggered = CollapseTriggered;
            _procDefEditor.LoadContext(procDef, api.ImageStackGridApi(), !readOnly, procDef.StackSet.AllWell, false, readOnly);
            HasUnsavedProcDefChanges = hasChannelSelectionChanged || hasImageStackChanged;
            // Earlier preview data stands only while neither channels nor images have changed.
            if (usePreviousPreviewData && !HasUnsavedProcDefChanges)
                ProcessingSetupStateControlMode = new PreviewMode(api.SessionIdentifier());
            else
                ProcessingSetupStateControlMode = new UnappliedPreview(api.SessionIdentifier());
        }

        public void ShowActionStripContent()
        {
            _imageStackSelector.Visible = true;
            _imageStackSelector.BringToFront();
        }

        public void LaunchAddImageStacks()
        {
            _imageStackSelector.LaunchAddImageStack();
        }

        public void BeforeLajTransition()
        {
            _imageStackSelector.ClearContext();
        }

        public void AfterLajTransition()
        {
            if (CurrentProcDef != null)
                _imageStackSelector.LoadContext(CurrentProcDef, CurrentProcDef, _clearProcDefPhaseModelOnStacksEdit);
        }

        public void TransitionCompleted()
        {
            EnsureEnabledness(!IsPreviewThreadActive);
        }

        public bool SaveValidateDataForPreviewForm()
        {
            return ValidateChildren();
        }

        public bool OkToNextPreviewFormValidationMessaged()
        {
            return ValidateChildren();
        }

        public bool OkToContinueSaveFlowForPreviewForm()
        {
            return !IsPreviewThreadActive && ValidSave;
        }

        public bool UnsavedChanges()
        {
            return HasUnsavedProcDefChanges;
        }

        private void ImageStacksEdited()
        {
            HasUnsavedProcDefChanges = true;
            if (CurrentProcDef.AllowsReUseOfTrainingModel)
                SaveMenuDisabledFromPhaseRetraining = true;
            ProcessingSetupStateControlMode = new UnappliedPreview(_api.SessionIdentifier());
            ProcessingDefinitionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The results of the last preview run, per image stack; the deep view reads them.</summary>
        public ProcessingDefinitionSetupController SetupController { get; private set; }

        /// <summary>
        /// Runs the loaded definition over all its image stacks with the job type's current engine,
        /// on a worker thread; the run reports through SetupController.
        /// </summary>
        public void Preview()
        {
            if (CurrentProcDef != null)
                Preview(CurrentProcDef.StackSet);
        }

        /// <summary>Previews the shown image stack only.</summary>
        public void PreviewCurrent()
        {
            var set = CurrentProcDef?.StackSet;
            var stack = set?.Stacks.Any() == true ? _imageStackSelector.CurrentProcDefImageStack : null;
            if (stack != null)
                Preview(new ProcDefImageStackSet(set.ID, set.Cube, set.Magnification, set.JobType, set.Name, set.Channels,
                    set.User, set.AllChips, new[] { stack }, set.ImagePyramidLevels, set.ImageSize));
        }

        private void Preview(ProcDefImageStackSet stackSet)
        {
            if (IsPreviewThreadActive || !ValidateChildren())
                return;
            _previewController?.Dispose();
            _previewController = null;
            var setupController = SetupController;
            var procDef = CurrentProcDef;
            IsPreviewThreadActive = true;
            Task.Run(() =>
            {
                try
                {
                    // A job type this program has no task processor for fails here, as a preview failure.
                    var controller = _previewController = CreatePreviewController(procDef.JobType, setupController);
                    controller.Preview(procDef.JobType.CurrentEngineVersion, procDef, stackSet, false);
                }
                catch (Exception e)
                {
                    setupController.ProcessingException(new JobTaskExceptionArgs(e, null));
                }
            });
        }

        public void CancelPreview()
        {
            _previewController?.CancelPreview();
        }

        /// <summary>Each assay has its own preview controller; the others preview through their job type's previewer.</summary>
        private JobPreviewController CreatePreviewController(JobType jobType, ProcessingDefinitionSetupController setupController)
        {
            var factory = new JobPreviewControllerFactory(_api.PreviewerServices(), _api.JobImageServices(),
                _api.ScanVesselImageServices(), setupController);
            switch (jobType.TypeCode)
            {
                case JobTypeCode.Angiogenesis: return factory.CreateAng();
                case JobTypeCode.BasicAnalyzer: return factory.CreateBA();
                case JobTypeCode.ChemotaxisTop:
                case JobTypeCode.ChemotaxisTopBot: return factory.CreateChemo((ChemoJobType)jobType);
                case JobTypeCode.NeuroTrack: return factory.CreateNT();
                case JobTypeCode.ScratchWound: return factory.CreateSW();
                case JobTypeCode.Spheroid: return factory.CreateSph();
                case JobTypeCode.Ssa: return factory.CreateSSA();
                case JobTypeCode.SubPopulation: return factory.CreateSubPop();
                case JobTypeCode.Atp: return factory.CreateAtp();
                case JobTypeCode.AdherentSubPopulation: return factory.CreateAdherentSubPop();
                default:
                    var previewer = jobType.CreatePreviewer(_api.PreviewerServices(), _api.ScanVesselImageServices(),
                        new JobImageFactory(_api.JobImageServices()), new TaskProcessorFactory());
                    return new JobPreviewController(previewer, setupController);
            }
        }

        private void DefinitionEdited()
        {
            HasUnsavedProcDefChanges = true;
            if (!IsPreviewThreadActive)
                ProcessingSetupStateControlMode = new UnappliedPreview(_api.SessionIdentifier());
            ProcessingDefinitionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _previewController?.Dispose();
                _imageCollectionEditor.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>A preview run started (called by the definition's ProcessingDefinitionSetupController, from any thread).</summary>
        public void OnPreviewStarted()
        {
            OnUiThread(() =>
            {
                IsPreviewThreadActive = true;
                _viewsPreviewing = true;
                _imageStackSelector.BeginPreview();
                _deepView.BeginPreview();
                BeginPreview?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>Every stack was previewed with the current settings.</summary>
        public void OnPreviewCompleted()
        {
            OnUiThread(() =>
            {
                EndPreview();
                ProcessingSetupStateControlMode = new PreviewMode(_api.SessionIdentifier());
            });
        }

        /// <summary>A stack was previewed: its masks join the selector's stack, which the deep view shows again with them.</summary>
        public void OnPreviewTaskCompleted(PreviewResult result)
        {
            OnUiThread(() => _imageStackSelector.UpdateImageStacks(result));
        }

        public void OnPreviewCancelled()
        {
            OnUiThread(() =>
            {
                EndPreview();
                ProcessingSetupStateControlMode = new UnappliedPreview(_api.SessionIdentifier());
                PreviewCancelled?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>The preview failed on an image stack.</summary>
        public void OnPreviewAborted()
        {
            OnUiThread(() =>
            {
                EndPreview();
                ProcessingSetupStateControlMode = new UnableToPreview(_api.SessionIdentifier());
                PreviewAborted?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>A run that fails before it begins (no task processor) leaves the stack views as they were.</summary>
        private void EndPreview()
        {
            IsPreviewThreadActive = false;
            if (!_viewsPreviewing)
                return;
            _viewsPreviewing = false;
            _imageStackSelector.PreviewCompleted();
            _deepView.PreviewCompleted();
        }

        private void OnUiThread(MethodInvoker action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        /// <summary>Turns the previewer's controls on or off, e.g. while its deep view loads an image stack.</summary>
        public void EnsureEnabledness(bool enabled)
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => EnsureEnabledness(enabled)));
            else if (Enabled != enabled)
                Enabled = enabled;
        }
    }
}
