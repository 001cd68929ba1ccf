/*
 * Shows one analysis job's details in an embedded details control and lets the user save edited
 * notes and edited analysis-definition object names. LoadContext must be called first: it stores
 * the API and job, fills the control and disables Apply. Change events from the control set a flag
 * for notes or for the definition and enable Apply. The Apply button's enabled state is also the
 * unsaved-changes signal that OnFormClosing checks. Apply writes the notes, then validates and
 * writes the object names, and closes with OK; a failure is reported through the message service
 * and the form stays open.
 */
namespace Solletra.IncuCyte.Win.Jobs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Client.Mvvm.Services.Messaging;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using Apis;

    using Solletra.Win.Controls;

    using DevExpress.Mvvm;

    using Forms;

    using IncuCyte.Models.Domain.Analysis.ProcDefs;
    using IncuCyte.Models.Domain.Jobs;

    using MainViews.Jobs;

    using Mvvm.Services.Common;

    using Properties;

    using Services;


    using Client.Mvvm.ViewModels.Common;


    public class AlysJobDetailsForm : IcFormBase
    {

        private IAlysJobDetailsApi _api;
        private JobDetails _jobDetails;

        private bool _procDefChanged;
        private bool _notesChanged;

        private IContainer components;
        private AlysJobDetailsControl _alysJobDetailsControl;
        private SnSimpleButton _applyBtn;
        private SnSimpleButton _copyGridButton;


        /// <summary>
        /// Driven only by the Apply button: a change event enables it, and LoadContext or a
        /// successful apply disables it.
        /// </summary>
        public bool HasUnsavedChanges
        {
            get { return this._applyBtn.Enabled; }
        }


        /// <summary>
        /// When true, OnFormClosing skips the discard prompt and the form always closes.
        /// </summary>
        public bool IgnoreUnsavedChangesOnClose { get; set; }

        public AlysJobDetailsForm()
        {
            this.StartPosition = FormStartPosition.CenterParent;

            this.Load += this.AlysJobDetailsForm_Load;
            this.FormClosed += this.AlysJobDetailsForm_FormClosed;

            this._alysJobDetailsControl.NotesChanged += this._alysJobDetailsControl_NotesChanged;
            this._alysJobDetailsControl.ProcDefChanged += this._alysJobDetailsControl_ProcDefChanged;

            this._alysJobDetailsControl.TabPageSelectionChanged += this._alysJobDetailsControl_TabPageSelectionChanged;



            this._applyBtn.ApplyStandardLookAndFeel(showFillerBorder: true);
            this._copyGridButton.ApplyStandardLookAndFeel(showFillerBorder: true);

            this._copyGridButton.Click += this._copyGridButton_Click;
        }

        private void _alysJobDetailsControl_TabPageSelectionChanged()
        {
            this._copyGridButton.Visible = this._alysJobDetailsControl.ShowCopyGridButton;
        }

        private void _copyGridButton_Click(object sender, EventArgs e)
        {
            this._alysJobDetailsControl.CopyGridToClipboard();
        }

        /// <summary>
        /// Until this runs, _api is null and Apply does nothing.
        /// </summary>
        public void LoadContext(IAlysJobDetailsApi aApi, JobDetails jobDetails)
        {
            this._api = aApi;
            this._jobDetails = jobDetails;

            this.Text = "Analysis Definition Name: " + this._jobDetails.ProcDef.Name;
            this._alysJobDetailsControl.LoadContext(this._api, this._jobDetails);
            this._copyGridButton.Visible = this._alysJobDetailsControl.ShowCopyGridButton;
            this.DeactivateApplyButton();
        }

        /// <summary>
        /// Returns 0 for a job without an ID.
        /// </summary>
        public int JobID { get { return this._jobDetails.JobID.GetValueOrDefault(); } }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (! this.IgnoreUnsavedChangesOnClose) {

                // Closing is cancelled only when changes are pending and the user declines to
                // discard them; the two flags tell the prompt which kinds of change are pending.
                e.Cancel = this.HasUnsavedChanges && ! ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().AreYouSureToDiscardUnsavedAlysJobChanges(this, this._notesChanged, this._procDefChanged);

            }
        }

        private void _alysJobDetailsControl_ProcDefChanged()
        {
            this._procDefChanged = true;
            this.ActivateApplyButton();
        }

        private void _alysJobDetailsControl_NotesChanged()
        {
            this._notesChanged = true;
            this.ActivateApplyButton();
        }

        private void _applyBtn_Click(object sender, EventArgs e)
        {
            if (this._api == null) {
                return;
            }

            try {

                // Notes are written only when the text differs from the loaded notes; JobID.Value
                // throws for a job without an ID, and the general handler below reports that as an
                // update error.
                if (this._jobDetails.Notes != this._alysJobDetailsControl.Notes) {
                    this._api.UpdateJobNotes(this._jobDetails.JobID.Value, this._alysJobDetailsControl.Notes);
                }


                // Checks run in order: editor present, pre-validation, unique tag names, then
                // other issues. A failed check returns early, so Apply stays enabled and the form
                // stays open, but notes saved above stay saved.
                if (this._procDefChanged) {

                    var tagEditor = this._alysJobDetailsControl.CurrentProcDefEditor;

                    if (tagEditor == null) {
                        return;
                    }

                    if (tagEditor.HasPreValidationIssues()) {
                        return;
                    }

                    if ( ! ProcDefEditor.TagNamesAreUnique(tagEditor.GetTagPairs())) {
                        ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().InvalidTagNames(this);
                        return;
                    }

                    if (tagEditor.HasOtherValidationIssues()) {
                        return;
                    }

                    this._api.UpdateJobProcDefObjectNames(this._jobDetails.JobID.Value, tagEditor.ProcDef);
                    // The job's own ProcDef is broadcast under the object-name update identifier,
                    // so other views listening for that message can refresh.
                    Messenger.Default.Send(this._jobDetails.ProcDef, MessageIdentifiers.AnalysisDefinitionObjectNameUpdate);
                }

                // Reached only when every write and check above succeeded.
                this.DeactivateApplyButton();
            }
            catch (JobNotFoundException ex) {
                SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().CannotUpdateObjectNames(this);

                return;
            }
            catch (Exception ex) {
                SnTrace.WriteLine(ex);
                ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>().ErrorUpdatingJobDetails(this);

                return;
            }

            // Apply is now disabled, so OnFormClosing finds no unsaved changes and does not
            // prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void ActivateApplyButton()
        {
            this._applyBtn.Enabled = true;
        }

        private void DeactivateApplyButton()
        {
            this._applyBtn.Enabled = false;
        }

        private void AlysJobDetailsForm_Load(object sender, EventArgs e)
        {
            // Registered on Load and unregistered on FormClosed, so the window service tracks the
            // form only while it is shown.
            FormWindowService<AlysJobDetailsForm>.Register(this);
        }

        private void AlysJobDetailsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormWindowService<AlysJobDetailsForm>.Unregister(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._applyBtn = new SnSimpleButton();
            this._copyGridButton = new SnSimpleButton();
            this._alysJobDetailsControl = new AlysJobDetailsControl();
            this.SuspendLayout();
            // 
            // _applyBtn
            // 
            this._applyBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this._applyBtn.ButtonStyle = BorderStyles.Flat;
            this._applyBtn.Enabled = false;
            this._applyBtn.Location = new Point(798, 610);
            this._applyBtn.Name = "_applyBtn";
            this._applyBtn.Size = new Size(78, 24);
            this._applyBtn.TabIndex = 2;
            this._applyBtn.Text = "Apply";
            this._applyBtn.Click += new EventHandler(this._applyBtn_Click);
            // 
            // _copyGridButton
            // 
            this._copyGridButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this._copyGridButton.AutoSize = true;
            this._copyGridButton.ImageOptions.Image = Resources.Copy_Grid_16x16;
            this._copyGridButton.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._copyGridButton.Location = new Point(6, 611);
            this._copyGridButton.Name = "_copyGridButton";
            this._copyGridButton.Size = new Size(70, 23);
            this._copyGridButton.TabIndex = 3;
            this._copyGridButton.Text = "Copy Grid";
            // 
            // _alysJobDetailsControl
            // 
            this._alysJobDetailsControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this._alysJobDetailsControl.Location = new Point(0, 0);
            this._alysJobDetailsControl.Margin = new Padding(0, 0, 0, 3);
            this._alysJobDetailsControl.MinimumSize = new Size(817, 607);
            this._alysJobDetailsControl.Name = "_alysJobDetailsControl";
            this._alysJobDetailsControl.Size = new Size(876, 607);
            this._alysJobDetailsControl.TabIndex = 0;
            // 
            // AlysJobDetailsForm
            // 
            this.AcceptButton = this._applyBtn;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(880, 636);
            this.Controls.Add(this._copyGridButton);
            this.Controls.Add(this._applyBtn);
            this.Controls.Add(this._alysJobDetailsControl);
            this.MinimumSize = new Size(890, 668);
            this.Name = "AlysJobDetailsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Job Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
