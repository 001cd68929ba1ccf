/*
 * Presents scan times as a multi-select DevExpress grid for the date-time picker, implementing the
 * picker's abstract operations on a SnDateTimePickerCustomGridView that it creates and owns. The
 * constructor configures the grid's look in InitGridView, then attaches the row-click and focus
 * handlers, then wraps the view in a toggle-selection helper. Selection reaches listeners in two
 * ways: row clicks and SetSelectedScanDateTimes end in FireSelectionChanged, while an emptied
 * selection or an immediate SelectRow raises FireSelectedTimeChanged. Columns 0 to 2 act as nested
 * group levels and columns 3 to 5 as alternative time displays, switched by the six GroupBy and
 * Flat methods.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Solletra.Win;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.Controls
{
   public class SnDateTimeGridPickerView : SnDateTimePickerView
   {
      /// <summary>
      /// Created with this view once GridView exists; MultiSelectToggle only forwards to its
      /// Enabled flag.
      /// </summary>
      private SnDateTimeGridPickerToggleSelectionHelper _toggleHelper;

      public SnDateTimeGridPickerView(CustomGridControl owner)
      {
         // GridView must be assigned before InitGridView and the handler hookups below, since each
         // of them dereferences it.
         GridView = new SnDateTimePickerCustomGridView(owner);
         InitGridView();
         GridView.FocusedRowChanged += GridView_FocusedRowChanged;
         GridView.RowClick += GridView_RowClick;
         _toggleHelper = new SnDateTimeGridPickerToggleSelectionHelper(this);
      }

      /// <summary>
      /// Fire our selection changed event from our multi-select toggle helper.
      /// </summary>
      public void ItemDeselected()
      {
         FireSelectionChanged();
      }

      public void ScrollToTop()
      {
         // Moves the scroll position so the first row is at the top; focus and selection are left
         // as they are.
         GridView.TopRowIndex  = 0;
      }

      /// <summary>
      /// Gets/Sets whether our multi-select toggle helper is enabled.
      /// </summary>
      public bool MultiSelectToggle
      {
         get { return _toggleHelper.Enabled; }
         set { _toggleHelper.Enabled = value; }
      }

      private void GridView_RowClick(object sender, RowClickEventArgs e)
      {
         try
         {
            // Batches the appearance changes below into one repaint; the finally block ends the
            // update even if an event handler throws.
            GridView.BeginUpdate();
            var selectedRows = GridView.GetSelectedRows();
            // With nothing selected, all focus highlighting is turned off so no row looks chosen,
            // and the time-changed event is raised instead of the selection-changed one.
            if (!selectedRows.Any())
            {
               GridView.FocusRectStyle = DrawFocusRectStyle.None;
               GridView.OptionsSelection.EnableAppearanceFocusedCell = false;
               GridView.OptionsSelection.EnableAppearanceFocusedRow = false;
               GridView.OptionsSelection.EnableAppearanceHideSelection = false;
               FireSelectedTimeChanged();
            }
            else
            {
               GridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
               GridView.OptionsSelection.EnableAppearanceFocusedCell = true;
               GridView.OptionsSelection.EnableAppearanceFocusedRow = true;
               GridView.OptionsSelection.EnableAppearanceHideSelection = true;
               // If the clicked row is not among the selected rows, focus moves to the last handle
               // in the selected array; for example, selected rows {2, 5} and a click on row 3
               // leave focus on row 5.
               if (!selectedRows.Contains(e.RowHandle))
               {
                  GridView.FocusedRowHandle = selectedRows.Last();
               }
               FireSelectionChanged();
            }
         }
         finally
         {
            GridView.EndUpdate();
         }
      }

      private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         // Forwards focus changes, including those caused by NextTime, PrevTime and SelectRow
         // setting FocusedRowHandle, to the inherited View_FocusedRowChanged.
         View_FocusedRowChanged(sender, e);
      }

      public SnDateTimePickerCustomGridView GridView { get; private set; }

      public override BaseView GetBaseView()
      {
         return GridView;
      }

      public override int GetFocusedRowHandle()
      {
         return GridView.FocusedRowHandle;
      }

      public override int SelectionsCount
      {
         // Recomputed from the grid on every read, so it reflects the selection at the moment of
         // the call.
         get { return GridView.GetSelectedRows().Length; }
      }

      public override IEnumerable<DateTime> GetSelectedDateTimes()
      {
         // Because this is an iterator, the selected rows are read when enumeration begins, not
         // when the method is called; each row is cast to IScanDateTimeTreeWrapper and its
         // ScanDateTime converted with ToDateTime.
         var rows = GridView.GetSelectedRows();
         foreach (var row in rows)
         {
            var wrapper = GridView.GetRow(row) as IScanDateTimeTreeWrapper;
            yield return wrapper.ScanDateTime.ToDateTime();
         }
      }

      public override IEnumerable<ScanDateTime> GetSelectedScanDateTimes()
      {
         // Same deferred enumeration as GetSelectedDateTimes, but yields the ScanDateTime values
         // themselves.
         var rows = GridView.GetSelectedRows();
         foreach (var row in rows)
         {
            var wrapper = GridView.GetRow(row) as IScanDateTimeTreeWrapper;
            yield return wrapper.ScanDateTime;
         }
      }

      public override IScanDateTimeTreeWrapper GetWrapperForRow(System.Drawing.Point position)
      {
         // Hit-tests a client point against the grid; the as cast gives null when the row found
         // there is not an IScanDateTimeTreeWrapper.
         var info = GridView.CalcHitInfo(position);
         return GridView.GetRow(info.RowHandle) as IScanDateTimeTreeWrapper;
      }

      public override IScanDateTimeTreeWrapper GetWrapperForRow(int rowHandle)
      {
         return GridView.GetRow(rowHandle) as IScanDateTimeTreeWrapper;
      }

      public override void NextTime()
      {
         // Focus stays put on the last row: with RowCount 10 and focus on row 9, 10 < 10 is false,
         // so nothing changes.
         if ((GridView.FocusedRowHandle + 1) < GridView.RowCount)
         {
            GridView.FocusedRowHandle = GridView.FocusedRowHandle + 1;
         }
      }

      public override void PrevTime()
      {
         // Focus stops at row 0, where 0 - 1 > -1 is false; a focused group row with handle -1
         // also stays, since -2 > -1 is false.
         if ((GridView.FocusedRowHandle - 1) > -1)
         {
            GridView.FocusedRowHandle = GridView.FocusedRowHandle - 1;
         }
      }

      public override void GroupByAbsolute()
      {
         // GroupIndex 0, 1 and 2 nest columns 0, 1 and 2 as outer, middle and inner group levels;
         // of the display columns 3 to 5 only column 3 is shown, and all six layout methods assume
         // at least six columns.
         GridView.Columns[0].GroupIndex = 0;
         GridView.Columns[1].GroupIndex = 1;
         GridView.Columns[2].GroupIndex = 2;

         GridView.Columns[3].Visible = true;
         GridView.Columns[4].Visible = false;
         GridView.Columns[5].Visible = false;
      }

      public override void GroupByIndexRelative()
      {
         // Same three-level grouping as GroupByAbsolute, showing column 4 instead of column 3.
         GridView.Columns[0].GroupIndex = 0;
         GridView.Columns[1].GroupIndex = 1;
         GridView.Columns[2].GroupIndex = 2;

         GridView.Columns[3].Visible = false;
         GridView.Columns[4].Visible = true;
         GridView.Columns[5].Visible = false;
      }

      public override void GroupByHoursRelative()
      {
         // Same three-level grouping again, showing only column 5.
         GridView.Columns[0].GroupIndex = 0;
         GridView.Columns[1].GroupIndex = 1;
         GridView.Columns[2].GroupIndex = 2;

         GridView.Columns[3].Visible = false;
         GridView.Columns[4].Visible = false;
         GridView.Columns[5].Visible = true;
      }

      public override void FlatHoursRelative()
      {
         // GroupIndex -1 removes each column from grouping, giving a flat list; columns 0 to 2 are
         // then hidden explicitly so only column 5 shows.
         GridView.Columns[0].GroupIndex = -1;
         GridView.Columns[1].GroupIndex = -1;
         GridView.Columns[2].GroupIndex = -1;

         GridView.Columns[0].Visible = false;
         GridView.Columns[1].Visible = false;
         GridView.Columns[2].Visible = false;
         GridView.Columns[3].Visible = false;
         GridView.Columns[4].Visible = false;
         GridView.Columns[5].Visible = true;
      }

      public override void FlatIndexRelative()
      {
         // Flat list as in FlatHoursRelative, showing only column 4.
         GridView.Columns[0].GroupIndex = -1;
         GridView.Columns[1].GroupIndex = -1;
         GridView.Columns[2].GroupIndex = -1;

         GridView.Columns[0].Visible = false;
         GridView.Columns[1].Visible = false;
         GridView.Columns[2].Visible = false;
         GridView.Columns[3].Visible = false;
         GridView.Columns[4].Visible = true;
         GridView.Columns[5].Visible = false;
      }

      public override void FlatAbsolute()
      {
         // Flat list as in FlatHoursRelative, showing only column 3.
         GridView.Columns[0].GroupIndex = -1;
         GridView.Columns[1].GroupIndex = -1;
         GridView.Columns[2].GroupIndex = -1;

         GridView.Columns[0].Visible = false;
         GridView.Columns[1].Visible = false;
         GridView.Columns[2].Visible = false;
         GridView.Columns[3].Visible = true;
         GridView.Columns[4].Visible = false;
         GridView.Columns[5].Visible = false;
      }

      public override void SelectRow(int rowHandle, bool expand, bool immediate)
      {
         // Adds rowHandle to the current selection without clearing other rows, then focuses it,
         // which raises FocusedRowChanged if focus moved; the time-changed event fires here only
         // when immediate is true.
         GridView.SelectRow(rowHandle);
         GridView.FocusedRowHandle = rowHandle;
         GridView.SetRowExpanded(rowHandle, expand);

         if (immediate)
         {
            FireSelectedTimeChanged();
         }
      }

      /// <summary>
      /// Sets the starting look: read-only rows without headers, indicator or grid lines, whole-row
      /// selection, and one selected back colour shared by selected, focused and hide-selection
      /// rows so all three look alike. The three EnableAppearance flags set here are the same ones
      /// RowClick and SetSelectedScanDateTimes later switch off and on.
      /// </summary>
      private void InitGridView()
      {
         // 
         // _dtGridView
         // 
         this.GridView.EmptyTextString = "No items exist in this view";
         this.GridView.GrouperSorter = null;
         this.GridView.Name = "_dtGridView";
         this.GridView.SelectedItem = null;
         this.GridView.ShowEmptyText = false;
         this.GridView.RowCellDefaultAlignment += new RowCellAlignmentEventHandler(this._dtGridView_RowCellDefaultAlignment);
         this.GridView.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(this._dtGridView_CustomDrawGroupRow);
         this.GridView.GroupLevelStyle += _dtGridView_GroupLevelStyle;
         // 
         // _dtGridView.OptionsFind
         // 
         this.GridView.OptionsFind.AlwaysVisible = false;
         // 
         // GridView
         // 
         this.GridView.OptionsView.ShowColumnHeaders = false;
         this.GridView.OptionsView.ShowIndicator = false;
         this.GridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
         this.GridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
         this.GridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
         // 
         // GridView.OptionsBehavior
         // 
         this.GridView.OptionsBehavior.ReadOnly = true;
         this.GridView.OptionsBehavior.Editable = false;
         // 
         // GridView
         // 
         this.GridView.OptionsSelection.EnableAppearanceFocusedCell = false;
         this.GridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
         this.GridView.Appearance.Row.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
         this.GridView.Appearance.Row.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         this.GridView.Appearance.Row.BorderColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
         this.GridView.Appearance.SelectedRow.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         this.GridView.Appearance.SelectedRow.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorSelected;
         this.GridView.Appearance.FocusedRow.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorSelected;
         this.GridView.Appearance.FocusedRow.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         this.GridView.Appearance.FocusedCell.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorSelected;
         this.GridView.Appearance.FocusedCell.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         this.GridView.Appearance.HideSelectionRow.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorSelected;
         this.GridView.Appearance.HideSelectionRow.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         // Data rows use 12-point Arial and group rows 14-point; each font takes effect because
         // the matching UseFont option is set below.
         this.GridView.Appearance.Row.Font = new System.Drawing.Font("arial", 12F, System.Drawing.FontStyle.Regular);
         this.GridView.Appearance.GroupRow.Font = new System.Drawing.Font("arial", 14F, System.Drawing.FontStyle.Regular);
         this.GridView.Appearance.Row.Options.UseBackColor = true;
         this.GridView.Appearance.Row.Options.UseForeColor = true;
         this.GridView.Appearance.Row.Options.UseBorderColor = true;
         this.GridView.Appearance.Row.Options.UseFont = true;
         this.GridView.Appearance.GroupRow.Options.UseFont = true;
         this.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
         this.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
         this.GridView.Appearance.FocusedCell.Options.UseBackColor = true;
         this.GridView.Appearance.FocusedCell.Options.UseForeColor = true;
         this.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
         this.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
         this.GridView.OptionsSelection.EnableAppearanceFocusedRow = true;
         this.GridView.OptionsSelection.EnableAppearanceHideSelection = false;

      }
      /// <summary>
      /// Replaces the default group text with the grouped value alone (null becomes an empty
      /// string), colours the row by its expanded state, and fills its bounds with the back colour;
      /// e.Handled is not set, so the grid's default drawing still runs over this fill.
      /// </summary>
      private void _dtGridView_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
      {
         var groupInfo = e.Info as GridGroupRowInfo;
         var val = (sender as GridView).GetGroupRowValue(e.RowHandle, groupInfo.Column);
         groupInfo.GroupText = Convert.ToString(val);
         if (groupInfo.IsGroupRowExpanded)
         {
            groupInfo.Appearance.BackColor = SolletraWinConstants.DateTimePicker.GroupBackColorExpanded;
            groupInfo.Appearance.ForeColor = SolletraWinConstants.DateTimePicker.GroupRowForeColorExpanded;
         }
         else
         {
            groupInfo.Appearance.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
            groupInfo.Appearance.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
         }
         using (var brush = new System.Drawing.SolidBrush(groupInfo.Appearance.BackColor))
         {
            e.Graphics.FillRectangle(brush, e.Bounds);
         }
      }

      private void _dtGridView_GroupLevelStyle(object sender, GroupLevelStyleEventArgs e)
      {
         // Gives every group level's indent area the normal row back colour, so nested levels are
         // not shaded differently.
         e.LevelAppearance.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
      }

      private void _dtGridView_RowCellDefaultAlignment(object sender, DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventArgs e)
      {
         // Aligns every cell's text to the near edge.
         e.HorzAlignment = HorzAlignment.Near;
      }

      public override IEnumerable<int> GetSelectedRowHandles()
      {
         return GridView.GetSelectedRows();
      }

      public override void SetSelectedScanDateTimes(IEnumerable<ScanDateTime> times)
      {
         try
         {
            // One update lock and one selection batch cover the whole pass; focus highlighting is
            // switched off first and is switched back on only if some row matches.
            GridView.BeginUpdate();
            GridView.BeginSelection();
            GridView.FocusRectStyle = DrawFocusRectStyle.None;
            GridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            GridView.OptionsSelection.EnableAppearanceFocusedRow = false;
            GridView.OptionsSelection.EnableAppearanceHideSelection = false;
            bool setSelected = false;
            IScanDateTimeTreeWrapper lastSelected = null;
            int lastSelectedHandle = -1;
            // A null argument counts as an empty set, so the selection simply ends up cleared; the
            // HashSet also drops duplicate times before lookup.
            var selectedTimes = new HashSet<ScanDateTime>(times ?? new List<ScanDateTime>());
            GridView.ClearSelection();
            // Only row handles 0 to DataRowCount - 1 are scanned, which are data rows; group rows have
            // negative handles and are never matched.
            for (int x = 0; x < GridView.DataRowCount; x++)
            {
               var wrapper = GridView.GetRow(x) as IScanDateTimeTreeWrapper;
               if (selectedTimes.Contains(wrapper.ScanDateTime))
               {
                  GridView.SelectRow(x);
                  GridView.SetRowExpanded(x, true);
                  setSelected = true;
                  lastSelected = wrapper;
                  lastSelectedHandle = x;
               }
            }

            // Focus and SelectedItem go to the last match in handle order: wanted times at rows 1
            // and 3 leave row 3 focused.
            if (setSelected)
            {
               GridView.SelectedItem = lastSelected;
               GridView.FocusedRowHandle = lastSelectedHandle;
               GridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
               GridView.OptionsSelection.EnableAppearanceFocusedCell = true;
               GridView.OptionsSelection.EnableAppearanceFocusedRow = true;
               GridView.OptionsSelection.EnableAppearanceHideSelection = true;
            }

            GridView.EndSelection();
            // Raised even when no row matched, so listeners also learn of a cleared selection.
            FireSelectionChanged();
         }
         finally
         {
            GridView.EndUpdate();
         }
      }

      public override void SelectAll()
      {
         try
         {
            // This outer update lock encloses the one SetSelectedScanDateTimes takes, so the grid
            // repaints once after both end.
            GridView.BeginUpdate();
            var times = new List<ScanDateTime>();
            // Collects the ScanDateTime of every data row handle and passes the list on, which
            // selects and expands all of those rows and focuses the last one.
            for (int x = 0; x < GridView.DataRowCount; x++)
            {
               var wrapper = GridView.GetRow(x) as IScanDateTimeTreeWrapper;
               times.Add(wrapper.ScanDateTime);
            }
            SetSelectedScanDateTimes(times);
         }
         finally
         {
            GridView.EndUpdate();
         }
      }

      public override bool ReverseScroll
      {
         get
         {
            return false;
         }
      }
   }
}
