/*
 * The wizard's last page. It checks the name of the new definition and the notes of the gating job
 * before the wizard may apply them. With an existing definition in use, the name comes from that
 * definition and is not checked.
 */
using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Last page: the name the new definition is saved under (an existing definition keeps its
    /// own) and the notes of the gating job.
    /// </summary>
    public class SaveAndApplyViewModel : SubpopulationWizardPageViewModel
    {
        public SaveAndApplyViewModel()
        {
            Title = "Save and Apply";
            Description = "Name the classification definition and apply it.";
        }

        public virtual string SaveDefName { get; set; }
        public virtual string JobNotes { get; set; }
        public virtual bool IsProcDefNameEditable { get; set; } = true;

        public override void OnShown()
        {
            base.OnShown();
            // An existing definition keeps its own name, so the field becomes read-only and shows
            // that name.
            IsProcDefNameEditable = !Manager.UseExistingDefinition;
            if (Manager.UseExistingDefinition)
                SaveDefName = Manager.ExistingDefinitionPage.SelectedProcDef?.Name;
        }

        public override bool Validate()
        {
            // A read-only name was already given, so there is nothing to check.
            if (!IsProcDefNameEditable)
                return true;
            var messages = Manager.SubPopWizardMessageService;
            // The checks run in this order: blank name, then characters invalid in XML in the
            // name, then in the notes, then a name already in use. The first failure shows its
            // message and returns false. If no message service is set, the page returns false
            // without a message.
            if (string.IsNullOrWhiteSpace(SaveDefName))
            {
                messages?.GatingDefNameRequired(this);
                return false;
            }
            if (!SaveDefName.IsValidForXml())
            {
                messages?.GatingDefInvalidChars(this, "Definition Name");
                return false;
            }
            // Missing notes count as empty and pass.
            if (!(JobNotes ?? "").IsValidForXml())
            {
                messages?.GatingDefInvalidChars(this, "Classification Notes");
                return false;
            }
            if (Manager.GatingWizardApi.IsGatingDefNameInUse(SaveDefName))
            {
                messages?.UniqueGatingDefNameRequired(this, SaveDefName);
                return false;
            }
            return true;
        }
    }
}
