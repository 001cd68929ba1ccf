using Solletra.IncuCyte.Win.Common.WindowsUI;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controllers.Commands;
using DevExpress.XtraGrid.Views.Base;
using Solletra.IncuCyte.Win.Metrics;
using Solletra.IncuCyte.Win.Analysis;
using Solletra.IncuCyte.Win.Analysis.Panels;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Documentation;
using System.ComponentModel;
using Solletra.IncuCyte.Win.Documentation;
using Solletra.IncuCyte.Win.Jobs.ExperimentViewer;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.IncuCyte.Models.Domain.Timelapse;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.Families;
using Solletra.IncuCyte.Models.Common;
using Solletra.IncuCyte.Win.BackgroundTasks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.DragDrop;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Win.Controllers;
using Solletra.IncuCyte.Win.Common;
using Solletra.IncuCyte.Win.Graphing;
using Solletra.IncuCyte.Win.Announce;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Concurrency;
using DevExpress.XtraGrid.Columns.QueryData;
using Solletra.IncuCyte.Models.Domain.Vessels.Containers.Families;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Hidden from the designer toolbox. MetricsControl currently defines only an empty
    /// constructor, so the grid sorting logic lives in MetricsControlGridSorter instead.
    /// </summary>
    [ToolboxItem(false)]
    public class MetricsControl
    {
        public MetricsControl()
        {
        }
    }
}
