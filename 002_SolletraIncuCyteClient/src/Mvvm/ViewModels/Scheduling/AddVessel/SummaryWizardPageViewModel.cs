/*
 * Builds the summary grid from the manager's vessel each time the page is shown. Each row is tied
 * to the first non-skipped wizard page of a given type, and its category ID is that page's index
 * in the wizard, so rows from the same page share an ID. Rows whose page is missing or skipped are
 * left out. GoToCategory maps an ID back to its page through the dictionary filled while the rows
 * were built.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// The last page: the vessel's settings grouped by the page that sets them; a group's heading
    /// goes back to that page.
    /// </summary>
    public class SummaryWizardPageViewModel : AddVesselWizardPageViewModel
    {
        /// <summary>One row: a setting under its group.</summary>
        public class SummaryItem
        {
            public SummaryItem(int categoryId, string categoryName, string name, string value)
            {
                CategoryID = categoryId;
                CategoryName = categoryName;
                Name = name;
                Value = value;
            }

            public int CategoryID { get; }

            public string CategoryName { get; }

            public string Name { get; }

            public string Value { get; }
        }

        /// <summary>
        /// Maps a page index to its page and is rebuilt with the rows on every show; GoToCategory
        /// does nothing for an ID that is not in it.
        /// </summary>
        private readonly Dictionary<int, WizardPageViewModel> _categoryPages = new Dictionary<int, WizardPageViewModel>();

        public SummaryWizardPageViewModel()
        {
            Title = "Summary";
            Description = "Review the vessel before it goes into the schedule.";
        }

        public virtual List<SummaryItem> SummaryData { get; protected set; }

        public override void OnShown()
        {
            var vessel = Manager.UpdatedVessel;
            var items = new List<SummaryItem>();
            // Cleared first, so a page skipped since the last show can't be reached through a
            // stale ID.
            _categoryPages.Clear();
            if (vessel != null)
            {
                var documentation = vessel.Documentation();
                Add(items, "Vessel", typeof(VesselTypeSearchWizardPageViewModel), "Vessel type", vessel.VesselType()?.Name);
                Add(items, "Scan Type", typeof(ScanTypeWizardPageViewModel), "Scan type", vessel.ScanTypeDisplayText);
                Add(items, "Scan Settings", typeof(ScanSettingsWizardPageViewModel), "Objective", vessel.OpticsConfig?.Objective?.Name);
                // The label is built from the vessel type's terminology. With no vessel type it is
                // just "Images per ", and a missing scan pattern leaves the value empty.
                Add(items, "Scan Pattern", typeof(ScanPatternEditorWizardPageViewModel), "Images per " + vessel.VesselType()?.Terminology.GetImagableAreaName(false), vessel.ScanPattern()?.ImagesPerSwell.ToString());
                // Location is listed only when adding. The indexes are zero-based, so tray index 0
                // and cutout index 2 show as "Tray 1, position 3".
                if (!Manager.IsEditing)
                    Add(items, "Location", typeof(LocationWizardPageViewModel), "Position", "Tray " + (Manager.TrayIndex + 1) + ", position " + (Manager.CutoutIndex + 1));
                // A vessel with no job, or a job with no type, shows "None".
                Add(items, "Analysis", typeof(AnalysisJobWizardPageViewModel), "Analysis", vessel.Job?.JobType?.BaseType()?.DisplayName ?? "None");
                Add(items, "Vessel Notebook", typeof(VesselNotebookWizardPageViewModel), "Name", documentation?.Label);
                Add(items, "Vessel Notebook", typeof(VesselNotebookWizardPageViewModel), "Cell type", documentation?.CellType);
                Add(items, "Vessel Notebook", typeof(VesselNotebookWizardPageViewModel), "Passage", documentation?.Passage.ToString());
            }
            SummaryData = items;
        }

        /// <summary>Shows the page of a group again.</summary>
        public void GoToCategory(int categoryId)
        {
            WizardPageViewModel page;
            if (_categoryPages.TryGetValue(categoryId, out page))
                Wizard?.GoToPage(page);
        }

        private void Add(List<SummaryItem> items, string category, System.Type pageType, string name, string value)
        {
            var page = Wizard?.Pages.FirstOrDefault(p => pageType.IsInstanceOfType(p) && !p.IsSkipped);
            int id = Wizard?.Pages.IndexOf(page) ?? -1;
            // With no wizard or no matching page nothing is added, so the summary needs Wizard to
            // be set before it shows any row.
            if (page == null)
                return;
            _categoryPages[id] = page;
            // A null value is stored as an empty string, so the grid never shows null.
            items.Add(new SummaryItem(id, category, name, value ?? ""));
        }
    }
}
