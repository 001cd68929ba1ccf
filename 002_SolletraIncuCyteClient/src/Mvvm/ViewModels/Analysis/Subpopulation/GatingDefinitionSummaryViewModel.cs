/*
 * Builds the summary page from the choices the other wizard pages now hold, as a flat list of
 * items under headings. Each heading is made by Category, which gives it the next number and
 * records the page it came from. GoToCategory uses that record to send the wizard back to the
 * heading's page. Headings for pages that the chosen path skips can be listed, but CanGoToCategory
 * refuses them.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Client.Models.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// The choices of the earlier pages by heading; a click on a heading goes back to its page.
    /// </summary>
    public class GatingDefinitionSummaryViewModel : SubpopulationWizardPageViewModel
    {
        /// <summary>
        /// Maps heading IDs to their pages. The IDs are assigned 0, 1, 2 and so on in the order
        /// OnShown creates the headings.
        /// </summary>
        private readonly Dictionary<int, WizardPageViewModel> _pagesByCategory = new Dictionary<int, WizardPageViewModel>();

        public GatingDefinitionSummaryViewModel()
        {
            Title = "Summary";
            Description = "Review the classification before it is applied.";
        }

        public virtual List<WizardSummaryItem> SummaryItems { get; set; } = new List<WizardSummaryItem>();

        public override void OnShown()
        {
            base.OnShown();
            var m = Manager;
            var items = new List<WizardSummaryItem>();
            // The list is rebuilt on every show, so the IDs restart at 0 and match this show's
            // headings.
            _pagesByCategory.Clear();
            var definition = Category(m.NewOrExistingPage, "Classification Definition");
            items.Add(new WizardSummaryItem(definition, "Definition",
                m.UseExistingDefinition ? "Use existing" : m.CreateNewDefinition ? "Create new" : "Copy existing"));
            // An existing definition's name is listed both when using one and when copying one.
            if (!m.CreateNewDefinition)
                items.Add(new WizardSummaryItem(definition, "Existing Definition", m.ExistingDefinitionPage.SelectedProcDef?.Name));
            // Metrics and gates are listed only when a definition is being built, because an
            // existing definition brings its own.
            if (!m.UseExistingDefinition)
            {
                var metrics = Category(m.SelectMetricsPage, "Metrics");
                var page = m.SelectMetricsPage;
                items.Add(new WizardSummaryItem(metrics, "X Metric", page.SelectedMetricX?.Description));
                items.Add(new WizardSummaryItem(metrics, "X Classes", page.LowClassX + " / " + page.HighClassX));
                if (page.IsDoubleGate)
                {
                    items.Add(new WizardSummaryItem(metrics, "Y Metric", page.SelectedMetricY.Description));
                    items.Add(new WizardSummaryItem(metrics, "Y Classes", page.LowClassY + " / " + page.HighClassY));
                }
                var gates = Category(m.ConfigureGatingPage, "Gates");
                items.Add(new WizardSummaryItem(gates, "X Gate", m.GateValueX));
                if (page.IsDoubleGate)
                    items.Add(new WizardSummaryItem(gates, "Y Gate", m.GateValueY));
            }
            var area = Category(m.SelectTimeAndAreaPage, "Time and Area");
            var timeArea = m.SelectTimeAndAreaPage;
            // An open-ended selection has no fixed set of times, so its count is not shown.
            items.Add(new WizardSummaryItem(area, "Scan Times", timeArea.IsOpenEnded ? "Open ended" : timeArea.SelectedScanDateTimes.Count.ToString()));
            // The selected wells are sorted and joined with commas under the well page's own term
            // for them.
            items.Add(new WizardSummaryItem(area, timeArea.SwellTerminology, string.Join(", ", timeArea.SelectedSwells.OrderBy(s => s))));
            SummaryItems = items;
        }

        public bool CanGoToCategory(WizardSummaryCategory category)
        {
            WizardPageViewModel page;
            // False for a null heading, an ID from an earlier show, or a page the current path
            // skips.
            return category != null && _pagesByCategory.TryGetValue(category.ID, out page) && page != null && !page.IsSkipped;
        }

        public void GoToCategory(WizardSummaryCategory category)
        {
            if (CanGoToCategory(category))
                Wizard.GoToPage(_pagesByCategory[category.ID]);
        }

        private WizardSummaryCategory Category(WizardPageViewModel page, string name)
        {
            // The ID is the map's size before the insert. For example, with an existing definition
            // in use, "Classification Definition" gets 0 and "Time and Area" gets 1.
            var category = new WizardSummaryCategory(_pagesByCategory.Count, name);
            _pagesByCategory[category.ID] = page;
            return category;
        }
    }
}
