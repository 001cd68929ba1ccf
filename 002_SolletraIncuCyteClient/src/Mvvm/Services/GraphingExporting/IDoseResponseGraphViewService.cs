/*
 * Graph view for two chart kinds, dose response and kinetic EC50. Each kind can be added or opened
 * from a list of data sources and refilled through the overloaded SetGraphData. ChartLayout
 * carries the chart layout as raw bytes.
 */
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.Services.GraphingExporting
{
    public interface IDoseResponseGraphViewService
    {
        byte[] ChartLayout { get; set; }

        void AddDoseResponseGraph(List<DoseResponseDataSource> dataSourceList);
        void OpenDoseResponseGraph(List<DoseResponseDataSource> dataSourceList);

        void AddKineticEcGraph(List<KineticEc50DataSource> dataSourceList);
        void OpenKineticEc50Graph(List<KineticEc50DataSource> dataSourceList);

        void SetGraphData(List<DoseResponseDataSource> dataSourceList);
        void SetGraphData(List<KineticEc50DataSource> dataSourceList);
    }
}
