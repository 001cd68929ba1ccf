/*
 * Declares an empty class kept out of the Windows Forms designer toolbox.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.DomainModelEditors
{
    [ToolboxItem(false)]
    public class SwellSiteEditor
    {
    }
}
