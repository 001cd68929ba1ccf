/*
 * Paints the vessel and job grids so that the row matching the view model's selected vessel or job
 * gets focused-row colours. Saves each grid's column layout to the current session's user
 * preferences whenever a column moves, and restores all three layouts from cache on reset. Boolean
 * vessel columns get a custom yes/no formatter so that filtering works on their display text. The
 * explicit ISnGridFindControlContentContext members set up the find toolbar for this view: no
 * multi-select, grouping, delete or action, while refresh goes to the view model and copy exports
 * the vessel grid.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Grids;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using Solletra.IncuCyte.Client.Models.Vessels;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using Ionic.Utils.Zip;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search
{
    public partial class ViewSearchView : ViewSearchViewBase, IViewSearchService, ISnGridFindControlContentContext
    {
        #region Event handlers

        /// <summary>
        /// Colours rows from the view model's selection, not from the grid's own focus. When a
        /// vessel is selected, the row whose VesselID matches gets focused-row colours and the
        /// other rows are left unchanged. When no vessel is selected, every data row is forced back
        /// to normal row colours.
        /// </summary>
        private void _vesselGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The auto-filter row gets the plain row background and exits early, so it never picks
            // up selection colours.
            if (e.RowHandle == GridControl.AutoFilterRowHandle)
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.Row.BackColor;
                return;
            }
            // Spacer, colour-swatch and phase columns keep their own appearance and are never
            // recoloured.
            if (e.Column == _emptyColumn || e.Column == _vesselColor1DataColumn || e.Column == _vesselColor2DataColumn ||
                e.Column == _vesselColor3DataColumn || e.Column == _vesselPhaseDataColumn)
            {
                return;
            }
            // Negative handles, such as group rows, are skipped so that GetRow is only cast for
            // data rows.
            if (e.RowHandle >= 0)
            {
                if (ViewModel.IsVesselSelected)
                {
                    // Assumes every data row is a GridSearchVessel and that SelectedVessel is
                    // non-null whenever IsVesselSelected is true.
                    if (((GridSearchVessel)_vesselGridView.GetRow(e.RowHandle)).VesselID == ViewModel.SelectedVessel.VesselID)
                    {
                        e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                        e.Appearance.ForeColor = SolletraWinConstants.Grid.FocusedRow.ForeColor;
                    }
                }
                else
                {
                    e.Appearance.BackColor = SolletraWinConstants.Grid.Row.BackColor;
                    e.Appearance.ForeColor = SolletraWinConstants.Grid.Row.ForeColor;
                }
            }
        }

        /// <summary>
        /// Reads the row from sender rather than from a named view, and matches columns by caption
        /// or field name rather than by reference. This lets the same handler serve any view built
        /// from these column definitions.
        /// </summary>
        private void JobGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.Caption == _emptyJobColumn.Caption)
            {
                return;
            }
            if (e.Column.FieldName == _jobColor1DataColumn.FieldName || e.Column.FieldName == _jobColor2DataColumn.FieldName || e.Column.FieldName == _jobColor3DataColumn.FieldName ||
                e.Column.FieldName == _jobPhaseDataColumn.FieldName || e.Column.FieldName == _jobOpenEndedColumn.FieldName || e.Column.FieldName == _jobHasErrorsColumn.FieldName)
            {
                return;
            }
            // Unlike the vessel handler there is no else branch: with no job selected, rows keep
            // whatever appearance the grid assigns.
            if (e.RowHandle >= 0 && ViewModel.IsJobSelected)
            {
                if (((DisplaySearchJob)(sender as GridView).GetRow(e.RowHandle)).JobID == ViewModel.SelectedJob.JobID)
                {
                    e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                    e.Appearance.ForeColor = SolletraWinConstants.Grid.FocusedRow.ForeColor;
                }
            }
        }

        private void JobGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            // sender is the moved GridColumn. Its owning view's name, compared case-insensitively,
            // picks the sub-job key or the job key under which the layout is stored.
            GridView currentView = (sender as GridColumn).View as GridView;
            string key = (string.Compare(currentView.Name, _subJobGridView.Name, true) == 0 ? IncuCyteConstants.UserPrefs.Keys.Partials.ViewSubJobsGrid : IncuCyteConstants.UserPrefs.Keys.Partials.ViewJobsGrid);
            currentView.SaveColumnLayout(key, MainForm.Current.CurrentSession.UserPrefs);
        }

        private void _vesselGridView_ColumnPositionChanged(object sender, EventArgs e)
        {
            _vesselGridView.SaveColumnLayout(IncuCyteConstants.UserPrefs.Keys.Partials.ViewVesselsGrid, MainForm.Current.CurrentSession.UserPrefs);
        }

        /// <summary>
        /// Despite the local's name, the value saved is the top visible row index, not a focused
        /// row handle. Setting TopRowIndex to 0 and then back, inside BeginUpdate/EndUpdate,
        /// reassigns the top row after a detail expands while keeping the same row at the top.
        /// </summary>
        private void OnMasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            int currentFocusRowHandle = _vesselGridView.TopRowIndex;
            _vesselGridView.BeginUpdate();
            _vesselGridView.TopRowIndex = 0;
            _vesselGridView.TopRowIndex = currentFocusRowHandle;
            _vesselGridView.EndUpdate();
        }

        /// <summary>
        /// Runs on every data source change, so columns that arrive with a new source are formatted
        /// too. FilterMode DisplayText makes filtering use the custom formatter's text instead of
        /// raw true/false values.
        /// </summary>
        private void _vesselGridView_DataSourceChanged(object sender, EventArgs e)
        {
            // Force nicer looking filter options for bool columns
            foreach (GridColumn col in _vesselGridView.Columns)
            {
                if (col.ColumnType == typeof(Boolean))
                {
                    col.DisplayFormat.FormatType = FormatType.Custom;
                    col.DisplayFormat.FormatString = "yn";
                    col.DisplayFormat.Format = new CustomBoolToStringFormatter();
                    col.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                }
            }
        }

        #endregion
        #region IViewSearchService members

        /// <summary>
        /// Restores the vessel, job and sub-job grids from their cached column layouts; nothing is
        /// written to user preferences here.
        /// </summary>
        public void ResetUserPrefs()
        {
            _vesselGridView.LoadColumnLayoutFromCache();
            _jobGridView.LoadColumnLayoutFromCache();
            _subJobGridView.LoadColumnLayoutFromCache();
        }

        #endregion

        #region ISnGridFindControlContentContext

        /// <summary>
        /// Fixed capabilities for the find control: multi-select, grouping and delete are off and
        /// no action is offered, so the related tooltips are empty and the handlers below do
        /// nothing.
        /// </summary>
        bool ISnGridFindControlContentContext.IsMultiSelectContext => false;

        bool ISnGridFindControlContentContext.HasAction => false;

        bool ISnGridFindControlContentContext.AllowsGrouping => false;

        bool ISnGridFindControlContentContext.AllowsDelete => false;

        Image ISnGridFindControlContentContext.ActionButtonImage => null;

        string ISnGridFindControlContentContext.ActionTooltip => string.Empty;

        string ISnGridFindControlContentContext.DeleteTooltip => string.Empty;

        bool ISnGridFindControlContentContext.AllowActionButtonSkinning => true;

        string ISnGridFindControlContentContext.GroupingTooltip => string.Empty;

        /// <summary>
        /// Declared public rather than as explicit interface members, so these two are also
        /// readable on the view itself.
        /// </summary>
        public string CopyButtonTooltip => string.Empty;

        public Image CopyButtonImage => null;

        string ISnGridFindControlContentContext.RefreshButtonTooltip => "Refresh vessels and analyses";

        string ISnGridFindControlContentContext.SearchControlTooltip
        {
            get
            {
                // Built afresh on each read; AppendLine leaves a trailing newline after the last
                // line.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("3 ways to search ");
                sb.AppendLine("  1. Enter text to search all columns");
                sb.AppendLine("  2. Enter text in a column");
                sb.AppendLine("  3. Via the column header Filter menu");
                return sb.ToString();
            }
        }

        Image ISnGridFindControlContentContext.SearchControlTooltipImage => Resources.ViewSearchTooltip;

        void ISnGridFindControlContentContext.DoAction()
        {
        }

        void ISnGridFindControlContentContext.DoGrouping(Boolean group)
        {
        }

        /// <summary>
        /// Refresh delegates to the view model's RetrieveLatestScanData instead of touching the
        /// grids directly.
        /// </summary>
        void ISnGridFindControlContentContext.DoRefresh()
        {
            ViewModel.RetrieveLatestScanData();
        }

        void ISnGridFindControlContentContext.DoSelectAll()
        {
        }

        void ISnGridFindControlContentContext.DoSelectNone()
        {
        }

        void ISnGridFindControlContentContext.DoCopy()
        {
            // Copy always starts from the vessel grid, the master view, and hands it to the
            // master-detail copy helper.
            MasterDetailGridCopyHelper.DoCopyToClipboard(_vesselGridView);
        }

        /// <summary>
        /// Search text changes need no extra handling in this view.
        /// </summary>
        void ISnGridFindControlContentContext.DoTextChanged(string text)
        {
        }

        void ISnGridFindControlContentContext.DoDelete()
        {
        }

        #endregion
    }
}
