/*
 * Keeps the master-detail vessel grid and the view model's vessel and job selection in step, and
 * custom-draws parts of that grid. Vessel rows are master rows whose detail lists come from
 * ViewModel.GetSearchJobs, and a vessel may nest one more level of sub jobs. Focus changes in the
 * vessel view or in any job detail view are turned into ViewModel.SelectedVessel or SelectedJob.
 * The refresh hooks save the selected ids before a reload and re-focus the same vessel, job or sub
 * job afterwards, so VesselRefreshStarting must run before VesselRefreshCompleted. Paint handlers
 * colour QC pass/fail cells, draw expander icons, show text for an empty grid and tint filtered
 * column headers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search
{
    public partial class ViewSearchView : IncuCyte.Win.Mvvm.Views.Search.ViewSearchViewBase, IViewSearchService, ISnGridFindControlContentContext
    {
        /// <summary>
        /// Saves ids rather than row handles or row objects, because the ids are the only key used
        /// after the reload to find the same rows again.
        /// </summary>
        void IViewSearchService.VesselRefreshStarting()
        {
            _selectedVesselId = ViewModel.SelectedVesselProperties?.Vessel?.ID();
            _selectedJobId = ViewModel.SelectedJobProperties?.JobDetails?.JobID;
            // A parent id means the selected job is a sub job, two levels below its vessel.
            _selectedParentJobId = ViewModel.SelectedJobProperties?.JobDetails?.ParentJobID;
        }

        /// <summary>
        /// Walks down up to three levels (vessel, job, sub job), expanding each master row so its
        /// detail view exists before searching it; a step whose id or row is not found stops the
        /// walk at the level above.
        /// </summary>
        void IViewSearchService.VesselRefreshCompleted()
        {
            // Row 0 is focused first, so the first vessel ends up focused when no vessel was saved
            // or the saved vessel is gone.
            _vesselGridView.FocusedRowHandle = 0;
            if (_selectedVesselId.HasValue)
            {
                var vesselRowHandle = _vesselGridView.LocateByValue(_vesselIdColumn.FieldName, _selectedVesselId.Value);
                if (_vesselGridView.IsValidRowHandle(vesselRowHandle))
                {
                    _vesselGridView.MakeRowVisible(vesselRowHandle);
                    _vesselGridView.FocusedRowHandle = vesselRowHandle;
                    if (_selectedJobId.HasValue && !_vesselGridView.IsMasterRowEmpty(vesselRowHandle))
                    {
                        _vesselGridView.ExpandMasterRow(vesselRowHandle);
                        var jobView = _vesselGridView.GetVisibleDetailView(vesselRowHandle) as GridView;
                        // The job level lists parent jobs, so a saved sub job is found through its
                        // parent first; e.g. saved job 17 with parent 9 searches 9 here and then
                        // 17 in the sub job view.
                        var searchJobId = _selectedParentJobId ?? _selectedJobId.Value;

                        var jobRowHandle = jobView.LocateByValue(_jobIdColumn.FieldName, searchJobId);
                        if (jobView.IsValidRowHandle(jobRowHandle))
                        {
                            // Focusing the detail view raises FocusedViewChanged, which passes the
                            // job on to ProcessJobSelection.
                            _vesselGridControl.FocusedView = jobView;
                            jobView.MakeRowVisible(jobRowHandle);
                            jobView.FocusedRowHandle = jobRowHandle;

                            if (_selectedParentJobId.HasValue)
                            {
                                // The sub job detail view is only returned by GetVisibleDetailView
                                // once its master row is expanded.
                                jobView.ExpandMasterRow(jobRowHandle);

                                var subJobView = jobView.GetVisibleDetailView(jobRowHandle) as GridView;
                                if (_jobIdColumn2 != null && _selectedJobId.HasValue && subJobView != null)
                                {
                                    var subJobRowHandle = subJobView.LocateByValue(_jobIdColumn2.FieldName, _selectedJobId.Value);
                                    if (subJobView.IsValidRowHandle(subJobRowHandle))
                                    {
                                        _vesselGridControl.FocusedView = subJobView;
                                        subJobView.MakeRowVisible(subJobRowHandle);
                                        subJobView.FocusedRowHandle = subJobRowHandle;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the vessel that owned the selected job; if the search list no longer holds it, the
        /// scan data is reloaded instead.
        /// </summary>
        void IViewSearchService.OnJobDeleted()
        {
            var deletedVessel = ViewModel.SearchVessels.FirstOrDefault(sv => sv.VesselID == ViewModel.SelectedJob.VesselID);
            if (deletedVessel == null)
            {
                ViewModel.RetrieveLatestScanData();
            }
            else
            {
                var deletedVesselRowHandle = _vesselGridView.FindRow(deletedVessel);
                _vesselGridView.MakeRowVisible(deletedVesselRowHandle);
                _vesselGridView.FocusedRowHandle = deletedVesselRowHandle;
                // Collapsing drops the current detail view, so re-expanding asks
                // MasterRowGetChildList for the job list again; it is re-expanded only while jobs
                // remain.
                _vesselGridView.SetMasterRowExpanded(deletedVesselRowHandle, false);
                if (!_vesselGridView.IsMasterRowEmpty(deletedVesselRowHandle))
                {
                    _vesselGridView.SetMasterRowExpanded(deletedVesselRowHandle, true);
                }
            }
        }

        /// <summary>
        /// Fills the whole cell, then draws a centred arrow for rows that have children. The
        /// highlight follows ViewModel.SelectedJob rather than grid focus, because
        /// ProcessJobSelection parks the vessel focus elsewhere.
        /// </summary>
        private void CustomDrawSubJobExpanderColumn(GridView gridView, RowCellCustomDrawEventArgs e)
        {
            var focused = false;
            if (e.RowHandle >= 0 && ViewModel.IsJobSelected)
            {
                focused = ((DisplaySearchJob)gridView.GetRow(e.RowHandle)).JobID == ViewModel.SelectedJob.JobID;
            }

            var cellInfo = e.Cell as GridCellInfo;
            cellInfo.CellButtonRect = Rectangle.Empty;
            e.Graphics.FillRectangle(
                new SolidBrush(
                    focused
                    ? SolletraWinConstants.Grid.FocusedRow.BackColor
                    : SolletraWinConstants.Grid.Row.BackColor), cellInfo.Bounds);

            if (!gridView.IsMasterRowEmpty(e.RowHandle))
            {
                // Expanded and collapsed rows get different icons.
                var bmp = gridView.GetMasterRowExpanded(cellInfo.RowHandle) ? Resources.Next_16x16_NoCircle : Resources.Forward_16x16_NoCircle;
                // The icon takes the opposite background colour from the fill, so it stands out on
                // focused and unfocused rows alike.
                var replacementColor = focused
                    ? SolletraWinConstants.Grid.Row.BackColor
                    : SolletraWinConstants.Grid.FocusedRow.BackColor;
                // ChangeColor runs on a copy, not on the resource bitmap; the copy and the
                // recoloured result are both disposed after drawing.
                var copy = new Bitmap(bmp);
                var newBmp = copy.ChangeColor(replacementColor);
                var point = cellInfo.Bounds.Center();
                // Shifting by half the image size centres it; a 16x16 icon in a cell centred at
                // (50,20) is drawn from (42,12).
                point.Offset(-newBmp.Width / 2, -newBmp.Height / 2);
                e.Graphics.DrawImageUnscaled(newBmp, point);
                copy.Dispose();
                newBmp.Dispose();
            }
        }

        /// <summary>
        /// Null values keep default drawing. Booleans show as Yes/No, with Yes in green. Strings
        /// are coloured as pass or fail only on QC-type vessels, and other strings are left alone.
        /// </summary>
        private void CustomDrawVesselChannelColumn(RowCellCustomDrawEventArgs e)
        {
            if (e.CellValue == null)
            {
                return;
            }

            var sv = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
            if (e.CellValue is bool)
            {
                var value = (bool)e.CellValue;
                e.DisplayText = value ? "Yes" : "No";
                e.Appearance.ForeColor = value ? Color.Green : Color.Black;
            }
            else if (e.CellValue is string && sv != null && sv.AcquisitionType.ToAcquisitionType().IsQcType())
            {
                var passFail = GetCellPassFail(e.CellValue as string);
                switch (passFail)
                {
                    case true:
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Green;
                        break;
                    case false:
                        e.Appearance.ForeColor = Color.White;
                        e.Appearance.BackColor = Color.Red;
                        break;
                }
            }

            // Runs last so the selected vessel's row background replaces any pass/fail background,
            // while the white text set above stays.
            if (e.RowHandle >= 0 && ViewModel.IsVesselSelected && sv.VesselID == ViewModel.SelectedVessel.VesselID)
            {
                e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
            }
        }

        /// <summary>
        /// Overlays the CellType cell of the focused row, but only on a QC-type vessel whose value
        /// is PASS or FAIL: a half-transparent green or red fill with a 2-pixel blue border.
        /// </summary>
        private void _vesselGridView_CustomPaintCell(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var sv = (GridSearchVessel)_vesselGridView.GetRow(_vesselGridView.FocusedRowHandle);
            if (sv == null)
            {
                return;
            }

            if (!sv.AcquisitionType.ToAcquisitionType().IsQcType())
            {
                return;
            }

            var gridViewInfo = _vesselGridView.GetViewInfo() as GridViewInfo;

            var column = _vesselGridView.Columns["CellType"];
            var gridCellInfo = gridViewInfo.GetGridCellInfo(_vesselGridView.FocusedRowHandle, column);
            if (gridCellInfo == null)
            {
                return;
            }

            var passFail = GetCellPassFail(gridCellInfo.CellValue as string);
            if (!passFail.HasValue)
            {
                return;
            }

            var r = gridCellInfo.Bounds;
            // Shrinks the rectangle by one pixel on every side, e.g. 100x20 at (0,0) becomes 98x18
            // at (1,1), so the border stays inside the cell.
            r.Inflate(-1, -1);

            // The grid's own focus rectangle is switched off here so it is not drawn over this
            // overlay.
            _vesselGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            var baseColor = (passFail == true ? Color.Green : Color.Red);

            using (var b = new SolidBrush(Color.FromArgb(125, baseColor)))
            {
                e.Graphics.FillRectangle(b, r);
            }

            using (var p = new Pen(SolletraConstants.S3GuiBlue, 2f))
            {
                e.Graphics.DrawRectangle(p, r);
            }
        }

        /// <summary>
        /// Compares upper-cased text, so "pass", "Pass" and "PASS" give true, any case of "fail"
        /// gives false, and null or any other text gives null, which callers treat as no colouring.
        /// </summary>
        private bool? GetCellPassFail(string cellVal)
        {
            if (cellVal == null)
            {
                return null;
            }

            if (cellVal.ToUpper() == "PASS")
            {
                return true;
            }

            if (cellVal.ToUpper() == "FAIL")
            {
                return false;
            }

            return null;
        }

        private void _vesselGridView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            // The invalid handle stands for the template row; reporting one relation matches the
            // default relation name given in MasterRowGetRelationName.
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.RelationCount = 1;
                return;
            }

            var sv = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
            if (sv == null)
            {
                return;
            }

            // A vessel gets one relation when the view model has at least one job for it, and none
            // otherwise; a null row leaves the count as the grid set it.
            var subJobs = ViewModel.GetSearchJobs(sv.VesselID);
            e.RelationCount = subJobs.Count > 0 ? 1 : 0;
        }

        private void _vesselGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            var sv = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
            if (sv == null)
            {
                return;
            }

            // The result feeds IsMasterRowEmpty, which refresh restore, job deletion and the
            // expander drawing all check.
            var subJobs = ViewModel.GetSearchJobs(sv.VesselID);
            e.IsEmpty = subJobs.Count == 0;
        }

        private void _vesselGridView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            var sv = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
            if (sv == null)
            {
                return;
            }

            // The view model's job list for the vessel is handed to the grid as the detail rows.
            var subJobs = ViewModel.GetSearchJobs(sv.VesselID);
            e.ChildList = subJobs;
        }

        private void _vesselGridView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            if (e.RowHandle != GridControl.InvalidRowHandle)
            {
                var sv = (GridSearchVessel)_vesselGridView.GetRow(e.RowHandle);
                if (sv != null)
                {
                    // Vessels the view model reports as having sub jobs get the job relation; all
                    // other vessels get the sub job relation.
                    var useJobGrid = ViewModel.DoesVesselHaveSubJobs(sv.VesselID);
                    e.RelationName = useJobGrid ? JobRelationGridName : SubJobRelationGridName;
                    return;
                }
            }

            // Add a default case here because the native element controls have an empty grid populated by default, which is in turn used
            // to populate the column names, filters, etc.
            e.RelationName = JobRelationGridName;
        }

        /// <summary>
        /// Only a single left click on the first visible column of a data row toggles expansion;
        /// negative handles belong to special rows such as the auto filter row.
        /// </summary>
        private void _vesselGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }

            if (e.RowHandle < 0 || e.Column.VisibleIndex != 0)
            {
                return;
            }

            if (_vesselGridView.GetMasterRowExpanded(e.RowHandle))
            {
                _vesselGridView.CollapseMasterRow(e.RowHandle);
                return;
            }

            _vesselGridView.ExpandMasterRow(e.RowHandle);
        }

        /// <summary>
        /// Right click shows the context menu at the click converted to screen coordinates; a left
        /// double click opens the vessel.
        /// </summary>
        private void _vesselGridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                _contextMenu.ShowPopup(_barManager, _vesselGridView.GridControl.PointToScreen(e.Location));
            }
            else if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ViewModel.OpenVessel();
            }
        }

        private void JobGridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }

            if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The sender is the clicked detail view, so its own GridControl converts the click
                // point.
                var view = sender as GridView;
                _contextMenu.ShowPopup(_barManager, view.GridControl.PointToScreen(e.Location));
            }
            else if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ViewModel.OpenJob();
            }
        }

        /// <summary>
        /// LayoutChanged repaints so the custom-draw handlers re-read the new view model selection.
        /// </summary>
        private void _vesselGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            ProcessVesselSelection();
            _vesselGridView.LayoutChanged();
        }

        private void JobGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var jobView = sender as GridView;
            ProcessJobSelection(jobView);
            jobView.LayoutChanged();
        }

        /// <summary>
        /// When focus leaves a job view, that view loses its focused-row handler and its focus and
        /// selection, so an old job highlight does not linger; ProcessJobSelection attaches the
        /// handler again when a job view is focused.
        /// </summary>
        private void _vesselGridControl_FocusedViewChanged(object sender, ViewFocusEventArgs viewFocusEventArgs)
        {
            if (viewFocusEventArgs.PreviousView != null && !ReferenceEquals(viewFocusEventArgs.PreviousView, _vesselGridView))
            {
                var prevView = viewFocusEventArgs.PreviousView as GridView;
                prevView.FocusedRowChanged -= JobGridView_FocusedRowChanged;
                prevView.FocusedRowHandle = GridControl.InvalidRowHandle;
                prevView.ClearSelection();
            }

            if (ReferenceEquals(viewFocusEventArgs.View, _vesselGridView))
            {
                // Negative handles, such as the auto filter row used to park vessel focus, do not
                // reselect a vessel.
                if (_vesselGridView.FocusedRowHandle >= 0)
                {
                    ProcessVesselSelection();
                }
            }
            else if (viewFocusEventArgs.View?.IsDetailView ?? false)
            {
                ProcessJobSelection(viewFocusEventArgs.View);
            }

            viewFocusEventArgs.PreviousView?.LayoutChanged();
        }

        /// <summary>
        /// Re-posts itself to the UI thread when needed. The auto filter row means no vessel is
        /// focused: normal focus drawing returns and the view model is left as it is.
        /// </summary>
        private void ProcessVesselSelection()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ProcessVesselSelection));
                return;
            }

            if (_vesselGridView.FocusedRowHandle == GridControl.AutoFilterRowHandle)
            {
                _vesselGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
                _vesselGridView.OptionsSelection.EnableAppearanceFocusedCell = true;
                return;
            }

            // Data rows hide the grid's own focus styling, since the selected vessel is
            // highlighted by CustomDrawVesselChannelColumn.
            _vesselGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            _vesselGridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            _vesselGridControl.FocusedView = _vesselGridView;
            if (_vesselGridView.FocusedRowHandle != GridControl.InvalidRowHandle)
            {
                var vessel = _vesselGridView.GetRow(_vesselGridView.FocusedRowHandle) as GridSearchVessel;

                if (vessel != null)
                {
                    ViewModel.SelectedVessel = vessel;
                    return;
                }
            }

            // Reached for the invalid handle or a non-vessel row, and clears the vessel selection.
            ViewModel.SelectedVessel = null;
        }

        private void ProcessJobSelection(object sender)
        {
            // BeginInvoke on a control whose handle is not yet created throws in WinForms, so the
            // work is skipped until the grid exists.
            if (!_vesselGridControl.Created)
            {
                SnTrace.WriteLine("ViewSearchView.ProcessJobSelection bailed on !_vesselGridControl.Created");
                return;
            }

            // Deferred so the detail view's focused row is read after the grid finishes changing
            // focus.
            _vesselGridControl.BeginInvoke((Action)(() =>
            {
                var jobView = sender as GridView;
                // Removing before adding leaves exactly one subscription, however often a view is
                // processed.
                jobView.FocusedRowChanged -= JobGridView_FocusedRowChanged;
                jobView.FocusedRowChanged += JobGridView_FocusedRowChanged;

                if (jobView.FocusedRowHandle != GridControl.InvalidRowHandle)
                {
                    var job = jobView.GetRow(jobView.FocusedRowHandle) as DisplaySearchJob;
                    if (job != null)
                    {
                        ViewModel.SelectedJob = job;

                        // Moving vessel focus to the auto filter row takes it off data rows;
                        // ProcessVesselSelection then returns early and keeps this job selection.
                        _vesselGridView.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
                        // Every job view repaints so each expander column updates its highlight to
                        // the new job.
                        _detailViews.ForEach(n => n.LayoutChanged());
                        return;
                    }
                }

                ViewModel.SelectedJob = null;
                _detailViews.ForEach(n => n.LayoutChanged());
            }));
        }

        /// <summary>
        /// Runs after a filter change. An empty grid clears both selections. Otherwise the vessel
        /// of the selected vessel or job is looked up; if it is missing or filtered out, the first
        /// vessel is selected, and if it is still visible it is scrolled into view.
        /// </summary>
        private void UpdateSelection()
        {
            if (_vesselGridView.RowCount == 0)
            {
                ViewModel.SelectedJob = null;
                ViewModel.SelectedVessel = null;
                return;
            }

            int? vesselId = null;
            if (ViewModel.IsVesselSelected)
            {
                vesselId = ViewModel.SelectedVessel?.VesselID;
            }
            else if (ViewModel.IsJobSelected)
            {
                vesselId = ViewModel.SelectedJob?.VesselID;
            }

            if (!vesselId.HasValue)
            {
                SetFocusToFirstVessel();
                return;
            }

            var gsv = ViewModel.SearchVessels.FirstOrDefault(sv => (sv.VesselID == vesselId.Value));
            if (gsv == null)
            {
                SetFocusToFirstVessel();
                return;
            }

            // FindRow returns the invalid handle when the current filter hides the vessel.
            var handle = _vesselGridView.FindRow(gsv);
            if (handle == GridControl.InvalidRowHandle)
            {
                if (ViewModel.IsJobSelected)
                {
                    // Focus is cleared before moving to the first vessel, so a job selection is
                    // not kept on a vessel the filter hides.
                    _vesselGridView.FocusedRowHandle = GridControl.InvalidRowHandle;
                }

                SetFocusToFirstVessel();
                return;
            }

            _vesselGridView.MakeRowVisible(handle);
        }

        /// <summary>
        /// Parks grid focus on the auto filter row but selects the first visible vessel in the view
        /// model, which the custom drawing then highlights; with no rows GetRow gives null and the
        /// selection is cleared.
        /// </summary>
        private void SetFocusToFirstVessel()
        {
            _vesselGridView.FocusedRowHandle = GridControl.AutoFilterRowHandle;
            var vessel = _vesselGridView.GetRow(0) as GridSearchVessel;
            ViewModel.SelectedVessel = vessel;
        }

        /// <summary>
        /// Draws only when no rows are visible, and tells a filter that hides every vessel apart
        /// from a list with no vessels at all.
        /// </summary>
        private void OnVesselGridViewCustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            if (_vesselGridView.RowCount != 0)
            {
                return;
            }

            var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            var str = ViewModel.SearchVessels.Any()
                ? "No vessels match the current filter"
                : "Vessels will appear here after completion of their first scan";

            // Draw a centered, gray text string indicating that no rows are present.
            e.Graphics.DrawString(str, EmptyStringFont, new SolidBrush(SolletraWinConstants.DarkBackground),
                                new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
        }

        /// <summary>
        /// Built once on first use from the row font's family and unit, bold at size 10, then
        /// cached in _emptyStringFont and reused on every paint.
        /// </summary>
        private Font EmptyStringFont {
            get
            {
                if (_emptyStringFont == null)
                {
                    var ap = _vesselGridView.Appearance;
                    _emptyStringFont = new Font(
                        ap.Row.Font.FontFamily,
                        10,
                        FontStyle.Bold,
                        ap.Row.Font.Unit);
                }

                return _emptyStringFont;
            }
        }

        #region Filter helpers

        private void _vesselGridView_CustomDrawFilterPanel(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs e)
        {
            e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
        }

        private void _vesselGridView_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Selection is re-synced first, because the filter may have hidden the focused or
            // selected vessel.
            UpdateSelection();

            var view = (GridView)sender;
            if (string.IsNullOrEmpty(view.ActiveFilterString) || !string.IsNullOrEmpty(view.ActiveFilterString))
            {
                // Setting the Auto filter condition to Default causes the in place filter editor to reset to the Like default
                view.Columns.ToList().ForEach(
                    x => TypeDescriptor.GetProperties(x.OptionsFilter)["AutoFilterCondition"].ResetValue(x.OptionsFilter));
            }
        }

        /// <summary>
        /// Columns with an active filter get blue header text, the same colour the filter panel
        /// uses.
        /// </summary>
        private void _vesselGridView_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null && !string.IsNullOrEmpty(e.Column.FilterInfo.FilterString))
            {
                e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
            }
        }
        #endregion
    }
}
