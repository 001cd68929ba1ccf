/*
 * Keeps two mutually exclusive flags for how the vessel is scanned, and passes only the on-demand
 * flag to the manager.
 */
namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// First page of the add-vessel wizard: scan the vessel on the repeating schedule, or once now.
    /// </summary>
    public class ScheduleTypeWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public ScheduleTypeWizardPageViewModel()
        {
            Title = "Schedule Type";
            Description = "Choose how the vessel is scanned.";
            IsRepeatingScan = true;
        }

        public virtual bool IsScanOnDemand { get; set; }

        public virtual bool IsRepeatingScan { get; set; }

        public override bool Validate() => IsScanOnDemand || IsRepeatingScan;

        /// <summary>
        /// Setting IsRepeatingScan to true clears IsScanOnDemand, which runs this handler and so
        /// also pushes false to the manager. Clearing one flag never sets the other, so both can
        /// end up false, and Validate then fails.
        /// </summary>
        protected void OnIsScanOnDemandChanged()
        {
            if (IsScanOnDemand)
                IsRepeatingScan = false;
            if (Manager != null)
                Manager.IsScanOnDemand = IsScanOnDemand;
        }

        protected void OnIsRepeatingScanChanged()
        {
            if (IsRepeatingScan)
                IsScanOnDemand = false;
        }
    }
}
