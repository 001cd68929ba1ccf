/*
 * Hosts the "Change" button that opens SetActiveObjectiveForm as a modal dialog. LoadContext
 * stores a non-null api and ClearContext drops it. Each click builds a new form, hands it the
 * stored api, shows it, and disposes it once the dialog closes.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective
{
    public partial class SetActiveObjectiveActionControl : IcControlBase
// A "Set Active Objective" Action choice.
    {
        /// <summary>
        /// Set by LoadContext and reset by ClearContext; passed unchanged to every dialog opened by
        /// a click.
        /// </summary>
        private ISetActiveObjectiveApi Api;   // The Api to be used for this control.

        //
        // Setup

        public SetActiveObjectiveActionControl()   // Construct a [SetActiveObjectiveActionControl].
        {
            InitializeStyles();
            // Replaces the "Set by code" placeholder from the generated layout.
            _changeObjectiveLayoutControlItem.Text = "Change the Active Objective";
        }

        public void LoadContext(ISetActiveObjectiveApi api)   // Load the context.
        {
            SnAssert.NotNull(api);
            this.Api = api;
        }
        public void ClearContext()   // Clear the context.
        {
            // After this, LoadContext must be called again before the next click can hand the form
            // a usable api.
            this.Api = null;
        }

        private void InitializeStyles()
        {
            this._changeObjectiveLayout.ApplyStandardLookAndFeel();

            this._changeObjectiveButton.ApplyStandardLookAndFeel();
        }

        private void _changeActiveObjectiveButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the form after ShowDialog returns, because a form shown
            // modally is hidden, not disposed, when it closes.
            using (var setActiveObjectiveForm = new SetActiveObjectiveForm())
            {
                setActiveObjectiveForm.LoadContext(this.Api);
                // Passing this as owner lets the form's CenterParent start position center it over
                // this control's window.
                setActiveObjectiveForm.ShowDialog(this);
            }
        }

        //
        // IDisposable

        protected override void Dispose(bool disposing)   // Override to dispose "managed" resources when disposing is true.
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
