using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    /// <summary>A dose-response graph as it is dragged or saved: its chart layout and data sources.</summary>
    public class DoseResponseGraphData
    {
        public byte[] ChartLayout { get; set; }
        public List<DoseResponseDataSource> DataSourceList { get; set; } = new List<DoseResponseDataSource>();
    }
}
