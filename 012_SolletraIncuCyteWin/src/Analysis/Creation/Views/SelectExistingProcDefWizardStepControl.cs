/*
 * Wizard step that lets the user pick one existing proc def from a grid and shows the chosen one
 * read-only in the editor beside it. LoadContext must run first: it stores the api, the proc def
 * list and the step context that the other members read, then selects a row in the grid. Each grid
 * row change reloads the editor. Moving on goes through IsOkToProceedMessaged, which requires a
 * selection and, when copying a proc def that allows reuse of its training model, asks the user
 * and writes the answer into the step context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views {

    public partial class SelectExistingProcDefWizardStepControl : UserControl, IAnalysisCreationWizardStepControl {

        #region Private Fields

        /// <summary>
        /// Set only by LoadContext and passed on to the editor whenever the selection changes.
        /// </summary>
        private IImageStackGridApi _api;
        private ISelectExistingProcDefWizardStepContext _stepContext;
        /// <summary>
        /// The list that SelectedProcDef resolves grid rows against by ID.
        /// </summary>
        private IEnumerable<ProcDef> _procDefs;

        #endregion

        #region Properties

        private LaunchAlysJobFlowType LajFlowType { get; set; }

        public SelectExistingProcDefWizardStepControl() {
            InitializeComponent();

            _procDefGrid.ShowContextMenu = false;
            // The grid's row-change event drives the editor reload, and its ProcDefSelected event
            // drives the guarded proceed path.
            _procDefGrid.SelectedRowChanged += _procDefGrid_ProcDefSelected;
            _procDefGrid.ProcDefSelected += _procDefGrid_DoubleClick;

            // WISHPONDWIZ-2995 - Initial view restrictions for procdef grid
            _procDefGrid.ObjectiveColumnVisible = false;
            _procDefGrid.FilterColumnVisible = false;
            _procDefGrid.ReadOnlyColumnVisible = false;
            _procDefGrid.MaximizeGridSizeAndHideButtons();
        }

        private bool AllWellVessel { get; set; }

        public void LoadContext(
            IImageStackGridApi api,
            IEnumerable<ProcDef> procDefs,
            bool allWell,
            ISelectExistingProcDefWizardStepContext stepContext
        ) {

            // Sanity and precondition checks.
            SnAssert.NotNull(api, procDefs, stepContext);
            // Only these two flows are accepted, because ActionName turns every flow other than
            // UseExisting into "Copy".
            var lajFlowType = stepContext.LajFlowType;
            SnAssert.IsTrue(
                lajFlowType == LaunchAlysJobFlowType.CopyExisting ||
                lajFlowType == LaunchAlysJobFlowType.UseExisting
            );

            // Use member variables to maintain context.
            _stepContext = stepContext;
            _procDefs = procDefs;
            _api = api;

            AllWellVessel = allWell;
            LajFlowType = lajFlowType;

            // Load the proc def grid for ALL existing proc def records.
            var selectedProcDef = stepContext.ProcDef;
            // The original selection's ID goes to the grid together with the current proc def, so
            // the grid can place the initial selection.
            var initSelectId = stepContext.SelectedProcDefOrig?.ID;
            var ctxLoad = new LaunchJobWizardStepSelectAndLoadProcDefContext(_api.ProcDefGridApi(), _procDefs);
            _procDefGrid.LoadContext(ctxLoad);
            _procDefGrid.UseWaitService = false;

            // If a selection has been made carry it forward.
            if (selectedProcDef != null) {
                _procDefGrid.GridSelectProcDef(selectedProcDef, initSelectId);
            }
            // Otherwise default to first ProcDef.
            else {
                if (_procDefs.Any()) { 
                    _procDefGrid.GridSelectProcDef(procDefs.FirstOrDefault());
                }
                else {
                    // The step cannot open with an empty list, because no proc def could be
                    // selected.
                    throw new UnexpectedCaseException("No available procdefs.");
                }
            }

            UpdateColumnChooserVisibility(true);
        }

        #endregion

        #region Events

        public event Action ProcDefGridDoubleClick;

        /// <summary>
        /// Raises ProcDefGridDoubleClick only when the proceed check passes; otherwise the user has
        /// already been shown a message and nothing is raised.
        /// </summary>
        private void _procDefGrid_DoubleClick() {
            if(!IsOkToProceedMessaged())
                return;

            ProcDefGridDoubleClick?.Invoke();
        }

        public event Action SelectionChanged;

        private void _procDefGrid_ProcDefSelected() {
            // Listeners are told before the editor loads, even when the new selection is null.
            SelectionChanged?.Invoke();
            // Editor redrawing is paused during the reload; the early return still ends the
            // suspension because it leaves the using block.
            using(new DrawingSuspender(_procDefEditor)) {
                // Load editor.
                var procDef = SelectedProcDef;
                if(procDef == null)
                    return;

                _procDefEditor.LoadContext(
                    procDef: procDef,
                    api: _api,
                    allowObjNamesEdit: false,
                    allWell: AllWellVessel,
                    showCollapseButton: false,
                    isReadOnly: true
                );

                _procDefEditor.ExpandFirstAvailableSegment(false);
            }
        }

        public void TransitionCompleted() {
            if(SelectedProcDef == null)
                return;

            // Set only when a proc def is selected.
            _procDefEditor.ExpandFirstSegmentOnLoad = true;
        }

        #endregion

        #region Methods

        public ProcDef SelectedProcDef {
            get {
                if(_procDefGrid.SelectedSearchProcDef == null)
                    return null;
                var id = _procDefGrid.SelectedSearchProcDef.ID;
                // Maps the grid's selected row back to the object in _procDefs by ID, taking the
                // first match, and asserts that one was found.
                var retVal = _procDefs.Where(p => p.ID == id).FirstOrDefault();
                SnAssert.NotNull(retVal);
                return retVal;
            }
        }

        private string ActionName {
            get {
                // UseExisting gives "Use" and every other flow gives "Copy", so StepDescription
                // reads "Select an existing definition to copy for the analysis." in the copy
                // flow.
                return LajFlowType == LaunchAlysJobFlowType.UseExisting ? "Use" : "Copy";
            }
        }

        public string StepTitle {
            get {
                return $"{ActionName} Analysis Definition";
            }
        }

        public string StepDescription {
            get {
                return $"Select an existing definition to {ActionName.ToLower()} for the analysis.";
            }
        }

        public bool IsOkToProceedMessaged() {


            var procDef = SelectedProcDef;
            if(procDef == null) {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().YouMustSelectProcDefToContinue(this);
                return false;
            }

            // If re-using the phase model - prompt to clear when saving stacks.
            if(procDef.AllowsReUseOfTrainingModel && LajFlowType == LaunchAlysJobFlowType.CopyExisting) {
                var yesNoCancel = ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>(
                    ).WouldYouLikeToReuseTheProcDefsPhaseModel(this);
                if(yesNoCancel == null)
                    return false;

                _stepContext.ClearProcDefPhaseModelOnStacksEdit = !(bool)yesNoCancel;
            }

            
            return true;
        }

        public bool IsOkToGoBackMessaged() {
            return true;
        }

        /// <summary>
        /// True re-shows the grid's column chooser and false hides it. LoadContext calls this with
        /// true after every load.
        /// </summary>
        public void UpdateColumnChooserVisibility(bool visible) {
            if (visible) {
                _procDefGrid.ReShowColumnChooser();
            }
            else {
                _procDefGrid.HideColumnChooser();
            }
        }

        public bool IsOkToCloseMessaged() {
            return true;
        }

        #endregion
    }
}
