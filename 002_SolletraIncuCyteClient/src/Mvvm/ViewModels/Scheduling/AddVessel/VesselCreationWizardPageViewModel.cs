/*
 * Keeps four radio-style flags in step and tells the manager the creation mode they stand for.
 * Each flag's change handler calls Select only when the flag has turned true. Select then sets all
 * four so that only the chosen one stays true, and ApplyMode passes the resulting mode to the
 * manager.
 */
namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// How the new vessel is made: a new vessel of a chosen type, a copy of a vessel in the
    /// schedule or of a scanned vessel, or a scanned vessel restored to continue its scans.
    /// </summary>
    public class VesselCreationWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public VesselCreationWizardPageViewModel()
        {
            Title = "Vessel Creation";
            Description = "Create a new vessel, copy one, or add scans to a scanned vessel.";
            IsCreatingVessel = true;
        }

        public virtual bool IsCreatingVessel { get; set; }

        public virtual bool IsCopyingCurrentVessel { get; set; }

        public virtual bool IsCopyingPreviousVessel { get; set; }

        public virtual bool IsRestoringVessel { get; set; }

        public override bool Validate() => IsCreatingVessel || IsCopyingCurrentVessel || IsCopyingPreviousVessel || IsRestoringVessel;

        /// <summary>
        /// The mode is sent again on every show, so the manager holds the page's mode even if it
        /// was never changed, as with the default Create.
        /// </summary>
        public override void OnShown() => ApplyMode();

        protected void OnIsCreatingVesselChanged() => Select(IsCreatingVessel, AddVesselWizardManagerViewModel.CreationModes.Create);

        protected void OnIsCopyingCurrentVesselChanged() => Select(IsCopyingCurrentVessel, AddVesselWizardManagerViewModel.CreationModes.CopyCurrent);

        protected void OnIsCopyingPreviousVesselChanged() => Select(IsCopyingPreviousVessel, AddVesselWizardManagerViewModel.CreationModes.CopyPrevious);

        protected void OnIsRestoringVesselChanged() => Select(IsRestoringVessel, AddVesselWizardManagerViewModel.CreationModes.Restore);

        /// <summary>The choices exclude each other; the chosen one goes to the manager.</summary>
        private void Select(bool isChosen, AddVesselWizardManagerViewModel.CreationModes mode)
        {
            // Clearing a flag does nothing here, so the false assignments made below don't recurse
            // into another Select.
            if (!isChosen)
                return;
            IsCreatingVessel = mode == AddVesselWizardManagerViewModel.CreationModes.Create;
            IsCopyingCurrentVessel = mode == AddVesselWizardManagerViewModel.CreationModes.CopyCurrent;
            IsCopyingPreviousVessel = mode == AddVesselWizardManagerViewModel.CreationModes.CopyPrevious;
            IsRestoringVessel = mode == AddVesselWizardManagerViewModel.CreationModes.Restore;
            ApplyMode();
        }

        private void ApplyMode()
        {
            // The flags are read in the order copy current, copy previous, restore. With none set,
            // the mode falls back to Create; for example, all four false gives Create.
            var mode = IsCopyingCurrentVessel ? AddVesselWizardManagerViewModel.CreationModes.CopyCurrent
                : IsCopyingPreviousVessel ? AddVesselWizardManagerViewModel.CreationModes.CopyPrevious
                : IsRestoringVessel ? AddVesselWizardManagerViewModel.CreationModes.Restore
                : AddVesselWizardManagerViewModel.CreationModes.Create;
            // Without a manager nothing is sent; OnShown sends the mode later.
            Manager?.SetCreationMode(mode);
        }
    }
}
