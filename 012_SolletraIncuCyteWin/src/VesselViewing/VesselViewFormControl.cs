/*
 * Declares an empty vessel view class with a no-op constructor, marked ToolboxItem(false) to keep
 * it out of the Windows Forms designer toolbox. It has no fields, events or behavior beyond
 * construction.
 */
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.Logging;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class VesselViewFormControl
    {
        public VesselViewFormControl()
        {
        }
    }
}
