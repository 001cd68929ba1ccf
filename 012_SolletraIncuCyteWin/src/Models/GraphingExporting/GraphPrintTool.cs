using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace Solletra.IncuCyte.Win.Models.GraphingExporting
{
    /// <summary>
    /// Keeps the owner window, icon and chart passed in for printing.
    /// </summary>
    public class GraphPrintTool
    {
        private readonly IWin32Window _owner;
        private readonly Icon _icon;
        private readonly ChartControl _chart;

        public GraphPrintTool(IWin32Window owner, Icon icon, ChartControl chart)
        {
            _owner = owner;
            _icon = icon;
            _chart = chart;
        }
    }
}
