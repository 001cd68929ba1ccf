/*
 * A WinForms control that lists scan times in a DevExpress grid and lets the user focus, step
 * through and select them. It keeps one list of wrappers, each holding a scan time, its 1-based
 * position and its offset from a reference time. That list is bound to a single grid whose main
 * view switches between a list view and a layout view. Navigation, selection and grouping calls go
 * to whichever view is current, and the view events come back out as this control's own events.
 * The view base class waits half a second after the focus last moved before it reports a new time,
 * and the picker shows a tooltip once the mouse has rested for half a second.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls
{
#pragma warning disable 612
    public class SnDateTimePicker : UserControl
    {
        /// <summary>
        /// Every event starts with an empty handler, so it can be raised without a null check. This
        /// one is raised at the end of each context-menu action.
        /// </summary>
        public event Action GroupingChanged = () => { };

        public event Action<IScanDateTimeTreeWrapper> SelectedTimeChanged = a => { };
        public event Action SelectionChanged = () => { };
        public event Action ExportScanDiagnosticRequested = () => { };

        /// <summary>
        /// These menu items are only created in InitContextMenu, which runs each time Carousel mode
        /// is set, so ContextMenuItemClicked compares the sender against the most recent set.
        /// </summary>
        MenuItem _exportScanDiagnostic;
        MenuItem _grpAbsolute;
        MenuItem _grpIndexRelative;
        MenuItem _grpHourRelative;
        MenuItem _flatAbsolute;
        MenuItem _flatIndexRelative;
        MenuItem _flatHourRelative;
        MenuItem _useVer1RelativeFormatting;

        ToolTipController _toolTip;
        Timer _toolTipTimer;
        /// <summary>
        /// Last mouse point seen by MouseMove, in grid coordinates. It starts at (-1,-1) so the
        /// first move always counts as new.
        /// </summary>
        Point _ttMouseLoc;
        /// <summary>
        /// Set by the grouping and flattening methods and passed to GetTooltipText, so tooltips
        /// follow the current time format.
        /// </summary>
        bool _isRelativeTime;
        DateTimePickerMode _pickerMode;

        SnDateTimeLayoutPickerView _layoutView;
        SnDateTimeGridPickerView _gridView;
        /// <summary>
        /// Either _gridView or _layoutView, chosen by SetPickerMode. Most public members just
        /// forward to it.
        /// </summary>
        ISnDateTimePickerView _currentView;

        System.ComponentModel.IContainer components;
        SnDateTimePickerCustomGridControl _dtGrid;

        public SnDateTimePicker()
        {
            // This must run first, because the Init methods below attach to _dtGrid, which is
            // created here.
            InitializeComponent();

            InitGridView();
            InitLayoutView();
            InitToolTip();

            // The control starts in List mode, so no context menu is built during construction.
            SetPickerMode(DateTimePickerMode.List);
        }

        void InitGridView()
        {
            // Both views are built on the same grid control. Only the current one is set as its
            // MainView.
            _gridView = new SnDateTimeGridPickerView(_dtGrid);
            _gridView.SelectedTimeChanged += View_SelectedTimeChanged;
            _gridView.SelectionChanged += _gridView_SelectionChanged;

            _gridView.GridView.Appearance.Empty.BackColor = SolletraWinConstants.DateTimePicker.RowBackColorNormal;
            _gridView.MultiSelectToggle = true;
        }

        void _gridView_SelectionChanged()
        {
            SelectionChanged();
        }

        void InitLayoutView()
        {
            _layoutView = new SnDateTimeLayoutPickerView(_dtGrid);
            _layoutView.SelectedTimeChanged += View_SelectedTimeChanged;
        }

        /// <summary>
        /// The offset is measured from the first item in the list, and the index is one past the
        /// current count. With two items starting at 10:00, appending 13:30 gives index 3 and
        /// offset 3h30. DateTimes is only assigned by LoadContext, so that must have run first.
        /// </summary>
        public void AppendTime(ScanDateTime sdt)
        {
            var first = DateTimes.FirstOrDefault();

            var time = TimeSpan.Zero;

            if (first != null)
            {
                time = sdt.ToDateTime() - first.ScanDateTime.ToDateTime();
            }

            var sdtw = new RelativeDateTimeWrapper(sdt,
                                                   DateTimes.Count() + 1,
                                                   time);

            DateTimes.Add(sdtw);

            // A plain List does not notify the grid of additions, so the data source is refreshed
            // by hand.
            _dtGrid.RefreshDataSource();
            Invalidate();
        }

        public void SelectFirstTime()
        {
            // On an empty list nothing is selected. Otherwise the selection is replaced with just
            // the earliest entry, through the current view.
            var first = DateTimes.FirstOrDefault();

            if (first != null)
            {
                SelectedScanDateTimes = new List<ScanDateTime>(new[] { first.ScanDateTime });
            }
        }

        void View_SelectedTimeChanged(IScanDateTimeTreeWrapper obj)
        {
            SelectedTimeChanged(obj);
        }

        public void PrevTime()
        {
            _currentView.PrevTime();
        }

        public void NextTime()
        {
            _currentView.NextTime();
        }

        void InitToolTip()
        {
            // Every mouse move restarts this 500 ms timer, so the tip appears once the mouse has
            // rested. The timer is not stopped on Tick, so the tip is shown again every 500 ms
            // until a move, click or leave stops it.
            _toolTipTimer = new Timer();
            _toolTipTimer.Interval = 500;
            _toolTipTimer.Tick += _toolTipTimer_Tick;
            _ttMouseLoc = new Point(-1, -1);

            _toolTip = new ToolTipController();
            _dtGrid.MouseMove += _dtGrid_MouseMove;
            _dtGrid.MouseClick += _dtGrid_MouseClick;
            _dtGrid.MouseLeave += _dtGrid_MouseLeave;
        }

        public bool IsMultiSelect
        {
            // Reports false in Carousel mode even if the grid option is set. The setter only
            // changes the list view's option.
            get { return PickerMode == DateTimePickerMode.List && _gridView.GridView.OptionsSelection.MultiSelect; }
            set { _gridView.GridView.OptionsSelection.MultiSelect = value; }
        }

        public DateTimePickerMode PickerMode
        {
            get
            {
                return _pickerMode;
            }
            set
            {
                SetPickerMode(value);
            }
        }

        /// <summary>
        /// The mode is stored before the switch, so an unknown mode is already recorded when the
        /// exception is thrown.
        /// </summary>
        void SetPickerMode(DateTimePickerMode mode)
        {
            _pickerMode = mode;

            switch (mode)
            {
                case DateTimePickerMode.Carousel:

                    _currentView = _layoutView;
                    _dtGrid.MainView = _layoutView.GetBaseView();

                    // A new context menu is built each time Carousel mode is entered, replacing
                    // the grid's current one.
                    InitContextMenu();

                    break;

                case DateTimePickerMode.List:

                    _currentView = _gridView;
                    _dtGrid.MainView = _gridView.GetBaseView();

                    break;

                default:
                    throw new UnexpectedCaseException("Unknown picker mode.");
            }

            // The scroll direction comes from the view just chosen, so it changes together with
            // the mode.
            _dtGrid.ReverseScrollWheel = _currentView.ReverseScroll;
            _dtGrid.MainView = _currentView.GetBaseView();
        }

        void _dtGrid_MouseLeave(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates while _ttMouseLoc is in grid coordinates.
            // The leave is ignored only when the two points happen to match.
            if (Cursor.Position == _ttMouseLoc)
                return;

            HideTooltip();
            _toolTipTimer.Stop();
        }

        void _dtGrid_MouseClick(object sender, MouseEventArgs e)
        {
            HideTooltip();
            _toolTipTimer.Stop();
        }

        void _dtGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Repeated move events at the same point are ignored, so they do not restart the rest
            // timer.
            if (e.Location == this._ttMouseLoc)
                return;

            HideTooltip();

            _toolTipTimer.Stop();
            _toolTipTimer.Start();

            _ttMouseLoc = e.Location;
        }

        void _toolTipTimer_Tick(object sender, EventArgs e)
        {
            ShowTooltip();
        }

        void ShowTooltip()
        {
            // The cursor is converted to this control's client coordinates for the hit test. No
            // row under it means no tip.
            var sdtw = _currentView.GetWrapperForRow(PointToClient(Cursor.Position));

            if (sdtw == null)
                return;

            var text = sdtw.GetTooltipText(_isRelativeTime);

            var st = ControlExtensions.CreateSuperTip();
            st.Items.AddIncuCyteTitle(text, ToolTipIconType.WindLogo);

            // Selection hints are only added for the list view. The Shift and 'A' key text appears
            // only while multi-select is on.
            if (_currentView == _gridView)
            {
                st.Items.AddSeparator();

                if (IsMultiSelect)
                {
                    st.Items.AddIncuCyteItem("Select using keyboard and mouse together:", 0, null);
                    st.Items.AddIncuCyteItem("•\tGroup:  Click first item, then hold the 'Shift' key" + Environment.NewLine +
                                                "                   and click last item.", 10, null);
                    st.Items.AddIncuCyteItem("•\tAll:  Click an item, then press the 'A' key.", 10, null);
                }
                else
                {
                    st.Items.AddIncuCyteItem("Select using keyboard or mouse.", 0, null);
                }
            }


            // The tip is attached to this control and then shown right away at the cursor's screen
            // position.
            _toolTip.SetSuperTip(this, st);
            _toolTip.ShowHint(new ToolTipControllerShowEventArgs { SuperTip = st }, Cursor.Position);
        }

        public void SelectAll()
        {
            _currentView.SelectAll();
        }

        public void DeSelectAll()
        {
            _currentView.DeSelectAll();
        }

        void HideTooltip()
        {
            _toolTip.HideHint();
        }

        void InitContextMenu()
        {
            _exportScanDiagnostic = new MenuItem("Export diagnostic information about the current scan time", ContextMenuItemClicked);
            _grpAbsolute = new MenuItem("Group by absolute time", ContextMenuItemClicked);
            _grpIndexRelative = new MenuItem("Group by relative index", ContextMenuItemClicked);
            _grpHourRelative = new MenuItem("Group by relative time", ContextMenuItemClicked);
            _flatAbsolute = new MenuItem("Flatten absolute time", ContextMenuItemClicked);
            _flatIndexRelative = new MenuItem("Flatten Relative index", ContextMenuItemClicked);
            _flatHourRelative = new MenuItem("Flatten Relative time", ContextMenuItemClicked);
            _useVer1RelativeFormatting = new MenuItem("Format relative times using version 1", ContextMenuItemClicked);
            _useVer1RelativeFormatting.Checked = true;

            var cm = new ContextMenu();


            // The grouping and flattening items are only offered to power users or on developer
            // machines. The export item is always added.
            if (MainForm.IsPowerUser || SnDev.IsDeveloperMachine(null))
            {
                cm.MenuItems.Add(_grpAbsolute);
                cm.MenuItems.Add(_grpIndexRelative);
                cm.MenuItems.Add(_grpHourRelative);
                cm.MenuItems.Add(_flatAbsolute);
                cm.MenuItems.Add(_flatIndexRelative);
                cm.MenuItems.Add(_flatHourRelative);
            }

            cm.MenuItems.Add(_exportScanDiagnostic);

            _dtGrid.ContextMenu = cm;
        }

        void ContextMenuItemClicked(object sender, EventArgs e)
        {
            // The selected wrappers are collected before regrouping, because regrouping can change
            // which row handle holds which time. The loop below reselects rows by wrapper.
            var selected = _currentView.GetSelectedRowHandles();
            var wrappers = new List<IScanDateTimeTreeWrapper>();
            foreach (var rh in selected)
            {
                var sdt = _currentView.GetWrapperForRow(rh);
                if (sdt != null)
                {
                    wrappers.Add(sdt);
                }
            }
            var clicked = sender as MenuItem;

            if (clicked.Equals(_grpAbsolute))
            {
                GroupByAbsolute();
            }
            else if (clicked.Equals(_grpIndexRelative))
            {
                GroupByIndexRelative();
            }
            else if (clicked.Equals(_flatAbsolute))
            {
                FlatAbsolute();
            }
            else if (clicked.Equals(_flatIndexRelative))
            {
                FlatIndexRelative();
            }
            else if (clicked.Equals(_flatHourRelative))
            {
                FlatHoursRelative();
            }
            else if (clicked.Equals(_grpHourRelative))
            {
                GroupByHoursRelative();
            }
            else if (clicked.Equals(_useVer1RelativeFormatting))
            {
                // This assignment flips Checked and tests the new value: checked applies V1
                // formatting and unchecked applies V2. The view is then refreshed so the new texts
                // show.
                if (_useVer1RelativeFormatting.Checked = !_useVer1RelativeFormatting.Checked)
                {
                    ApplyDaysAfter96HoursV1();
                }
                else
                {
                    ApplyDaysAfter96HoursV2();
                }

                _currentView.GetBaseView().RefreshData();
            }
            else if (clicked.Equals(_exportScanDiagnostic))
            {
                ExportScanDiagnosticRequested();
            }
            else
            {
                throw new UnexpectedCaseException("Unknown context menu item");
            }

            // The code walks data row handles 0 to DataRowCount-1 and reselects each row whose
            // wrapper was selected before. Contains compares through Equals.
            for (int i = 0; i < _currentView.GetBaseView().DataRowCount; i++)
            {
                var sdt = _currentView.GetWrapperForRow(i);
                if (wrappers.Contains(sdt))
                {
                    _currentView.SelectRow(i, true, true);
                }
            }

            GroupingChanged();
        }

        void GroupByAbsolute()
        {
            _currentView.GroupByAbsolute();
            _isRelativeTime = false;
        }

        void GroupByIndexRelative()
        {
            _currentView.GroupByIndexRelative();
            _isRelativeTime = true;
        }

        void GroupByHoursRelative()
        {
            _currentView.GroupByHoursRelative();
            _isRelativeTime = true;
        }

        void FlatHoursRelative()
        {
            _currentView.FlatHoursRelative();
            _isRelativeTime = true;
        }

        void FlatIndexRelative()
        {
            _currentView.FlatIndexRelative();
            _isRelativeTime = true;
        }

        void FlatAbsolute()
        {
            _currentView.FlatAbsolute();
            _isRelativeTime = false;
        }

        /// <summary>
        /// The span from the first to the last entry decides isPeak for every wrapper. For example,
        /// first at 0h and last at 100h gives 100 &gt; 96, which is true. First and Last throw when
        /// DateTimes is empty. V1 passes true as the first argument, and V2 passes false.
        /// </summary>
        void ApplyDaysAfter96HoursV1()
        {
            // This is true of all the peaks
            var peakTime = DateTimes.Last().ScanDateTime.ToDateTime() - DateTimes.First().ScanDateTime.ToDateTime();
            bool isPeak = peakTime.TotalHours > 96;

            foreach (var sdtw in DateTimes)
            {
                sdtw.ApplyHoursGreaterThan96(true, isPeak);
            }
        }

        void ApplyDaysAfter96HoursV2()
        {
            // This is true of all the peaks
            var peakTime = DateTimes.Last().ScanDateTime.ToDateTime() - DateTimes.First().ScanDateTime.ToDateTime();
            bool isPeak = peakTime.TotalHours > 96;

            foreach (var sdtw in DateTimes)
            {
                sdtw.ApplyHoursGreaterThan96(false, isPeak);
            }
        }

        // IScanDateTimesTreeWrapper and RelativeDateTimeWrapper contain a mixture of variables which are independent of refTime and
        // those which depend on refTime. The constructor for the two classes currently sets both refTime independent
        // and refTime dependent values, which is confusing. There is no way to load scan times without changing the refTime dependent
        // values.
        public void LoadContext(IEnumerable<ScanDateTime> vesselDateTimes, ScanDateTime firstRefTime, ScanDateTime selected = null)
        {
            // Scan times are sorted by their own ordering. Each wrapper gets a new ScanDateTime
            // built from the source, a 1-based index and an offset from firstRefTime. With a
            // reference of 08:00, a 14:00 scan gets 6h. A null reference gives a zero offset for
            // every entry. The object cast forces a reference null check, whatever the == operator
            // does.
            var newDateTimes = new List<IScanDateTimeTreeWrapper>();

            var ordered = vesselDateTimes.OrderBy(x => x);
            for (var index = 0; index < ordered.Count(); index++)
            {
                var sdt = ordered.ElementAt(index);

                var timeSpan = (object)firstRefTime == null ? sdt.ToDateTime() - sdt.ToDateTime() : sdt.ToDateTime() - firstRefTime.ToDateTime();
                newDateTimes.Add(new RelativeDateTimeWrapper(
                    new ScanDateTime(sdt),
                    index + 1,
                    timeSpan));
            }

            // The whole list is replaced, so earlier wrappers, with their indices and formatting,
            // are dropped before rebinding.
            DateTimes = newDateTimes;

            BindGrid(selected);
        }

        public void ScrollToTop()
        {
            _gridView.ScrollToTop();
        }

        /// <summary>
        /// The focus goes to the row whose scan time equals sdt. When sdt is null or not found, the
        /// last row is used. An empty list gives index -1.
        /// </summary>
        void BindGrid(ScanDateTime sdt = null)
        {
            _dtGrid.DataSource = DateTimes;
            _gridView.GridView.OptionsView.ShowColumnHeaders = false;
            _gridView.GridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

            var idx = 0;
            if ((object)sdt == null)
            {
                idx = DateTimes.Count - 1;
            }
            else
            {
                idx = DateTimes.FindIndex(dt => dt.ScanDateTime.Equals(sdt));

                if (idx < 0)
                {
                    idx = DateTimes.Count - 1;
                }
            }

            _currentView.SelectRow(idx, true, true);

            // Every bind ends in the flattened relative-hours layout, with relative tooltips,
            // whatever grouping was active before.
            FlatHoursRelative();
        }

        public int GetBestHeight()
        {
            // A fixed height in pixels for callers that size a host around this control. It does
            // not depend on the data.
            return 175;
        }

        // List of IScanDateTimesTreeWrapper so we can edit their scanEventNumber.
        List<IScanDateTimeTreeWrapper> DateTimes { get; set; }

        /// <summary>
        /// The projection is lazy, so enumerating it later reads whatever list DateTimes holds at
        /// that time.
        /// </summary>
        public IEnumerable<ScanDateTime> ScanDateTimes
        {
            get
            {
                return DateTimes.Select(d => d.ScanDateTime);
            }
        }

        public int SelectionCount
        {
            get
            {
                return _currentView.SelectionsCount;
            }
        }

        public IEnumerable<DateTime> SelectedDateTimes
        {
            get
            {
                // These selection and navigation members below all ask the current view, so their
                // answers change with PickerMode.
                return GetSelectedDateTimes();
            }
        }

        IEnumerable<DateTime> GetSelectedDateTimes()
        {
            return _currentView.GetSelectedDateTimes();
        }

        public IEnumerable<ScanDateTime> SelectedScanDateTimes
        {
            get
            {
                return _currentView.GetSelectedScanDateTimes();
            }
            set
            {
                _currentView.SetSelectedScanDateTimes(value);
            }
        }

        public ScanDateTime PreviousDateTime
        {
            get
            {
                return _currentView.GetPreviousDateTime();
            }
        }

        public ScanDateTime NextDateTime
        {
            get
            {
                return _currentView.GetNextDateTime();
            }
        }

        public bool AtLastTime
        {
            get
            {
                return _currentView.GetIsAtLastTime();
            }
        }

        public bool AtFirstTime
        {
            get
            {
                return _currentView.GetIsAtFirstTime();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The tip's timer is no component: left running it shows a tip over the disposed grid, and that error ends the program.
            if (disposing && _toolTipTimer != null)
            {
                _toolTipTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fixed 14 pt Arial and AutoScaleMode.None keep the grid from scaling with the system
        /// font. BeginInit/EndInit and Suspend/ResumeLayout wrap the setup so the grid applies it
        /// in one step.
        /// </summary>
        void InitializeComponent()
        {
            _dtGrid = new SnDateTimePickerCustomGridControl();
            ((System.ComponentModel.ISupportInitialize)_dtGrid).BeginInit();
            SuspendLayout();

            _dtGrid.Dock = DockStyle.Fill;
            _dtGrid.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _dtGrid.Location = new Point(0, 0);
            _dtGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            _dtGrid.Name = "_dtGrid";
            _dtGrid.Size = new Size(313, 462);
            _dtGrid.TabIndex = 0;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_dtGrid);
            Name = "DvDateTimePicker";
            Size = new Size(313, 462);

            ((System.ComponentModel.ISupportInitialize)_dtGrid).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Shared base for the list and layout views. It adds a debounced selected-time event and
    /// navigation built on the focused row handle, and leaves grouping, selection and hit testing
    /// to subclasses.
    /// </summary>
    public abstract class SnDateTimePickerView : ISnDateTimePickerView
    {

        public event Action<IScanDateTimeTreeWrapper> SelectedTimeChanged = a => { };
        public event Action SelectionChanged = () => { };

        /// <summary>
        /// Debounce timer: every focus change restarts it, so rapid moves such as a held arrow key
        /// raise one event, 500 ms after the last move.
        /// </summary>
        Timer _pickerSelectionTimer;

        protected SnDateTimePickerView()
        {
            _pickerSelectionTimer = new System.Windows.Forms.Timer();
            _pickerSelectionTimer.Interval = 500;
            _pickerSelectionTimer.Tick += _pickerSelectionTimer_Tick;
        }

        void _pickerSelectionTimer_Tick(object sender, EventArgs e)
        {
            FireSelectedTimeChanged();
        }

        protected void FireSelectedTimeChanged()
        {
            // Stopping here also cancels a pending tick when a subclass calls this method
            // directly, so the event is not raised twice.
            _pickerSelectionTimer.Stop();

            // The focused row may have no wrapper. Then neither event is raised.
            var sdt = GetWrapperForRow(GetFocusedRowHandle());

            if (sdt == null)
            {
                return;
            }

            SelectedTimeChanged(sdt);
            SelectionChanged();
        }

        protected void View_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _pickerSelectionTimer.Stop();
            _pickerSelectionTimer.Start();
        }

        protected void FireSelectionChanged()
        {
            SelectionChanged();
        }

        public abstract BaseView GetBaseView();

        public abstract int SelectionsCount { get; }

        public abstract IEnumerable<ScanDateTime> GetSelectedScanDateTimes();

        public abstract IEnumerable<DateTime> GetSelectedDateTimes();

        public abstract int GetFocusedRowHandle();

        public bool GetIsAtFirstTime()
        {
            // Row handle 0 is the first time. A negative handle gives false.
            return GetFocusedRowHandle() == 0;
        }

        public bool GetIsAtLastTime()
        {
            // With a RowCount of 5, handle 4 is the last row. An empty view compares against -1.
            return GetFocusedRowHandle() == GetBaseView().RowCount - 1;
        }

        public ScanDateTime GetNextDateTime()
        {
            // With a RowCount of 5 and handle 4 focused, 5 >= 5 returns null, so the caller sees
            // null at the end.
            var nrh = GetFocusedRowHandle() + 1;
            if (nrh >= GetBaseView().RowCount)
                return null;

            return GetWrapperForRow(nrh).ScanDateTime;
        }

        public ScanDateTime GetPreviousDateTime()
        {
            // With handle 0 focused, -1 < 0 returns null, so there is no time before the first.
            var nrh = GetFocusedRowHandle() - 1;
            if (nrh < 0)
                return null;

            return GetWrapperForRow(nrh).ScanDateTime;
        }

        public abstract void PrevTime();

        public abstract void NextTime();

        public abstract IScanDateTimeTreeWrapper GetWrapperForRow(int rowHandle);

        public abstract IScanDateTimeTreeWrapper GetWrapperForRow(Point position);

        public abstract void GroupByAbsolute();

        public abstract void GroupByIndexRelative();
        public abstract void GroupByHoursRelative();

        public abstract void FlatHoursRelative();

        public abstract void FlatIndexRelative();

        public abstract void FlatAbsolute();

        public abstract void SelectRow(int rowHandle, bool expand, bool immediate);

        public abstract IEnumerable<int> GetSelectedRowHandles();

        public abstract void SetSelectedScanDateTimes(IEnumerable<ScanDateTime> times);

        /// <summary>
        /// Clearing works by passing null to SetSelectedScanDateTimes, so each subclass's handling
        /// of null decides what this does.
        /// </summary>
        public void DeSelectAll()
        {
            SetSelectedScanDateTimes(null);
        }

        public abstract void SelectAll();

        /// <summary>
        /// The picker reads this whenever the mode changes and copies it to the grid's
        /// ReverseScrollWheel.
        /// </summary>
        public abstract bool ReverseScroll { get; }
    }
}
