/*
 * Runs the graph customization dialog: Initialize loads the given customization data into the
 * editor service, and Save checks the edits before closing. Save first collects every axis that
 * reports an invalid min/max range from the registered validators, then requires at least one
 * visible series. Only after both checks pass does it take the service's edited data, set Result
 * to OK and close the window. Error messages go through the parent graph's message service.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting
{
    /// <summary>
    /// The graph customization dialog: loads the parent graph's layout into the editor and,
    /// on Save, takes back the edited layout once every axis range is valid and a series is
    /// still visible.
    /// </summary>
    public class GraphCustomizationViewModel : IcViewModelBase, IDialogViewModel
    {
        [ServiceProperty(false)]
        public virtual IGraphCustomizationService CustomizationService => this.GetService<IGraphCustomizationService>();

        /// <summary>
        /// Null unless the parent view model is a graph view model; in that case Save shows no
        /// messages.
        /// </summary>
        public GraphViewModelBase ParentGraph => ((ISupportParentViewModel)this).ParentViewModel as GraphViewModelBase;

        public IncuCyteUserPreferences UserPreferences { get; private set; }
        public virtual GraphCustomizationData CustomizationData { get; set; }
        /// <summary>
        /// The view adds its axis editors here; Save reads each one's MinMaxValidState pairs, where
        /// a false value marks that key's range as invalid.
        /// </summary>
        public List<IValidState> ObjectsToValidate { get; set; } = new List<IValidState>();
        /// <summary>
        /// Stays None when the dialog closes without a successful Save, so the caller can tell OK
        /// from cancel.
        /// </summary>
        public MessageResult Result { get; private set; } = MessageResult.None;

        public void Initialize(IncuCyteUserPreferences userPreferences, GraphCustomizationData customizationData)
        {
            UserPreferences = userPreferences;
            CustomizationData = customizationData;
            CustomizationService?.LoadChartLayoutAndData(customizationData);
        }

        public void Save()
        {
            var messages = ParentGraph?.GraphExportMessageService;
            // Collects the keys of every range that failed, across all validators, so a single
            // message lists them all.
            var invalidItems = ObjectsToValidate.SelectMany(o => o.MinMaxValidState).Where(p => !p.Value).Select(p => p.Key).ToList();
            if (invalidItems.Any())
            {
                messages?.AxesInvalidMaxValueMustBeGreaterThanMinValue(null, invalidItems);
                return;
            }
            if (CustomizationService != null && !CustomizationService.IsAnyGraphVisible())
            {
                messages?.AtLeastOneSeriesMustBeVisible(null);
                return;
            }
            // Without a customization service, the data passed to Initialize is kept unchanged.
            CustomizationData = CustomizationService?.GetCustomizationChanges() ?? CustomizationData;
            // Set before closing so the caller sees OK as soon as the dialog returns.
            Result = MessageResult.OK;
            WindowingService.Close(UniqueId);
        }
    }
}
