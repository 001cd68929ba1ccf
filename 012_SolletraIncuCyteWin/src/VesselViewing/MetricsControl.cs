/*
 * Declares an empty metrics class with a no-op constructor and no fields, marked
 * ToolboxItem(false) to hide it from the designer toolbox. Nothing in it refers to the grid,
 * metric or analysis types its imports name, so creating one does nothing beyond allocation.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.FlowControl;
using Solletra.IncuCyte.Apis;
using DevExpress.XtraGrid.Views.Base;
using Solletra.IncuCyte.Win.Metrics;
using Solletra.IncuCyte.Win.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Scans;
using System.ComponentModel;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.DragDrop;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class MetricsControl
    {
        public MetricsControl()
        {
        }
    }
}
