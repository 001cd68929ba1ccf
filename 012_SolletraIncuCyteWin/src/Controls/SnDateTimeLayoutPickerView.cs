/*
 * Two DevExpress-based pieces of a scan-time picker. SnDateTimeLayoutPickerView shows the times as
 * a vertical carousel of single-value cards, switches which data column the cards display, and
 * maps focused or selected card handles back to IScanDateTimeTreeWrapper rows.
 * SnDateTimeGridPickerToggleSelectionHelper attaches to a grid picker's GridView and replaces its
 * click and key selection with toggle-per-row and Shift-range selection. The helper's handlers are
 * attached only while Enabled is true, and range selection depends on the last key pressed being
 * Shift.
 */
namespace Solletra.IncuCyte.Win.Controls {
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Layout;
    using DevExpress.XtraGrid.Views.Layout.ViewInfo;
    using Solletra.IncuCyte.Models.Domain.Vessels;
    using Solletra.Win;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    public class SnDateTimeLayoutPickerView : SnDateTimePickerView {
        /// <summary>
        /// Creates the carousel view over the given grid control and styles it before hooking
        /// FocusedRowChanged, so the setup steps raise no focus events into the base handler.
        /// </summary>
        public SnDateTimeLayoutPickerView(GridControl owner) {
            LayoutView = new CustomNoToolTipsCarouselLayoutView(owner);
            InitLayoutView();
            LayoutView.FocusedRowChanged += LayoutView_FocusedRowChanged;
        }

        /// <summary>
        /// Passes the focus change to the base picker's handler, then redraws the carousel so the
        /// newly focused card is painted in its selected style.
        /// </summary>
        void LayoutView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            View_FocusedRowChanged(sender, e);
            LayoutView.Refresh();
        }

        public CustomNoToolTipsCarouselLayoutView LayoutView { get; private set; }

        public override BaseView GetBaseView() {
            return LayoutView;
        }

        public override int GetFocusedRowHandle() {
            return LayoutView.FocusedRowHandle;
        }

        public override int SelectionsCount {
            get {
                return LayoutView.GetSelectedRows().Length;
            }
        }

        /// <summary>
        /// Lazy iterator: the selection is read when enumeration starts, not when the method is
        /// called, and each selected handle yields the wrapper's ScanDateTime converted with
        /// ToDateTime.
        /// </summary>
        public override IEnumerable<DateTime> GetSelectedDateTimes() {
            int[] handles = LayoutView.GetSelectedRows();
            foreach(int handle in handles) {
                IScanDateTimeTreeWrapper bind = LayoutView.GetRow(handle) as IScanDateTimeTreeWrapper;
                yield return bind.ScanDateTime.ToDateTime();
            }
        }
        public override IEnumerable<ScanDateTime> GetSelectedScanDateTimes() {
            int[] handles = LayoutView.GetSelectedRows();
            foreach(int handle in handles) {
                IScanDateTimeTreeWrapper bind = LayoutView.GetRow(handle) as IScanDateTimeTreeWrapper;
                yield return bind.ScanDateTime;
            }
        }

        /// <summary>
        /// Hit-tests the point and fetches the row under it; the as-cast gives null when that row
        /// is not an IScanDateTimeTreeWrapper.
        /// </summary>
        public override IScanDateTimeTreeWrapper GetWrapperForRow(Point position) {
            LayoutViewHitInfo info = LayoutView.CalcHitInfo(position);
            return LayoutView.GetRow(info.RowHandle) as IScanDateTimeTreeWrapper;
        }

        public override IScanDateTimeTreeWrapper GetWrapperForRow(int rowHandle) {
            return LayoutView.GetRow(rowHandle) as IScanDateTimeTreeWrapper;
        }

        /// <summary>
        /// Moves focus only when a next card exists: with RowCount 10 and focus on 9, 10 &lt; 10 is
        /// false and focus stays put.
        /// </summary>
        public override void NextTime() {
            if(LayoutView.FocusedRowHandle + 1 < LayoutView.RowCount) {
                LayoutView.FocusedRowHandle = LayoutView.FocusedRowHandle + 1;
            }
        }

        /// <summary>
        /// Stops at the first card: from handle 0, -1 &gt; -1 is false, so focus never becomes -1
        /// here.
        /// </summary>
        public override void PrevTime() {
            if(LayoutView.FocusedRowHandle - 1 > -1) {
                LayoutView.FocusedRowHandle = LayoutView.FocusedRowHandle - 1;
            }
        }

        /// <summary>
        /// Clears grouping on columns 0 to 2, then leaves only column 5 visible with its caption
        /// hidden, so each card shows that single value; the column is also locked against editing,
        /// filtering and sorting.
        /// </summary>
        public override void FlatHoursRelative() {
            LayoutView.Columns[0].GroupIndex = -1;
            LayoutView.Columns[1].GroupIndex = -1;
            LayoutView.Columns[2].GroupIndex = -1;

            LayoutView.Columns[0].Visible = false;
            LayoutView.Columns[1].Visible = false;
            LayoutView.Columns[2].Visible = false;
            LayoutView.Columns[3].Visible = false;
            LayoutView.Columns[4].Visible = false;
            LayoutView.Columns[5].Visible = true;

            LayoutView.Columns[5].LayoutViewField.TextVisible = false;

            LayoutView.Columns[5].OptionsColumn.ReadOnly = true;
            LayoutView.Columns[5].OptionsColumn.AllowEdit = false;
            LayoutView.Columns[5].OptionsFilter.AllowFilter = false;
            LayoutView.Columns[5].OptionsColumn.AllowSort = DefaultBoolean.False;
        }

        /// <summary>
        /// Same flattening as FlatHoursRelative, but column 4 is the only visible, caption-less and
        /// locked value.
        /// </summary>
        public override void FlatIndexRelative() {
            LayoutView.Columns[0].GroupIndex = -1;
            LayoutView.Columns[1].GroupIndex = -1;
            LayoutView.Columns[2].GroupIndex = -1;

            LayoutView.Columns[0].Visible = false;
            LayoutView.Columns[1].Visible = false;
            LayoutView.Columns[2].Visible = false;
            LayoutView.Columns[3].Visible = false;
            LayoutView.Columns[4].Visible = true;
            LayoutView.Columns[5].Visible = false;

            LayoutView.Columns[4].LayoutViewField.TextVisible = false;

            LayoutView.Columns[4].OptionsColumn.ReadOnly = true;
            LayoutView.Columns[4].OptionsColumn.AllowEdit = false;
            LayoutView.Columns[4].OptionsFilter.AllowFilter = false;
            LayoutView.Columns[4].OptionsColumn.AllowSort = DefaultBoolean.False;
        }

        /// <summary>
        /// Flattens grouping and shows only column 3 without its caption; unlike the other two flat
        /// modes it leaves column 3's edit, filter and sort options untouched.
        /// </summary>
        public override void FlatAbsolute() {
            LayoutView.Columns[0].GroupIndex = -1;
            LayoutView.Columns[1].GroupIndex = -1;
            LayoutView.Columns[2].GroupIndex = -1;

            LayoutView.Columns[0].Visible = false;
            LayoutView.Columns[1].Visible = false;
            LayoutView.Columns[2].Visible = false;
            LayoutView.Columns[3].Visible = true;

            LayoutView.Columns[3].LayoutViewField.TextVisible = false;

            LayoutView.Columns[4].Visible = false;
            LayoutView.Columns[5].Visible = false;
        }

        public override void GroupByAbsolute() {
        }

        public override void GroupByIndexRelative() {
        }

        public override void GroupByHoursRelative() {
        }
        /// <summary>
        /// ForceInitialize makes the grid build its data before focus is set. Only when immediate
        /// is true is the selected-time change raised; bulk callers pass false to avoid one event
        /// per row.
        /// </summary>
        public override void SelectRow(int rowHandle, bool expand, bool immediate)  {
            LayoutView.GridControl.ForceInitialize();
            LayoutView.FocusedRowHandle = rowHandle;
            if(immediate) {
                FireSelectedTimeChanged();
            }
        }
        /// <summary>
        /// Turns the view into a carousel with no captions, borders or header, single selection,
        /// and focus following scrolling. The roll angle is π + π/2 = 3π/2 radians and the pitch
        /// π/2.
        /// </summary>
        void InitLayoutView() {
            LayoutView.OptionsView.ViewMode = LayoutViewMode.Carousel;
            LayoutView.OptionsCarouselMode.RollAngle = Convert.ToSingle(Math.PI + (Math.PI / 2));
            LayoutView.OptionsView.ShowCardCaption = false;
            LayoutView.OptionsView.ShowCardBorderIfCaptionHidden = false;
            LayoutView.OptionsView.ShowCardLines = false;
            LayoutView.OptionsCarouselMode.Radius = 100;
            LayoutView.OptionsCarouselMode.PitchAngle = Convert.ToSingle(Math.PI / 2); 
            LayoutView.OptionsView.ShowHeaderPanel = false;
            LayoutView.OptionsView.FocusRectStyle = FocusRectStyle.DottedCellFocus;
            LayoutView.CardVertInterval = 5;
            LayoutView.OptionsSelection.MultiSelect = false;
            LayoutView.OptionsBehavior.AutoFocusCardOnScrolling = true;
            LayoutView.Appearance.FieldValue.BackColor = SolletraWinConstants.DarkBackground;
            LayoutView.Appearance.FieldValue.ForeColor = SolletraWinConstants.DateTimePicker.RowForeColorNormal;
            LayoutView.Appearance.FieldValue.BorderColor = SolletraWinConstants.DarkBackground;
            LayoutView.Appearance.ViewBackground.BackColor = SolletraWinConstants.DarkBackground;
            LayoutView.Appearance.SelectionFrame.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorSelected;

            // Each card must be at least as wide as "WWW WWW WWW" and as tall as one line, both
            // measured in this 18-point font.
            var font = new Font("arial", 18, FontStyle.Regular);
            LayoutView.Appearance.FieldValue.Font = font;
            LayoutView.Appearance.FieldValue.TextOptions.HAlignment = HorzAlignment.Center;
            LayoutView.CardMinSize = new Size(System.Windows.Forms.TextRenderer.MeasureText("WWW WWW WWW", font).Width, System.Windows.Forms.TextRenderer.MeasureText("A", font).Height);

            // Each Use* flag is needed for the matching appearance value set above to take effect
            // instead of the skin default.
            LayoutView.Appearance.ViewBackground.Options.UseBackColor = true;
            LayoutView.Appearance.SelectionFrame.Options.UseBackColor = true;
            LayoutView.Appearance.FieldValue.Options.UseBackColor = true;
            LayoutView.Appearance.FieldValue.Options.UseForeColor = true;
            LayoutView.Appearance.FieldValue.Options.UseBorderColor = true;
            LayoutView.Appearance.FieldValue.Options.UseFont = true;
        }

        public override IEnumerable<int> GetSelectedRowHandles() {
            return LayoutView.GetSelectedRows();
        }

        /// <summary>
        /// Clears selection and focus, then selects and focuses every row whose ScanDateTime is
        /// found in times by LINQ Contains; the last match ends up focused. A null times leaves
        /// nothing selected and focus at -1.
        /// </summary>
        public override void SetSelectedScanDateTimes(IEnumerable<ScanDateTime> times) {
            LayoutView.ClearSelection();
            LayoutView.FocusedRowHandle = -1;
            for(int i = 0; i < LayoutView.RowCount; i++) {
                var bind = LayoutView.GetRow(i) as IScanDateTimeTreeWrapper;
                if(times != null && times.Contains(bind.ScanDateTime)) {
                    SelectRow(i, true, false);
                    LayoutView.SelectRow(i);
                    LayoutView.FocusedRowHandle = i;
                }
            }
        }

        /// <summary>
        /// Walks every row, selecting and focusing it without raising the change event per row;
        /// focus ends on the last row, and with zero rows nothing changes.
        /// </summary>
        public override void SelectAll() {
            for(int i = 0; i < LayoutView.RowCount; i++) {
                SelectRow(i, true, false);
                LayoutView.SelectRow(i);
                LayoutView.FocusedRowHandle = i;
            }
        }

        /// <summary>
        /// Always true for the carousel picker.
        /// </summary>
        public override bool ReverseScroll {
            get { return true; }
        }
    }

    /// <summary>
    /// Makes a grid picker's rows toggle on click or Space and select a range on Shift plus click
    /// or Space. The constructor turns on multi-row selection at once, but the mouse and key
    /// handlers act only while Enabled is true.
    /// </summary>
    public class SnDateTimeGridPickerToggleSelectionHelper {
        SnDateTimeGridPickerView _view;
        /// <summary>
        /// _subscribed guards the handler list; _shifted is true only when the most recent key down
        /// was Shift and no key has been released since.
        /// </summary>
        bool _enabled, _subscribed, _shifted;
        
        /// <summary>
        /// Holds the handle that was focused before each toggle-on, and drops a handle's value when
        /// that row is toggled off.
        /// </summary>
        readonly List<int> _previousSelections;
        public SnDateTimeGridPickerToggleSelectionHelper(SnDateTimeGridPickerView view) {
            _view = view;
            _view.GridView.OptionsSelection.MultiSelect = true;
            _view.GridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
            _previousSelections = new List<int>();
        }

        /// <summary>
        /// The guard keeps handlers from being attached twice when Enabled is set to true
        /// repeatedly.
        /// </summary>
        private void SubscribeEvents() {
            if(_subscribed) return;
            _subscribed = true;
            _view.GridView.MouseDown += _GridView_MouseDown;
            _view.GridView.KeyDown += _GridView_KeyDown;
            _view.GridView.KeyUp += _GridView_KeyUp;
        }

        private void UnSuscribeEvents() {
            if(!_subscribed) return;
            _subscribed = false;
            _view.GridView.MouseDown -= _GridView_MouseDown;
            _view.GridView.KeyDown -= _GridView_KeyDown;
            _view.GridView.KeyUp -= _GridView_KeyUp;
        }

        void _GridView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            _shifted = false;
        }
        /// <summary>
        /// Marking Up, Down, Space and A as handled stops the grid's own key handling, so arrow
        /// keys move focus without changing the selection, and A selects every row whether or not a
        /// modifier is held.
        /// </summary>
        void _GridView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if(e.KeyCode == System.Windows.Forms.Keys.Down) {
                if(_view.GridView.FocusedRowHandle < _view.GridView.RowCount)
                    _view.GridView.FocusedRowHandle++;
                e.Handled = true;
            } else if(e.KeyCode == System.Windows.Forms.Keys.Up) {
                if(_view.GridView.FocusedRowHandle > -1)
                    _view.GridView.FocusedRowHandle--;
                e.Handled = true;
            } else if(e.KeyCode == System.Windows.Forms.Keys.Space) {
                ToggleRowSelection(_view.GridView.FocusedRowHandle);
                e.Handled = true;
            } else if(e.KeyCode == System.Windows.Forms.Keys.A) {
                _view.SelectAll();
                e.Handled = true;
            }

            // Runs after the branches above, so ToggleRowSelection for Space still sees the Shift
            // state from the previous key; any other key clears it.
            _shifted = e.KeyCode == System.Windows.Forms.Keys.ShiftKey;

        }

        /// <summary>
        /// With Shift held and a focused row, selects the whole range between the target row and
        /// the focused row instead of toggling one. Otherwise a selected row is unselected and the
        /// picker told of the deselection, and an unselected row is selected with the change event
        /// raised and then focused.
        /// </summary>
        private void ToggleRowSelection(int rowHandle) {
            EnsureGridSelectable();
            if(_shifted && _view.GridView.FocusedRowHandle > -1) {
                SelectFromTo(rowHandle, _view.GridView.FocusedRowHandle);
                return;
            }
            if(_view.GridView.IsRowSelected(rowHandle)) {
                _view.GridView.UnselectRow(rowHandle);
                _previousSelections.Remove(rowHandle);
                _view.ItemDeselected();
            } else {
                _previousSelections.Add(_view.GridView.FocusedRowHandle);
                _view.SelectRow(rowHandle, true, true);
                _view.GridView.FocusedRowHandle = rowHandle;
            }
        }

        /// <summary>
        /// Switches focus painting to full-row style and enables focused-row and focused-cell
        /// appearances, so a toggled row is visibly marked.
        /// </summary>
        private void EnsureGridSelectable() {
            _view.GridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            _view.GridView.OptionsSelection.EnableAppearanceFocusedCell = true;
            _view.GridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            _view.GridView.OptionsSelection.EnableAppearanceHideSelection = true;
        }

        private void _GridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            OnMouseDown(e);
        }

        /// <summary>
        /// Clicks outside a row return early and keep the grid's default behaviour. A row click is
        /// toggled, then marked handled so the grid's own click selection does not replace it, and
        /// the control is repainted.
        /// </summary>
        private void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
            var list = _view.GetSelectedScanDateTimes().ToList();
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = _view.GridView.CalcHitInfo(e.Location);
            if(!info.InRow) return;
            ToggleRowSelection(info.RowHandle);
            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
            _view.GridView.GridControl.Invalidate();
        }

        /// <summary>
        /// Orders the bounds so the loop runs upward: from 5 and to 2 gives start 2 and finish 5,
        /// selecting rows 2, 3, 4 and 5. Rows are selected without raising the change event, and
        /// BeginUpdate/EndUpdate batch the redraw into one.
        /// </summary>
        private void SelectFromTo(int from, int to) {
            var selections = new List<int>();
            int start, finish;
            if(from < to) {
                start = from;
                finish = to;
            } else if(to < from) {
                start = to;
                finish = from;
            } else start = finish = from;
            _view.GridView.BeginUpdate();
            for(int i = start; i <= finish; i++) {
                selections.Add(i);
                _view.SelectRow(i, true, false);
            }
            _view.GridView.EndUpdate();
        }

        /// <summary>
        /// Setting true attaches the mouse and key handlers and setting false detaches them; both
        /// are no-ops when already in that state.
        /// </summary>
        public bool Enabled {
            get { return _enabled; }
            set {
                _enabled = value;
                if(_enabled) {
                    SubscribeEvents();
                } else {
                    UnSuscribeEvents();
                }
            }
        }
    }
}
