/*
 * Delegate types for schedule tray location events. CutOutDoubleClick and SelectionChanged share a
 * signature but are distinct types, so one cannot be assigned to the other without conversion.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Win.Controls.Main.Scheduling
{
    public delegate void SelectedContext(IScheduleSelectionContext selectedContext);
    public delegate void TraySelected(bool traySelected);
    public delegate void CutOutDoubleClick(ScheduleTrayLocationControl sender);
    public delegate void SelectionChanged(ScheduleTrayLocationControl sender);
}
