namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// First page: create a new classification definition, copy an existing one as a template, or
    /// use an existing one as it is. A double click chooses and goes on.
    /// </summary>
    public class NewOrExistingViewModel : SubpopulationWizardPageViewModel
    {
        public NewOrExistingViewModel()
        {
            Title = "Classification Definition";
            Description = "Create a new classification definition or start from an existing one.";
        }

        public virtual bool CreateNewGatingDef { get; set; } = true;
        public virtual bool CopyExistingGatingDef { get; set; }
        public virtual bool UseExistingGatingDef { get; set; }

        protected void OnCreateNewGatingDefChanged() => Manager?.UpdateSkippedPages();
        protected void OnCopyExistingGatingDefChanged() => Manager?.UpdateSkippedPages();
        protected void OnUseExistingGatingDefChanged() => Manager?.UpdateSkippedPages();

        /// <summary>The first page: the other pages exist now, so their skipping is decided here.</summary>
        public override void OnShown()
        {
            base.OnShown();
            Manager?.UpdateSkippedPages();
        }

        public void ButtonDoubleClicked() => Wizard?.GoToNextPage();
    }
}
