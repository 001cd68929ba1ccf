/*
 * Holds the wizard state for adding image stacks to an existing ProcDef, whose job type is fixed
 * by that ProcDef rather than chosen in a step. The constructor stores the ProcDef, the current
 * stack count and an optional starting vessel. The image stack step hands confirmed selections in
 * through LoadProcDefAndImageStacks. Finish then loads them while the main form is disabled and a
 * wait indicator shows. Any failure is traced and reported through the job message service.
 */
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Contexts
{
    public class AddProcDefImageStackWizardContext : AnalysisCreationWizardContext, ISelectVesselWizardStepContext, IAnalysisCreationWizardServices, ISelectScanVesselImageStackWizardStepContext
    {
        public AddProcDefImageStackWizardContext(IAddProcDefImageStackWizardApi aApi, Form aWindowOwner, ProcDef pdef, int? stackCount, int? currentVesselID = null) : base(aApi, aWindowOwner)
        {
            ProcDef = pdef;
            PrimaryVesselID = currentVesselID;
            CurrentImageStackCount = stackCount;
        }

        protected override void HandlePreviousProcDef(ProcDef previous)
        {
            // Do not change the jobType of the current one
        }

        public bool UserUpdatedImageStack { get; set; }

        protected override void Finish()
        {
            // A canceled wizard skips loading entirely, and the form state and indicator are left
            // untouched.
            if (CompletedNotCanceled)
            {
                try
                {
                    this.MainForm.Enabled = false;
                    WaitService.ShowIndicator("Collecting images...");
                    LoadNewProcDefImageStacks(true);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    // The indicator is hidden before the error message appears so it does not sit
                    // over the dialog; finally hides it once more.
                    WaitService.HideIndicator();
                    var SrvJobMessage = ServiceContainerExtensions.GetRequiredService<IAnalysisJobMessageService>(ServiceContainer.Default);
                    SrvJobMessage.AddProcDefImageStackInvalid(this);
                }
                finally
                {
                    WaitService.HideIndicator();
                    // The wizard closes next, and a disabled form's Close is ignored under Mono.
                    this.MainForm.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A null list returns false and leaves the current selection as it was. Otherwise the same
        /// list instance is cleared and refilled, so picks from an earlier confirmation never pile
        /// up with the new ones.
        /// </summary>
        public bool LoadProcDefAndImageStacks(List<DvImageCollectionSelectionInfo> selectedImageStackIdentifiers)
        {
            if (selectedImageStackIdentifiers == null)
            {
                return false;
            }
            SelectedImageStackIdentifiers.Clear();
            SelectedImageStackIdentifiers.AddRange(selectedImageStackIdentifiers);
            return true;
        }

        public int? PrimaryVesselID { get; set; }
        public int? CurrentImageStackCount {get; private set;}

        /// <summary>
        /// The job type always comes from the ProcDef being edited, so no job type step choice
        /// applies here.
        /// </summary>
        protected override IncuCyte.Models.Domain.Jobs.JobType GetSelectedAlysJobType()
        {
            return ProcDef.JobType;
        }

        public override string CancellationMessage
        {
            get
            {
                return "Are you sure you want to exit without adding the selected image(s)?";
            }
        }
        /// <summary>
        /// Always true for this context, since it only ever edits an existing ProcDef.
        /// </summary>
        public bool IsProcDefEdit { get { return true; } }
    }
}
