using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    /// <summary>
    /// UserControl that allows the user to select how she wants to create an analysis definition.
    /// </summary>
    public partial class NewOrExistingProcDefWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        /// <summary>
        /// A value indicating whether there are any compatible procdefs.
        /// </summary>
        private bool ProcDefsAvailable;

        /// <summary>
        /// Occurs when the selection has changed
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Occurs when the use has double clicked a button to select a particular analysis flow.
        /// </summary>
        public event Action SelectionDoubleClick = () => { };

        /// <summary>
        /// Initiailizes a new instance of the <see cref="NewOrExistingProcDefWizardStepControl"/> type.
        /// </summary>
        public NewOrExistingProcDefWizardStepControl()
        {
            this.InitializeComponent();

            _CreateNewRadioButton.DoubleClick += C_DoubleClick;
            _UseExistingRadioButton.DoubleClick += C_DoubleClick;
            _CopyExistingRadioButton.DoubleClick += C_DoubleClick;
        }

        /// <summary>
        /// Called when the user double-clicks a particular type of options, confirming to go next or finish.
        /// </summary>
        /// <param name="sender"><see cref="UserControl"/>. The widget that was double clicked.</param>
        /// <param name="e"><see cref="EventArgs"/>. Event data.</param>
        private void C_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the same check as moving on, so a selection that needs
            // procdefs cannot skip the message. SelectionDoubleClick is raised only when the check
            // passes.
            if (!this.IsOkToProceedMessaged()) return;

            // The empty default handler keeps this event non-null, so no null check is needed.
            this.SelectionDoubleClick();
        }

        /// <summary>
        /// Initializes the step.
        /// </summary>
        /// <param name="lajFlowType">Type of the analysis job flow.</param>
        /// <param name="aProcDefsAvailable">if set to <c>true</c> there are procdfs available to select.</param>
        public void LoadContext(LaunchAlysJobFlowType lajFlowType, bool aProcDefsAvailable)
        {
            this.ProcDefsAvailable = aProcDefsAvailable;

            switch (lajFlowType)
            {
                // A new wizard context has no flow yet; create new is then the preselected choice.
                case LaunchAlysJobFlowType.Unknown:
                case LaunchAlysJobFlowType.CreateNew:
                    this._CreateNewRadioButton.Checked = true;
                    break;
                case LaunchAlysJobFlowType.UseExisting:
                    this._UseExistingRadioButton.Checked = true;
                    break;
                case LaunchAlysJobFlowType.CopyExisting:
                    this._CopyExistingRadioButton.Checked = true;
                    break;
                default:
                    // An unknown flow type throws before any handler is attached.
                    throw new UnexpectedCaseException(lajFlowType);
            }

            // Handlers are attached only after the initial check, so loading the context does not
            // raise SelectionChanged. Each call to LoadContext attaches them again, so a second
            // call would raise SelectionChanged twice per change.
            this._CreateNewRadioButton.CheckedChanged += this._CheckedChanged;
            this._UseExistingRadioButton.CheckedChanged += this._CheckedChanged;
            this._CopyExistingRadioButton.CheckedChanged += this._CheckedChanged;
        }

        /// <summary>
        /// Raises the <see cref="SelectionChanged"/> event.
        /// </summary>
        protected virtual void OnSelectionChanged()
        {
            this.SelectionChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Handles changes in the selection radio button state.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void _CheckedChanged(object sender, EventArgs e)
        {
            this.OnSelectionChanged();
        }

        /// <summary>
        /// Gets the analysis job flow type as selected by the user.
        /// </summary>
        public LaunchAlysJobFlowType LajFlowType
        {
            get
            {
                if (this._CreateNewRadioButton.Checked) return LaunchAlysJobFlowType.CreateNew;
                if (this._UseExistingRadioButton.Checked) return LaunchAlysJobFlowType.UseExisting;
                if (this._CopyExistingRadioButton.Checked) return LaunchAlysJobFlowType.CopyExisting;

                // Reached only when none of the three buttons is checked.
                throw new UnexpectedCaseException(LaunchAlysJobFlowType.Unknown);
            }
        }

        #region IAnalysisCreationWizardStepControl Implementations

        public string StepTitle => "New or Use Existing Analysis Definition";

        public string StepDescription => "Launch an analysis by either creating a new Analysis Definition, creating an Analysis Definition from an existing one, or using an existing one.";

        public bool IsOkToProceedMessaged()
        {
            // Create new may proceed with no procdefs, but use and copy need at least one
            // compatible procdef. ProcDefsAvailable stays false until LoadContext sets it.
            if ((this._UseExistingRadioButton.Checked || this._CopyExistingRadioButton.Checked) && !this.ProcDefsAvailable)
            {
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().NoCompatibleProcDefs(this);
                return false;
            }

            return true;
        }

        public bool IsOkToGoBackMessaged()
        {
            return true;
        }

        public bool IsOkToCloseMessaged()
        {
            return true;
        } 

        #endregion IAnalysisCreationWizardStepControl Implementations
    }
}
