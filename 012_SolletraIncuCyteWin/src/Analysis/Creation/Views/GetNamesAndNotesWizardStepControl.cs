/*
 * Shows a wizard step where the user names an analysis definition and writes analysis notes.
 * LoadContext must run before the titles are read or validation runs, because it sets the
 * new-definition flag and the list of existing names that those members use. Validation reports a
 * problem through the message service in the default service container and blocks the step. Typing
 * in the name box toggles a red required marker.
 */
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    public partial class GetNamesAndNotesWizardStepControl : UserControl, IAnalysisCreationWizardStepControl
    {
        public GetNamesAndNotesWizardStepControl()
        {
            InitializeComponent();

            // Limits input length to the name column size and the notes length constant, so saved
            // values fit their stores.
            _procDefNameTextBox.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.ProcDefs.Columns.Name.MaxLen;
            _jobNotesTextBox.Properties.MaxLength = IncuCyteConstants.JobNotesLength; 

            _nameAstericLabel.SetSuperTip("A definition name is required.");
        }

        public void LoadContext(List<string> allProcDefNamesIfNewProcDef, ProcDef procDef, string jobNotes)
        {
            // A definition counts as new when its ID check returns false; only new definitions are
            // checked for a name.
            ForNewProcDef = ! procDef.ID.HasValue_Identity1();
            AllProcDefNamesIfNewProcDef = allProcDefNamesIfNewProcDef;

            _procDefNameTextBox.Text = procDef?.Name ?? "";
            _procDefNameTextBox.ApplyStandardLookAndFeel(! ForNewProcDef);

            _jobNotesTextBox.Text = jobNotes ?? "";
        }

        public string ProcDefName
        {
            // Returns the text with characters that are invalid in XML removed.
            get { return _procDefNameTextBox.Text.FilterOutCharsInvalidForXml ();  }
        }

        public string AlysJobNotes
        {
            get { return _jobNotesTextBox.Text.FilterOutCharsInvalidForXml ();  }
        }

        bool ForNewProcDef;
        List<string> AllProcDefNamesIfNewProcDef;

        #region IAnalysisCreationWizardStepControl Members

        public string StepTitle
        {
            get { return (!ForNewProcDef) ? "Analysis Notes" : "Save and Apply Analysis Definition"; }
        }

        public string StepDescription
        {
            get { return (!ForNewProcDef) ? "If desired, add notes." : "Assign the Analysis Definition a name and, if desired, add notes."; }
        }

        public bool IsOkToProceedMessaged()
        {
            if (ForNewProcDef)
            {
                // The blank check uses the filtered name, so text made only of invalid XML
                // characters also counts as blank.
                if (string.IsNullOrWhiteSpace(ProcDefName))
                {
                    ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ProcDefNameRequired(this);
                    return false;
                }

                // Compares the unfiltered box text, ignoring case: "Confluence" is rejected when
                // "confluence" already exists.
                if (AllProcDefNamesIfNewProcDef.Contains(_procDefNameTextBox.Text, StringComparer.OrdinalIgnoreCase))
                {
                    ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().UniqueProcDefNameRequired(this, _procDefNameTextBox.Text, false);
                    return false;
                }
            }

            return true;
        }

        public bool IsOkToGoBackMessaged()
        {
            return true;
        }

        private void _procDefNameTextBox_TextChanged (object sender, EventArgs e)
        {
            // The marker shows for empty or whitespace-only text, such as "  ", matching the blank
            // check in IsOkToProceedMessaged.
            bool showAsteric = _procDefNameTextBox.Text.Trim ().Length == 0;
            _nameAstericLabel.Visible = showAsteric;
            _procDefNameLabel.SetSuperTip(showAsteric ? ("A definition name is required.") : "");
        }

        /// <summary>
        /// Closing is never blocked by this step, as with going back.
        /// </summary>
        public bool IsOkToCloseMessaged()
        {
            return true;
        }
        #endregion
    }
}
