using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Win.Common;
using Solletra.IncuCyte.Win.Common.WindowsUI;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Scans.Import;
using Solletra.IncuCyte.Win.TrafficManagement;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;
using Solletra.IncuCyte.Win.VesselViewing.EditableInputControls;
using Solletra.IncuCyte.Win.VesselViewing.hud;
using Solletra.IncuCyte.Win.Wizards.DataImport.VesselReview;
using Solletra.Logging;
using Solletra.IncuCyte.Models.Domain.Documentation;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.ImageFilters;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Timelapse;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels.Containers.Families;
using Solletra.IncuCyte.Win.Controllers;
using Solletra.IncuCyte.VesselDataValidation;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.hud.InformationProvider;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Hidden from the designer toolbox. The class has only an empty constructor and keeps no
    /// state, so constructing it has no side effects.
    /// </summary>
    [ToolboxItem(false)]
    public class VesselViewFormControl
    {
        public VesselViewFormControl()
        {
        }
    }
}
