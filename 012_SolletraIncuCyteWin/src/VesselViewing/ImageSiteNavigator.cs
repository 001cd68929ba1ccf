/*
 * Declares a class with only a parameterless constructor that does nothing and no other members;
 * ToolboxItem(false) hides it from the Windows Forms designer toolbox.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Drawing;
using DevExpress.XtraEditors;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class ImageSiteNavigator
    {
        public ImageSiteNavigator()
        {
        }
    }
}
