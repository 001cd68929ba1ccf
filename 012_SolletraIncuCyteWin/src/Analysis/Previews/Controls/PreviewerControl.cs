using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks;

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

        public PreviewerControl()
        {
            _imageStackSelector.Dock = DockStyle.Top;
            _imageStackSelector.ImageStackAdded += ImageStacksEdited;
            _imageStackSelector.ImageStackRemoved += stack => ImageStacksEdited();
            Controls.Add(_imageStackSelector);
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
                ProcessingSetupStateControlModeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A definition with image stacks is loaded, so there is something to preview.</summary>
        public bool ValidPreview => CurrentProcDef != null && _imageStackSelector.CurrentImageStack != null;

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
            _imageStackSelector.SetApi(api.ImageStackSelectionApi());
            _imageStackSelector.PrimaryVesselID = usage.PrimaryVesselID;
            _imageStackSelector.LoadContext(procDef, procDef, clearProcDefPhaseModelOnStacksEdit);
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

        /// <summary>A preview run started (called by the definition's ProcessingDefinitionSetupController, from any thread).</summary>
        public void OnPreviewStarted()
        {
            OnUiThread(() =>
            {
                IsPreviewThreadActive = true;
                BeginPreview?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>Every stack was previewed with the current settings.</summary>
        public void OnPreviewCompleted()
        {
            OnUiThread(() =>
            {
                IsPreviewThreadActive = false;
                ProcessingSetupStateControlMode = new PreviewMode(_api.SessionIdentifier());
            });
        }

        public void OnPreviewCancelled()
        {
            OnUiThread(() =>
            {
                IsPreviewThreadActive = false;
                ProcessingSetupStateControlMode = new UnappliedPreview(_api.SessionIdentifier());
                PreviewCancelled?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>The preview failed on an image stack.</summary>
        public void OnPreviewAborted()
        {
            OnUiThread(() =>
            {
                IsPreviewThreadActive = false;
                ProcessingSetupStateControlMode = new UnableToPreview(_api.SessionIdentifier());
                PreviewAborted?.Invoke(this, EventArgs.Empty);
            });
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
