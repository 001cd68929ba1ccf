using Solletra.IncuCyte.Win.Common.WindowsUI;
using Solletra.IncuCyte.Win.Controllers;
using Solletra.IncuCyte.Win.VesselViewing.hud;
using System.ComponentModel;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Hidden from the designer toolbox; the class holds no state.
    /// </summary>
    [ToolboxItem(false)]
    public class ImageSiteNavigationAndImageDetails
    {
        public ImageSiteNavigationAndImageDetails() { }
    }
}
