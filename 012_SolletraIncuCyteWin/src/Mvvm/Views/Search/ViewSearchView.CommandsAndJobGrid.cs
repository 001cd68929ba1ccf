/*
 * Binds the search view's buttons and bar items to view-model commands and switches the details
 * area between a loading indicator, the vessel/job details and a message, recomputed whenever
 * loading or selection flags change. Each detail grid view created under the vessel grid control
 * gets the job-grid event handlers and is kept in _detailViews, which the column-chooser hide/show
 * uses together with _vesselGridView. For expandable job rows, the relation count, the empty check
 * and the child list all come from ViewModel.GetChildSearchJobs, keyed by the row's job id.
 * Custom-draw handlers bold and colour the boolean job flags, highlight the selected job's row and
 * paint the vessel expander glyph.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Controls.Grids;
using Solletra.Win;
using Solletra.Win.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq.Expressions;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Search
{
    public partial class ViewSearchView : ViewSearchViewBase, IViewSearchService, ISnGridFindControlContentContext
    {
        /// <summary>
        /// Each call ties a control's click to the view-model method named in the expression, so
        /// this runs once while the MVVM context is being set up.
        /// </summary>
        private void BindCommands(DevExpress.Utils.MVVM.MVVMContextFluentAPI<ViewSearchViewModel> fluentApi)
        {

            fluentApi
                .BindCommand(_yesPlateMapSimpleButton, vm => vm.ViewReadOnlyPlateMap());
            fluentApi
                .BindCommand(_openDvVesselBarButtonItem, vm => vm.OpenVessel());
            fluentApi
                .BindCommand(_openDvJobBarButtonItem, vm => vm.OpenJob());
            fluentApi
                .BindCommand(_viewJobMetricsBarButtonItem, vm => vm.ViewJobMetrics());
            fluentApi
                .BindCommand(_viewJobDetailsBarButtonItem, vm => vm.ViewJobDetails());
            fluentApi
                .BindCommand(_exportAnalysisDefinitionBarButtonItem, vm => vm.ExportAnalysisDefinition());
            fluentApi
                .BindCommand(_deleteAnalysisJobBarButtonItem, vm => vm.DeleteJob());
        }
        protected override void OnVisibleChanged( EventArgs e )
        {
            base.OnVisibleChanged( e );
            // Column choosers are separate forms and do not follow the view's visibility, so they
            // are hidden when the view hides and shown again when it reappears.
            if( Visible )
            {
                ReShowColumnChooser();
            }
            else
            {
                HideColumnChooser();
            }
        }

        public void HideColumnChooser()
        {
            // Null-conditionals skip views with no chooser form, so only choosers that actually
            // exist are hidden or shown.
            _detailViews.ForEach(n => n?.CustomizationForm?.Hide());
            _vesselGridView?.CustomizationForm?.Hide();
        }

        public void ReShowColumnChooser()
        {
            _detailViews.ForEach(n => n?.CustomizationForm?.Show());
            _vesselGridView?.CustomizationForm?.Show();
        }

        private void OnIsLoadingChanged( bool isLoading )
        {
            // The drawing spec is handed to the swell control only once loading has finished;
            // Invalidate queues a repaint so the new vessel is drawn.
            if( !isLoading )
            {
                _vesselSwellControl.Vessel = ViewModel.VesselDrawingSpec;
                _vesselSwellControl.Invalidate();
            }
            // The current ViewModel.IsLoading is passed rather than the argument, as in the
            // selection handlers below, so every flag change leads to the same layout refresh.
            HandleLoadingAndSelectionChanged( ViewModel.IsLoading );
        }

        /// <summary>
        /// The selection flag itself is ignored; the layout is rebuilt from the view model's full
        /// state.
        /// </summary>
        private void OnIsVesselSelectedChanged( bool isVesselSelected ) => HandleLoadingAndSelectionChanged( ViewModel.IsLoading );

        private void OnIsJobSelectedChanged( bool isJobSelected ) => HandleLoadingAndSelectionChanged( ViewModel.IsLoading );

        private void OnSubJobSelectedChanged(bool isSubJobSelected) => HandleLoadingAndSelectionChanged(ViewModel.IsLoading);

        private void OnSupportsThreeColorChanged( bool supportsThreeColorCube )
        {
            // Only the false case acts: the third-colour columns are removed from the vessel, job
            // and sub-job grids. A true value leaves the columns as they are.
            if( !supportsThreeColorCube )
            {
                _vesselGridView.Columns.Remove( _vesselColor3DataColumn );
                _vesselGridView.Columns.Remove( _vesselColor3NameColumn );
                _jobGridView.Columns.Remove( _jobColor3DataColumn );
                _subJobGridView.Columns.Remove(_jobColor3DataColumn2);
            }
        }

        

        /// <summary>
        /// While loading, only the loading item shows. Afterwards, either the details group or the
        /// message label is visible, never both.
        /// </summary>
        private void HandleLoadingAndSelectionChanged( bool isLoading )
        {
            _loadingLayoutControlItem.SetVisible( isLoading );
            if(isLoading)
            {
                _vesselLayoutControlGroup.SetVisible( false );
                _noSelectionSimpleLabelItem.SetVisible( false );
            }
            else
            {
                // A load counts as failed when an item of that kind is selected but its detail
                // object is null. Example: a job is selected and JobDetails is null, so
                // loadJobDetailsFailed is true and vesselOrJobIsSelected is false. The group is
                // then hidden and the label reads "Unable to load Analysis details."
                bool loadJobDetailsFailed = (ViewModel.SelectedJobProperties.JobDetails == null && ViewModel.IsJobSelected);
                bool loadVesselDetailsFailed = (ViewModel.SelectedVesselProperties.Vessel == null && ViewModel.IsVesselSelected);
                bool vesselOrJobIsSelected = (ViewModel.IsVesselSelected || ViewModel.IsJobSelected) && !loadVesselDetailsFailed && !loadJobDetailsFailed;
                bool noselection = !vesselOrJobIsSelected;
                _vesselLayoutControlGroup.SetVisible( vesselOrJobIsSelected );
                _noSelectionSimpleLabelItem.SetVisible( noselection );
                // The label names Analysis whenever a job is selected, otherwise Vessel.
                string errorText = ViewModel.IsJobSelected ? "Analysis" : "Vessel";
                _noSelectionSimpleLabelItem.Text = loadVesselDetailsFailed || loadJobDetailsFailed 
                    ? $"Unable to load {errorText} details." 
                    : $"Select a vessel or an analysis<br>to view additional information here";
            }
        }

        /// <summary>
        /// When the recorded detail chooser is hidden and no longer has a view, the field is
        /// cleared, so the next detail chooser that is shown can be recorded.
        /// </summary>
        private void DetailView_HideCustomizationForm(object sender, EventArgs e)
        {
            if (_detailColumnChooser != null && _detailColumnChooser.View == null)
            {
                _detailColumnChooser = null;
            }
        }

        /// <summary>
        /// At most one detail-view column chooser is kept. The first one shown is stored in
        /// _detailColumnChooser; while that field is set, any further chooser shown is closed at
        /// once.
        /// </summary>
        private void DetailView_ShowCustomizationForm(object sender, EventArgs e)
        {
            var gridView = sender as GridView;

            if (gridView == null)
            {
                return;
            }

            if (_detailColumnChooser == null)
            {
                _detailColumnChooser = gridView.CustomizationForm;
                return;
            }

            gridView.CustomizationForm?.Close();
        }

        /// <summary>
        /// Runs for each detail view the vessel grid control creates. It attaches the job-grid
        /// handlers so that nested job grids draw, expand and report child jobs the same way.
        /// </summary>
        private void _vesselGridControl_ViewRegistered( object sender, ViewOperationEventArgs e )
        {
            var view = e.View as GridView;
            view.CustomDrawCell += JobGridView_CustomDrawCell;
            view.RowClick += JobGridView_RowClick;
            view.RowCellStyle += JobGridView_RowCellStyle;
            view.ColumnPositionChanged += JobGridView_ColumnPositionChanged;
            view.RowCellClick += JobGridView_RowCellClick;
            view.MasterRowEmpty += DetailGridView_MasterRowEmpty;
            view.MasterRowExpanded += DetailGridOnMasterRowExpanded;
            view.MasterRowGetChildList += DetailGridView_MasterRowGetChildList;
            view.MasterRowGetRelationName += DetailGridView_MasterRowGetRelationName;
            view.MasterRowGetRelationCount += DetailGridView_MasterRowGetRelationCount;
            view.ShowCustomizationForm += DetailView_ShowCustomizationForm;
            view.HideCustomizationForm += DetailView_HideCustomizationForm;

            foreach ( GridColumn column in view.Columns )
            {
                // Boolean columns are formatted by CustomBoolToStringFormatter. DisplayText filter
                // mode makes the auto-filter match the shown text rather than the underlying bool.
                if( column.ColumnType == typeof( bool ) )
                {
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    column.DisplayFormat.FormatString = "yn";
                    column.DisplayFormat.Format = new CustomBoolToStringFormatter();
                    column.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
                }
            }

            // The Contains guard keeps each view in the list only once, so hide/show reaches it a
            // single time.
            if (!_detailViews.Contains(view))
            {
                _detailViews.Add(view);
            }
        }

        /// <summary>
        /// Removes every handler attached at registration and drops the view from _detailViews, so
        /// a removed view no longer receives events or chooser hide/show calls.
        /// </summary>
        private void _vesselGridControl_ViewRemoved( object sender, ViewOperationEventArgs e )
        {
            var view = e.View as GridView;
            view.CustomDrawCell -= JobGridView_CustomDrawCell;
            view.RowClick -= JobGridView_RowClick;
            view.RowCellStyle -= JobGridView_RowCellStyle;
            view.ColumnPositionChanged -= JobGridView_ColumnPositionChanged;
            view.RowCellClick -= JobGridView_RowCellClick;
            view.MasterRowEmpty -= DetailGridView_MasterRowEmpty;
            view.MasterRowExpanded -= DetailGridOnMasterRowExpanded;
            view.MasterRowGetChildList -= DetailGridView_MasterRowGetChildList;
            view.MasterRowGetRelationName -= DetailGridView_MasterRowGetRelationName;
            view.MasterRowGetRelationCount -= DetailGridView_MasterRowGetRelationCount;
            view.ShowCustomizationForm -= DetailView_ShowCustomizationForm;
            view.HideCustomizationForm -= DetailView_HideCustomizationForm;

            _detailViews.Remove(view);
        }
        private void JobGridView_RowCellClick( object sender, RowCellClickEventArgs e )
        {
            // Only a single left click on a data row's first visible column toggles expansion.
            // Negative handles are non-data rows such as the auto-filter row.
            if(e.Button != System.Windows.Forms.MouseButtons.Left || e.Clicks != 1)
            {
                return;
            }
            if(e.RowHandle < 0 || e.Column.VisibleIndex != 0)
            {
                return;
            }

            var gv = sender as GridView;
            if(gv == null)
            {
                return;
            }

            // The first click expands the row and the next one collapses it.
            if(gv.GetMasterRowExpanded( e.RowHandle ))
            {
                gv.CollapseMasterRow( e.RowHandle );
                return;
            }

            gv.ExpandMasterRow( e.RowHandle );
        }

        private void DetailGridOnMasterRowExpanded( object sender, CustomMasterRowEventArgs e )
        {
            var gv = sender as GridView;

            if (gv == null)
            {
                return;
            }
            // Resetting TopRowIndex to 0 and restoring it inside BeginUpdate/EndUpdate makes the
            // grid lay out its rows again after a detail opens, with one repaint and the same top
            // row kept in view.
            var currentTopRowIndex = gv.TopRowIndex;
            gv.BeginUpdate();
            gv.TopRowIndex = 0;
            gv.TopRowIndex = currentTopRowIndex;
            gv.EndUpdate();
        }

        /// <summary>
        /// Returns null for the invalid handle, a null view or a row that is not a
        /// DisplaySearchJob. Callers treat null as "leave the event arguments unchanged".
        /// </summary>
        private int? DetailGridViewGetRowJobId(GridView gv, int rowHandle)
        {
            if (rowHandle == GridControl.InvalidRowHandle)
            {
                return null;
            }

            if (gv == null)
            {
                return null;
            }

            var job = gv.GetRow(rowHandle) as DisplaySearchJob;

            if (job == null)
            {
                return null;
            }
            return job.JobID;
        }

        private void DetailGridView_MasterRowGetRelationCount( object sender, MasterRowGetRelationCountEventArgs e )
        {
            // For the invalid handle the grid is told there is one relation. A real row gets 1
            // only if its job has child jobs, otherwise 0, and a row with no job id keeps the
            // default count.
            if (e.RowHandle == GridControl.InvalidRowHandle)
            {
                e.RelationCount = 1;
                return;
            }

            var jobId = DetailGridViewGetRowJobId(sender as GridView, e.RowHandle);

            if (jobId == null)
            {
                return;
            }

            var childSearchJobs = ViewModel.GetChildSearchJobs(jobId.Value);
            e.RelationCount = childSearchJobs != null && childSearchJobs.Count > 0 ? 1 : 0;
        }

        private void DetailGridView_MasterRowEmpty( object sender, MasterRowEmptyEventArgs e )
        {
            // A row is empty when GetChildSearchJobs returns null or an empty list; this decides
            // whether an expander glyph is drawn.
            var jobId = DetailGridViewGetRowJobId(sender as GridView, e.RowHandle);

            if (jobId == null)
            {
                return;
            }

            var childSearchJobs = ViewModel.GetChildSearchJobs(jobId.Value);
            e.IsEmpty = childSearchJobs == null || childSearchJobs.Count == 0;
        }

        private void DetailGridView_MasterRowGetChildList( object sender, MasterRowGetChildListEventArgs e )
        {
            var jobId = DetailGridViewGetRowJobId(sender as GridView, e.RowHandle);

            if (jobId == null)
            {
                return;
            }

            var childSearchJobs = ViewModel.GetChildSearchJobs(jobId.Value);
            // The view model's list is assigned as is and may be null.
            e.ChildList = childSearchJobs;
        }

        /// <summary>
        /// Every relation gets the same name, matching the single relation reported by the count
        /// handler.
        /// </summary>
        private void DetailGridView_MasterRowGetRelationName( object sender, MasterRowGetRelationNameEventArgs e ) => e.RelationName = SubJobRelationGridName;

        private void JobGridView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            var gv = sender as GridView;
            // Columns are matched by caption or field name, not by reference, so the rule holds in
            // every view this handler is attached to, including registered detail views.
            if (e.Column.Caption == _emptyJobColumn.Caption)
            {
                CustomDrawSubJobExpanderColumn( gv, e );
                return;
            }

            if (e.Column.FieldName == _jobColor1DataColumn.FieldName
                || e.Column.FieldName == _jobColor2DataColumn.FieldName
                || e.Column.FieldName == _jobColor3DataColumn.FieldName
                || e.Column.FieldName == _jobPhaseDataColumn.FieldName
                || e.Column.FieldName == _jobOpenEndedColumn.FieldName
                || e.Column.FieldName == _jobHasErrorsColumn.FieldName
                || e.Column.FieldName == _jobColor1DataColumn2.FieldName
                || e.Column.FieldName == _jobColor2DataColumn2.FieldName
                || e.Column.FieldName == _jobColor3DataColumn2.FieldName
                || e.Column.FieldName == _jobPhaseDataColumn2.FieldName
                || e.Column.FieldName == _jobOpenEndedColumn2.FieldName
                || e.Column.FieldName == _jobHasErrorsColumn2.FieldName)
            {
                // A set flag is drawn bold by building a new Font from the cell's current one.
                var isChecked = ( bool ) e.CellValue;
                if (isChecked)
                {
                    e.Appearance.Font = new Font( e.Appearance.Font, FontStyle.Bold );
                }
                // Colour: a set error flag is red, any other set flag is green, and a clear flag
                // is black. For example, a true phase cell shows bold green.
                e.Appearance.ForeColor = isChecked ? (e.Column.FieldName == _jobHasErrorsColumn.FieldName ? Color.Red : Color.Green) : Color.Black;
                e.Appearance.Options.UseForeColor = true;

                // The row of the currently selected job gets the focused-row background, so the
                // selection shows in whichever grid view paints it.
                if (e.RowHandle >= 0 && ViewModel.IsJobSelected && (gv.GetRow(e.RowHandle) as DisplaySearchJob).JobID == ViewModel.SelectedJob.JobID) 
                {
                    e.Appearance.BackColor = SolletraWinConstants.Grid.FocusedRow.BackColor;
                }
            }
        }

        private void _vesselGridView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            // The auto-filter row is left to default drawing so its filter editors look normal.
            if( e.RowHandle == GridControl.AutoFilterRowHandle )
            {
                return;
            }

            if( e.Column == _emptyColumn )
            {
                CustomDrawExpanderColumn( e );
                return;
            }

            // Channel, phase and cell-type columns share one custom painter; other columns draw by
            // default.
            if( e.Column == _vesselColor1DataColumn
                || e.Column == _vesselColor2DataColumn
                || e.Column == _vesselColor3DataColumn
                || e.Column == _vesselPhaseDataColumn 
                || e.Column == _vesselCellTypeColumn)
            {
                CustomDrawVesselChannelColumn( e );
            }
        }

        private void CustomDrawExpanderColumn(RowCellCustomDrawEventArgs e)
        {
            // isFocused is true only for a data row whose vessel matches the selected vessel; the
            // cast assumes vessel rows are GridSearchVessel.
            var isFocused = false;
            if (e.RowHandle >= 0 && ViewModel.IsVesselSelected)
            {
                isFocused = (_vesselGridView.GetRow( e.RowHandle ) as GridSearchVessel).VesselID == ViewModel.SelectedVessel.VesselID;
            }
            var ci = e.Cell as GridCellInfo;
            // Clearing CellButtonRect and filling the whole cell replaces the grid's own expander
            // button with a plain background.
            ci.CellButtonRect = Rectangle.Empty;
            e.Graphics.FillRectangle( new SolidBrush( isFocused ? SolletraWinConstants.Grid.FocusedRow.BackColor : SolletraWinConstants.Grid.Row.BackColor ), ci.Bounds );

            // A glyph is drawn only for rows with children: Next when expanded, Forward when
            // collapsed. Its colour is the opposite row background, so it contrasts with the fill.
            if( !_vesselGridView.IsMasterRowEmpty( e.RowHandle ) )
            {
                var img = _vesselGridView.GetMasterRowExpanded( ci.RowHandle ) ? Properties.Resources.Next_16x16_NoCircle : Properties.Resources.Forward_16x16_NoCircle;
                var color = isFocused ? SolletraWinConstants.Grid.Row.BackColor : SolletraWinConstants.Grid.FocusedRow.BackColor;
                // The resource image is recoloured on a copy, and both bitmaps are disposed after
                // drawing because a new pair is made for each painted cell.
                var copy = new System.Drawing.Bitmap( img );
                var newImg = copy.ChangeColor( color );
                // The glyph is centred by moving the cell's centre back half the image size; for a
                // 16×16 glyph that is 8 pixels left and 8 up.
                var pt = ci.Bounds.Center();
                pt.Offset( -newImg.Width / 2, -newImg.Height / 2 );
                e.Graphics.DrawImageUnscaled( newImg, pt );
                copy.Dispose();
                newImg.Dispose();
            }
        }
    }
}
