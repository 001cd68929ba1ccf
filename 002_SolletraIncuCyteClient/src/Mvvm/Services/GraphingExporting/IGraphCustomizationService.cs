/*
 * Round-trips graph customization data: layout and data go in, changes come back, and graph
 * visibility can be checked.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting
{
    public interface IGraphCustomizationService
    {
        void LoadChartLayoutAndData(GraphCustomizationData customizationData);
        GraphCustomizationData GetCustomizationChanges();
        bool IsAnyGraphVisible();
    }
}
