/*
 * Shows the scan schedule as a read-only grid of SchedulingItem rows and keeps the grid focus and
 * the view model's selection in step in both directions. The constructor wires grid events,
 * fetches the view model from the MVVM context, registers the view as the IVesselSchedulingService
 * that view-model code can call, then sets bindings, triggers and commands. Focus changes in the
 * grid write the selected group and item to the view model, while a change of
 * SelectedScheduleItemID in the view model moves grid focus back through SelectItemInGrid.
 * _handlingRowFocusChange breaks that loop while the grid itself is writing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
    [ViewType("Scheduling.VesselScheduling")]
    public partial class VesselSchedulingView :
        VesselSchedulingViewBase,
        IVesselSchedulingService
    {
        #region Fields - Private - Controls
        private SnLayoutControl _layoutControl;
        private GridControl _gridControl;
        private GridView _gridView;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _gridLayoutControlItem;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager _barManager;
        private PopupMenu _popupMenu;
        private BarButtonItem _moveBeforeBarButtonItem;
        private BarButtonItem _moveAfterBarButtonItem;
        private PanelControl _dividerPanelControl;
        private LayoutControlItem _dividerLayoutControlItem;
        private SimpleLabelItem _hintSimpleLabelItem;
        private BarButtonItem _moveToNewScanGroupBarButtonItem;
        private BarButtonItem _moveToPrevScanGroupBarButtonItem;
        private BarButtonItem _moveToNextScanGroupBarButtonItem;
        private SimpleButton _moveNextSimpleButton;
        private SimpleButton _movePreviousSimpleButton;
        private SimpleButton _createGroupSimpleButton;
        private LayoutControlGroup _actionsLayoutControlGroup;
        private LayoutControlItem _createGroupLayoutControlItem;
        private LayoutControlItem _movePreviousLayoutControlItem;
        private LayoutControlItem _moveNextLayoutControlItem;
        private SimpleButton _resetTimelineSimpleButton;
        private LayoutControlItem _resetTimelineLayoutControlItem;
        #endregion

        #region Fields - Private
        /// <summary>
        /// True only while _gridView_FocusedRowChanged is writing to the view model, so the
        /// SelectedScheduleItemID trigger does not move focus again in the middle of the same focus
        /// change.
        /// </summary>
        private bool _handlingRowFocusChange;
        #endregion

        #region Constructors
        public VesselSchedulingView()
        {
            InitializeStyles();
            SetTooltips();
            InitializeEventing();

            // The trigger handlers and grid event handlers read ViewModel, so it is assigned
            // before any bindings or triggers are set.
            ViewModel = _mvvmContext.GetViewModel<VesselSchedulingViewModel>();
            _mvvmContext.RegisterService(this);

            var source = _mvvmContext.OfType<VesselSchedulingViewModel>();
            InitializeBindings(source);
            BindCommands(source);
        }
        #endregion

        #region Methods - Private
        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _createGroupSimpleButton.ApplyIconButtonLookAndFeel();
            _movePreviousSimpleButton.ApplyIconButtonLookAndFeel();
            _moveNextSimpleButton.ApplyIconButtonLookAndFeel();
            _resetTimelineSimpleButton.ApplyIconButtonLookAndFeel();

            // Grid colours come from shared SolletraWinConstants, so this grid matches the other
            // grids that use them; FocusedCell reuses the focused-row appearance so the focused
            // cell does not stand out from its row.
            _barManager.SetMenuAppearances();
            _gridView.Appearance.Row.Assign(SolletraWinConstants.Grid.Row.Appearance);
            _gridView.Appearance.GroupRow.Assign(SolletraWinConstants.Grid.GroupRow.Appearance);
            _gridView.Appearance.FocusedRow.Assign(SolletraWinConstants.Grid.FocusedRow.Appearance);
            _gridView.Appearance.FocusedCell.Assign(SolletraWinConstants.Grid.FocusedRow.Appearance);
            _gridView.Appearance.HeaderPanel.Assign(SolletraWinConstants.Grid.HeaderPanel.Appearance);
            _gridView.Appearance.HorzLine.BackColor = SolletraWinConstants.Grid.LineColor;
            _gridView.Appearance.VertLine.BackColor = SolletraWinConstants.Grid.LineColor;
            // Keeps the focused-row look when the grid loses keyboard focus, so the selection
            // stays visible while the user works with the buttons.
            _gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            // In a group format {1} is the group value's display text, which
            // _gridView_CustomColumnDisplayText replaces with the view model's header text for the
            // group.
            _gridView.GroupFormat = "[#image]{1}";
        }

        private void SetTooltips()
        {
            _createGroupSimpleButton.SetSuperTip("Create new scan group");
            _movePreviousSimpleButton.SetSuperTip("Move to previous scan group");
            _moveNextSimpleButton.SetSuperTip("Move to next scan group");
            _resetTimelineSimpleButton.SetSuperTip("Reset scan times and scan groups");
        }

        private void InitializeEventing()
        {
            _gridControl.MouseClick += _gridControl_MouseClick;
            _gridView.RowStyle += _gridView_RowStyle;
            _gridView.CustomColumnDisplayText += _gridView_CustomColumnDisplayText;
            _gridView.FocusedRowChanged += _gridView_FocusedRowChanged;
        }

        private void InitializeBindings(MVVMContextFluentAPI<VesselSchedulingViewModel> fluentApi)
        {
            // The create, previous, next and reset buttons and the three scan-group menu items
            // follow view-model flags; Move Before and Move After are not bound to any visibility
            // flag.
            fluentApi.SetBinding(_actionsLayoutControlGroup, g => g.Visibility, vm => vm.ActionControlLayout, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_resetTimelineLayoutControlItem, i => i.Visibility, vm => vm.CanResetTimeline, LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveToNewScanGroupBarButtonItem, i => i.Visibility, vm => vm.BarManagerItems, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveToPrevScanGroupBarButtonItem, i => i.Visibility, vm => vm.BarManagerItems, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_moveToNextScanGroupBarButtonItem, i => i.Visibility, vm => vm.BarManagerItems, BarItemVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_hintSimpleLabelItem, l => l.Text, vm => vm.Hint);
            fluentApi.SetBinding(_gridControl, g => g.DataSource, vm => vm.AllScanItems);
            // Each time the item list is replaced, grouping, sorting and column visibility are
            // rebuilt in OnSchedulingItemsChanged.
            fluentApi.SetTrigger(vm => vm.AllScanItems, OnSchedulingItemsChanged);
            fluentApi.SetTrigger(vm => vm.SelectedScheduleItemID, OnSelectedScheduleItemIDChanged);
            fluentApi.SetTrigger(vm => vm.LeftAlignHint, OnLeftAlignHintChanged);
        }

        /// <summary>
        /// Rebuilds the grid layout for a new item list; it depends on the grid having columns
        /// named ScanOrderIndex, GroupSortOrder, ScheduleGroupID and ExperimentDuration.
        /// </summary>
        private void OnSchedulingItemsChanged(BindingList<SchedulingItem> schedulingItems)
        {
            // All grouping, sorting and group summaries are cleared first, because the else branch
            // adds a new summary each time and would otherwise stack them up on every reload.
            _gridView.ClearGrouping();
            _gridView.ClearSorting();
            _gridView.GroupSummary.Clear();
            _gridView.GroupSummarySortInfo.Clear();

            _gridView.Columns["ScanOrderIndex"].Visible = false;
            _gridView.Columns["GroupSortOrder"].Visible = false;

            // With on-demand scans only there are no scan groups, so the list stays flat and the
            // duration column is shown only in the restore flow while the schedule duration has
            // not expired.
            if (ViewModel.OnDemandOnly)
            {
                _gridView.Columns["ScheduleGroupID"].Visible = false;
                _gridView.Columns["ExperimentDuration"].Visible = ViewModel.IsRestoreVesselFlow && !ViewModel.IsScheduleDurationExpired;
            }
            else
            {
                // Items are grouped by ScheduleGroupID and sorted by ScanOrderIndex within each
                // group.
                _gridView.Columns["ScheduleGroupID"].GroupIndex = 0;
                _gridView.Columns["ScanOrderIndex"].SortOrder = ColumnSortOrder.Ascending;
                
                // Groups are ordered by the smallest GroupSortOrder among their items; for example
                // a group whose items hold 1 and 4 (minimum 1) comes before a group holding 2 and
                // 3 (minimum 2).
                var groupSummary = _gridView.GroupSummary.Add(SummaryItemType.Min, "GroupSortOrder");
                _gridView.GroupSummarySortInfo.Add(groupSummary, ColumnSortOrder.Ascending);
            }

            _gridView.LeftAlignColumns();
            _gridView.ExpandAllGroups();
        }

        private void OnSelectedScheduleItemIDChanged(int scheduleItemID)
        {
            // Skips the focus move when the new ID was written by the grid's own focus handler,
            // since the grid already shows that row.
            if (_handlingRowFocusChange)
            {
                return;
            }

            SelectItemInGrid(scheduleItemID);
        }

        private void OnLeftAlignHintChanged(bool leftAlignHint)
        {
            _hintSimpleLabelItem.AppearanceItemCaption.TextOptions.HAlignment = leftAlignHint ? 
                                                                            HorzAlignment.Near : 
                                                                            HorzAlignment.Center;
        }

        /// <summary>
        /// The toolbar buttons and the popup menu items call the same view-model commands for
        /// creating a group and moving to the previous or next group.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<VesselSchedulingViewModel> fluentApi)
        {
            fluentApi.BindCommand(_createGroupSimpleButton, vm => vm.MoveToNewScanGroup());
            fluentApi.BindCommand(_movePreviousSimpleButton, vm => vm.MoveToPreviousScanGroup());
            fluentApi.BindCommand(_moveNextSimpleButton, vm => vm.MoveToNextScanGroup());
            fluentApi.BindCommand(_resetTimelineSimpleButton, vm => vm.ResetTimeline());
            fluentApi.BindCommand(_moveBeforeBarButtonItem, vm => vm.MoveItemBefore());
            fluentApi.BindCommand(_moveAfterBarButtonItem, vm => vm.MoveItemAfter());
            fluentApi.BindCommand(_moveToNewScanGroupBarButtonItem, vm => vm.MoveToNewScanGroup());
            fluentApi.BindCommand(_moveToPrevScanGroupBarButtonItem, vm => vm.MoveToPreviousScanGroup());
            fluentApi.BindCommand(_moveToNextScanGroupBarButtonItem, vm => vm.MoveToNextScanGroup());
        }

        private void SelectItemInGrid(int itemId)
        {
            // This method always gets the mapping index (not grouping) because there are
            // items in the grid which are pushed down because of group rows in between.

            SchedulingItem item = ViewModel.AllScanItems?.FirstOrDefault(i => i.ScheduleItemID == itemId);

            // An ID that matches no item, such as the Int32.MinValue used for "no item", only
            // clears the selection and leaves focus where it is.
            if (item == null)
            {
                _gridView.ClearSelection();
                return;
            }

            int mappingIndex = ViewModel.AllScanItems.IndexOf(item);
            int rowHandle = _gridView.GetRowHandle(mappingIndex);

            _gridView.ClearSelection();
            // The parent group row is expanded first so the item is visible before it gets focus.
            _gridView.ExpandGroupRow(_gridView.GetParentRowHandle(rowHandle));
            _gridView.FocusedRowHandle = rowHandle;
        }

        private void _gridControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // Stays null when the hit test returns nothing, and the popup then does not open.
            bool? isGroupRow = null;
            SchedulingItem item = null;
            GridHitInfo info = _gridView.CalcHitInfo(e.Location);

            if (info != null)
            {
                isGroupRow = _gridView.IsGroupRow(info.RowHandle);
                item = _gridView.GetRow(info.RowHandle) as SchedulingItem;
            }

            // The menu opens only for data rows and only when the view model allows edits; the
            // clicked row's group and item are written to the view model first, so the menu
            // commands act on the row under the pointer rather than on the one focused before.
            if (isGroupRow.HasValue && item != null && !isGroupRow.Value && ViewModel.AllowEdits)
            {
                ViewModel.SelectedScanGroupId = item.ScheduleGroupID;
                ViewModel.SelectedScheduleItemID = item.ScheduleItemID;
                _popupMenu.ShowPopup(_barManager, _gridControl.PointToScreen(e.Location));
            }
        }

        private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            var isGroup = false;
            SchedulingItem item = null;
            var view = sender as GridView;

            if (view != null)
            {
                isGroup = view.IsGroupRow(e.RowHandle);
                item = view.GetRow(e.RowHandle) as SchedulingItem;
            }

            // Highlights the row whose ID equals UpdatedScheduleItemID; for example with
            // UpdatedScheduleItemID 12 only item 12 gets the edited look, and when it is null the
            // item with ID -1 gets it instead. Group rows and EmptySchedulingItem placeholders are
            // never highlighted.
            if (!isGroup &&
                item != null &&
                !(item is EmptySchedulingItem) &&
                ((ViewModel.UpdatedScheduleItemID != null && item.ScheduleItemID == ViewModel.UpdatedScheduleItemID.Value)
                 || (ViewModel.UpdatedScheduleItemID == null && item.ScheduleItemID == -1)))
            {
                e.Appearance.Assign(SolletraWinConstants.Grid.EditedRow.Appearance);
            }
        }

        private void _gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Group rows for ScheduleGroupID show the view model's header text for that group
            // instead of the bare group number.
            if (e.Column.FieldName == "ScheduleGroupID" && e.IsForGroupRow)
            {
                var groupId = e.Value as int?;

                if (groupId != null)
                {
                    e.DisplayText = ViewModel.GetSelectedScanGroupHeaderText(groupId.Value);
                }
            }
            else if (e.Column.FieldName == "ScheduleItemID" && !e.IsForGroupRow)
            {
                var itemId = e.Value as int?;

                if (itemId != null)
                {
                    // Negative IDs display as blank, so an item with ID -1 shows an empty cell
                    // while ID 7 shows "7".
                    if (itemId < 0)
                    {
                        e.DisplayText = "";
                    }
                    else
                    {
                        e.DisplayText = $"{itemId.Value}";
                    }
                }
            }
        }

        private void _gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // For a group row the first data row of that group is read, so a group row still
            // yields an item whose ScheduleGroupID names the group.
            var item = _gridView.GetRow(_gridView.IsGroupRow(e.FocusedRowHandle) ?
                                        _gridView.GetDataRowHandleByGroupRowHandle(e.FocusedRowHandle) :
                                        e.FocusedRowHandle) as SchedulingItem;

            if (item == null)
            {
                return;
            }

            _handlingRowFocusChange = true;
            var isGroupRow = _gridView.IsGroupRow(e.FocusedRowHandle);

            // Focusing a group row or an EmptySchedulingItem placeholder selects the group and no
            // item.
            if (isGroupRow || item is EmptySchedulingItem)
            {
                ViewModel.SelectedScanGroupId = item.ScheduleGroupID;
                ViewModel.SelectedScheduleItemID = Int32.MinValue; // No item selected.

                // Select the group rather than selecting an empty item.
                if (!isGroupRow)
                {
                    _gridView.ClearSelection();
                    // Moving focus to the parent group row raises this handler again for the group
                    // row; that inner call records the same group and also resets the flag, which
                    // the outer call resets again at its end.
                    _gridView.FocusedRowHandle = _gridView.GetParentRowHandle(e.FocusedRowHandle);
                }
            }
            else
            {
                ViewModel.SelectedScanGroupId = item.ScheduleGroupID;
                ViewModel.SelectedScheduleItemID = item.ScheduleItemID;
            }

            _handlingRowFocusChange = false;
        }
        #endregion

        #region Methods - IVesselSchedulingService

        /// <summary>
        /// Expands every group first so the item's row is visible whichever group it belongs to;
        /// vesselId is matched against ScheduleItemID.
        /// </summary>
        void IVesselSchedulingService.ExpandAllAndSelect(int vesselId)
        {
            _gridView.ExpandAllGroups();
            SelectItemInGrid(vesselId);
        }

        void IVesselSchedulingService.ExpandAndSelectGroup(int groupId)
        {
            // The first item carrying the group ID is used only to reach the group row, which is
            // its parent row handle.
            var item = ViewModel.AllScanItems?.FirstOrDefault(i => i.ScheduleGroupID == groupId);

            if (item == null)
            {
                _gridView.ClearSelection();
                return;
            }

            int mappingIndex = ViewModel.AllScanItems.IndexOf(item);
            int rowHandle = _gridView.GetRowHandle(mappingIndex);
            int groupRowHandle = _gridView.GetParentRowHandle(rowHandle);

            _gridView.ClearSelection();
            _gridView.ExpandGroupRow(groupRowHandle);
            // Focusing the group row runs _gridView_FocusedRowChanged, which records this group in
            // the view model with no item selected.
            _gridView.FocusedRowHandle = groupRowHandle;
        }

        /// <summary>
        /// Redraws every group row, so each header asks the view model again for its text; data
        /// rows are left as they are.
        /// </summary>
        void IVesselSchedulingService.UpdateScanTimes()
        {
            // RowCount counts visible rows, group rows included, so each visible index is turned
            // into a row handle before checking whether it is a group row.
            for (var setIndex = 0; setIndex < _gridView.RowCount; setIndex++)
            {
                int rowHandle = _gridView.GetVisibleRowHandle(setIndex);

                if (_gridView.IsGroupRow(rowHandle))
                {
                    _gridView.RefreshRow(rowHandle);
                }
            }
        }
        #endregion
    }
}
