/*
 * Declares ImageDetails as a class with only an empty constructor and no other members, marked
 * ToolboxItem(false) so the Windows Forms designer leaves it out of the toolbox.
 */
using System.ComponentModel;
using Solletra.IncuCyte.Win.Controls;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.Logging;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class ImageDetails
    {
        public ImageDetails() { }
    }
}
