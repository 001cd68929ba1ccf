/*
 * Empty class, hidden from the designer toolbox, with a parameterless constructor.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    [ToolboxItem(false)]
    public class LogControl
    {
        public LogControl()
        {
        }
    }
}
