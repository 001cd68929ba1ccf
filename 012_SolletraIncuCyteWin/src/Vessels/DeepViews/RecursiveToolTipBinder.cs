/*
 * Gives every descendant of a control, but not the control itself, the same super tooltip text
 * with a fixed icon.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews
{
    /// <summary>
    /// Binds a tooltip recursively for each subcontrol
    /// </summary>
    public static class RecursiveTooltipBinder
    {
        public static void Bind(string tooltipText, Control c)
        {
            RecurseBind(c.Controls, tooltipText);
        }

        private static void RecurseBind(Control.ControlCollection c, string text)
        {
            foreach (Control t in c)
            {
                // Depth-first: a child's own children are handled before the child itself.
                RecurseBind(t.Controls, text);
                t.SetSuperTip(text: text,
                    icon: ToolTipIconType.WindLogo);
            }
        }
    }
}
