using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    /// <summary>
    /// Class PreviewProcDefWizardStepContextControl UI object that wraps creates and controls processing definition setup UI and has an analysis job creation wizad step. 
    /// </summary>
    public partial class PreviewProcDefWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        /// <summary>
        /// The cloned procdef we are setting up
        /// </summary>
        private ProcDef _procDef;

        /// <summary>
        /// Initialises a new instance of <see cref="PreviewProcDefWizardStepControl"/> object. 
        /// </summary>
        public PreviewProcDefWizardStepControl()
        {
            this.InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Called on load, after base.OnLoad has raised the Load event, so it happens when the
            // control is first shown rather than at construction.
            this._previewerControl.ShowActionStripContent();
        }

        /// <summary>
        /// Loads a flow from a <c>ProcDef</c>, parameters determine optional parameters of entry.
        /// </summary>
        /// <param name="api">API for accessing the ProcDef</param>
        /// <param name="val">The procdef to load into the LAJ</param>
        /// <param name="vesselID">Optional vessel that the images will come from</param>
        /// <param name="clearProcDefPhaseModelOnStacksEdit">Now obsolete functionality, was previously used to reprocess an image stack (when tuning a procdef)</param>
        /// <param name="hasChannelSelectionChanged">True if channel selection has changed</param>     
        /// <param name = "hasImageStackChanged">(For editing a procdef) True if image stack has been changed since the procdef was saved (or analysed)</param>
        /// <param name = "usePreviousPreviewData">(For editing a procdef) Allows us to use the images that were processed when the procdef was saved</param>
        public void LoadContext(
            IProcessingDefinitionSetupApi api,
            ProcDef val,
            int? vesselID,
            bool clearProcDefPhaseModelOnStacksEdit,
            bool hasChannelSelectionChanged = false,
            bool hasImageStackChanged = false,
            bool usePreviousPreviewData = false)
        {
            // Stores the reference passed in, and the previewer receives the same instance.
            this._procDef = val;
            var u = new LaunchAlysJobWizardUsage();
            // A null vesselID is passed on as null.
            u.PrimaryVesselID = vesselID;
            // The three optional flags default to false, so callers that omit them load without
            // reusing earlier preview data or marking stack or channel changes.
            this._previewerControl.LoadContext(api, val, u, clearProcDefPhaseModelOnStacksEdit, hasChannelSelectionChanged, hasImageStackChanged, usePreviousPreviewData);
        }

        /// <summary>
        /// Gets the image selection info about ImagesAdded to the preview image collection.
        /// </summary>
        public List<DvImageCollectionSelectionInfo> ImagesAddedToSelection
        {
            get
            {
                return this._previewerControl.ImagesAddedToSelection;
            }
        }

        /// <summary>
        /// Gets the ID of the vessel that the currently added selection of images comes from.
        /// </summary>
        public int? ImageAdditionsVesselID
        {
            get
            {
                return this._previewerControl.ImageAdditionsVesselID;
            }
        }

        /// <summary>
        /// After the current LAJ wizard flow instance was setup with the specific <see cref="ProcDefPhaseModel"/> and <see cref="ProcessingDefinition"/> this informs the UI to get bound
        /// and do other stuffs
        /// </summary>
        public void AfterLajTransition()
        {
            this._previewerControl.AfterLajTransition();
        }

        /// <summary>
        /// Informs before LAJ transition non ui user process is about to start, mainly oject models get clonedn and hooked together again so could ui controls get detached and
        /// further needs to get hooked again after the process.
        /// </summary>
        public void BeforeLajTransition()
        {
            this._previewerControl.BeforeLajTransition();
        }

        /// <summary>
        /// When non-UI process is done, the transition of new cloned models is over, each UI should check if UI elements are active and get updated accordingly.
        /// </summary>
        public void TransitionCompleted()
        {
            this._previewerControl.TransitionCompleted();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Gets a value indicating whether the user has changed the procdef input stack
        /// </summary>
        public bool UserUpdateImageStack
        {
            get
            {
                return this._previewerControl.HasUnsavedProcDefChanges;
            }
        }

        #region IAnalysisCreationWizardStepControl Implemenratations

        public string StepTitle => "Analysis Definition";

        public string StepDescription => "Refine the Analysis Definition settings using Preview to analyze the Image Set.";

        public bool IsOkToProceedMessaged()
        {
            // Checks run in this order and stop at the first failure, so the user gets one
            // message. An active preview is reported before an incomplete definition, and form
            // validation runs last.
            if (this._previewerControl.IsPreviewThreadActive)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefCurrentlyPreviewing(this);
                return false;
            }

            if (!this._previewerControl.ValidSave)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefIncomplete(this);
                return false;
            }

            // No message is shown from this step for this failure, so any message comes from the
            // previewer call.
            if (!this._previewerControl.OkToNextPreviewFormValidationMessaged())
            {
                return false;
            }

            return true;
        }

        public bool IsOkToGoBackMessaged()
        {
            // Going back is blocked only by a running preview, and an incomplete definition does
            // not stop it.
            if (this._previewerControl.IsPreviewThreadActive)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefCurrentlyPreviewing(this);
                return false;
            }

            return true;
        }

        public bool IsOkToCloseMessaged()
        {
            if (this._previewerControl.IsPreviewThreadActive)
            {
                // Closing uses its own message rather than the one shown for moving on or back.
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().CannotCloseDuringPreview(this);
                return false;
            }

            return true;
        } 

        #endregion IAnalysisCreationWizardStepControl Implemenratations        
    }
}
