/*
 * Configures the log grid's find control with fixed tooltips, images and feature flags, and
 * forwards its button and filter events to delegates the owning view assigns. Action, refresh,
 * copy and text-change calls each invoke one of the four public Action fields when it is set;
 * grouping, select and delete calls do nothing.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
    public class LogFindControlContext : ISnGridFindControlContentContext
    {
        /// <summary>
        /// Unassigned delegates are allowed: the null-conditional invokes below turn those calls
        /// into no-ops.
        /// </summary>
        public Action AddServiceLogOperation;
        public Action ExportOperation;
        public Action RefreshOperation;
        public Action FilterTextChanged;
        public bool IsMultiSelectContext { get { return false; } }
        public bool HasAction { get { return true; } }
        public string ActionTooltip { get { return "Add Service Log Entry"; } }
        public bool AllowsGrouping { get { return false; } }
        public string GroupingTooltip { get { return string.Empty; } }
        public bool AllowsDelete { get { return false; } }
        public string DeleteTooltip { get { return string.Empty; } }
        /// <summary>
        /// The copy button carries the export image, and DoCopy runs ExportOperation, so copy
        /// behaves as log export.
        /// </summary>
        public Image CopyButtonImage { get { return Resources.Export_24x24; } }
        public Image ActionButtonImage { get { return Resources.add_24x24; } }
        public bool AllowActionButtonSkinning { get { return true; } }
        public string RefreshButtonTooltip { get { return "Refresh Log"; } }
        public string SearchControlTooltip { get { return "Filter Logs"; } }
        public string CopyButtonTooltip { get { return "Export Log"; } }
        public Image SearchControlTooltipImage { get { return null; } }
        public void DoAction() { AddServiceLogOperation?.Invoke(); }
        public void DoGrouping(bool group) { }
        public void DoRefresh() { RefreshOperation?.Invoke(); }
        public void DoSelectAll() { }
        public void DoSelectNone() { }
        public void DoCopy() { ExportOperation?.Invoke(); }
        /// <summary>
        /// The entered text is dropped here, since FilterTextChanged takes no arguments.
        /// </summary>
        public void DoTextChanged(string text) { FilterTextChanged?.Invoke(); }
        public void DoDelete() { }
    }
}
