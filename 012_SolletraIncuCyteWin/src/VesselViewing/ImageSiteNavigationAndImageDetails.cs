/*
 * An empty class with a no-op constructor, kept off the designer toolbox by ToolboxItem(false).
 */
using System.ComponentModel;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class ImageSiteNavigationAndImageDetails
    {
        public ImageSiteNavigationAndImageDetails() { }
    }
}
