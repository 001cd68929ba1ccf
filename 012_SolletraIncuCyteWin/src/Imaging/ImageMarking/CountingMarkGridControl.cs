/*
 * Displays a set of counting image marks in a DevExpress grid with an auto-filter row, lets the
 * user tick marks for deletion, edit labels and jump to a mark, and reports each action to the
 * host through events. LoadContext must run first: it stores the marks, user and archive state,
 * binds an interface-typed copy of the list to the grid, then works out which marks pass the grid
 * filter. ApplyFilterToMarks flags every mark Filtered and clears the flag for each row the grid
 * still shows, keeping those rows in _filteredRows, which Select All and Unselect All work on. The
 * ValueChanged mute flag is held during bulk changes so the grid's focus and filter events do not
 * fire selection notifications midway.
 */
namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Text;
	using System.Windows.Forms;

	using FlowControl;

	using DevExpress.Mvvm;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;

	using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
	using Solletra.IncuCyte.Models.Domain.Users;
	using Solletra.IncuCyte.Win.Controls;
    using Solletra.IncuCyte.Win.Properties;

	using Client.Mvvm.Services.Messaging;

	using Messaging;
    using Solletra.Win.Controls;

    public class CountingMarkGridControl : IcControlBase
	{
		/// <summary>
		/// While muted, SelectionChanged and the column-filter handler do nothing; it is only ever
		/// muted through using blocks, so it is restored even when the block throws.
		/// </summary>
		private Muteable ValueChanged;

		/// <summary>
		/// Raised with null when the control is loaded or synced with no marks, so listeners must
		/// accept null.
		/// </summary>
		public event Action<VesselImageMark> SelectedMarkChanged = delegate { };
		/// <summary>
		/// Receives a snapshot of every checked mark; the control does not remove them itself and
		/// only refreshes the grid after the handlers return.
		/// </summary>
		public event Action<List<VesselImageMark>> CountingMarksDeleted = delegate { };
		public event Action<BaseImageMark> GotoCountingMarkRequested = delegate { };
		public event Action<VesselImageMark> CountingMarkGridDetailsChanged = delegate { };
        /// <summary>
        /// Raised at the end of every filter pass, including the temporary pass inside
        /// IsMarkFiltered.
        /// </summary>
        public event Action MarksFiltered = delegate { };

        /// <summary>
        /// Holds the caller's list by reference after LoadContext, so AddMark and IsMarkFiltered
        /// add to and remove from that same list.
        /// </summary>
        public List<VesselImageMark> _marks = new List<VesselImageMark>();
		/// <summary>
		/// Marks the grid currently shows under its filter, rebuilt by each ApplyFilterToMarks
		/// call.
		/// </summary>
		private List<VesselImageMark> _filteredRows = new List<VesselImageMark>();
        private List<VesselImageMark> CheckedRows = new List<VesselImageMark>();
        private IncuCyteUserPreferences _userPrefs;
        private User _currUser;
        private bool _isWellVessel;
        private bool _isArchive;

        private IContainer components;
        private CustomGridControl _marksGrid;
        private CustomGridView _gv;
        private SimpleButton _selectAll;
        private SimpleButton _unSelectAll;
        private SimpleButton _delBtn;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private SimpleButton _gotoBtn;
        private SimpleButton _copyBtn;
        private InformationBalloon informationBalloon1;

        public CountingMarkGridControl() : base() {
			ValueChanged = new Muteable();

			// Use an event handler for FocusedRowChanged instead of the 'SelectionChanged' event, because
			// the SelectionChanged event doesn't seem to fire (at least the first time) if the user
			// clicks on a field in the grid which is the single row that is already 
			// selected when the app starts.
			_gv.FocusedRowChanged += _gv_FocusedRowChanged;
			_gv.ShownEditor += new EventHandler(_gv_ShownEditor);

            informationBalloon1.BalloonTitle = PoiSelectionExplanation.Title;
            informationBalloon1.BalloonText = PoiSelectionExplanation.Text;

            _gv.RowClick += new RowClickEventHandler(_gv_RowClick);
        }


        /// <summary>
        /// Reads the member name from the lambda body without evaluating it, so () =&gt;
        /// x.MarkedForDeleteInGrid yields "MarkedForDeleteInGrid" even when x is null.
        /// </summary>
        string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            var memberExpression = propertyExpression.Body as MemberExpression;

            return memberExpression.Member.Name;
        }

        /// <summary>
        /// Both branches name a member called MarkedForDeleteInGrid, so the result is that name
        /// whichever vessel type was loaded.
        /// </summary>
        string GetMarkedForDeleteInGridPropertyName(int rowHandle) 
        {
            if (_isWellVessel)
            {
                ICountingMarkWellVesselImageMark wellVesselImageCountingMark = _gv.GetRow(rowHandle) as ICountingMarkWellVesselImageMark;
                return GetPropertyName(() => wellVesselImageCountingMark.MarkedForDeleteInGrid);
            }
            else
            {
                ICountingMarkSectorVesselImageMark sectorVesselImageCountingMark = _gv.GetRow(rowHandle) as ICountingMarkSectorVesselImageMark;
                return GetPropertyName(() => sectorVesselImageCountingMark.MarkedForDeleteInGrid);
            }
        }

        /// <summary>
        /// Blocks a click on the delete checkbox column when the current user may not edit the
        /// selected item, and shows a message instead.
        /// </summary>
        private void _gv_RowClick(object sender, RowClickEventArgs e)
        {
            GridView gv = sender as GridView;
            if (gv == null)
            {
                return;
            }

            GridHitInfo hitInfo = gv.CalcHitInfo(e.Location);
            if (hitInfo != null && hitInfo.Column != null)
            {
                // The permission test uses SelectedGridItem, not the row at the hit point.
                if (hitInfo.Column.FieldName == GetMarkedForDeleteInGridPropertyName(hitInfo.RowHandle) && !SelectedGridItem.CanEditMarks(_currUser))
                {
                    ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
                        .CannotSelectImageMark(this, SelectedGridItem);
                    return;
                }
            }
        }


        void _gv_ShownEditor(object sender, System.EventArgs e)
		{
			GridView gv = sender as GridView;
			// For rows with this one handle only, the active editor's value changes are switched
			// to Buffered firing.
			if (gv.FocusedRowHandle == -2147483646)
				gv.ActiveEditor.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Buffered;
		}
        

        private void _gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			SelectionChanged();
		}

		/// <summary>
		/// Also turns grid editing on or off for each newly selected row, so rows the user cannot
		/// edit become read-only; archives stay read-only throughout.
		/// </summary>
		private void SelectionChanged()
		{
			// User clicking Select All or Unselect All debounce 'ValueChanged' flag
			// is not sufficient to prevent multiple calls to state machine.
			// Must debounce at the client via 'SelectedMarkChanged' invoke.
			if (!ValueChanged.IsMuted && SelectedGridItem != null)  
			{
				MarksGridView.OptionsBehavior.Editable = !_isArchive && SelectedGridItem.CanEditMarks(_currUser);
				SelectedMarkChanged.Invoke(SelectedGridItem);
			}		
		}

		public CustomGridView MarksGridView
		{
			get 
			{ 
				// Returns null when the main view is some other view type, so callers that
				// dereference MarksGridView assume the designer setup.
				CustomGridView xtraGridView = _marksGrid.MainView as CustomGridView;
                if (xtraGridView == null)
                {
                    return null;
                }
				return xtraGridView; 
			}
		}

        /// <summary>
        /// Everything runs muted so binding and filtering raise no selection notifications; the
        /// single SelectionChanged call after the block then reports the row that ended up focused.
        /// </summary>
        public void LoadContext(List<VesselImageMark> marks, bool isWellVessel, bool isArchive, IncuCyteUserPreferences prefs, User currUser)
		{
			using (new Mute(ValueChanged))
			{
                MarksGridView.OptionsBehavior.Editable = !isArchive;

				this._marks = marks;
                this._isArchive = isArchive;
                this._filteredRows = new List<VesselImageMark>(_marks);
                this._userPrefs = prefs;
                this._currUser = currUser;

                if (isWellVessel)
                {
                    // The grid is bound to a new list of interface references, so the data source
                    // and _marks are separate lists that AddMark must update separately; marks
                    // that do not implement the interface become null entries.
                    IEnumerable<ICountingMarkWellVesselImageMark> wellVesselMarks = marks.Select(m => m as ICountingMarkWellVesselImageMark);
                    _marksGrid.DataSource = wellVesselMarks.ToList();
                }
                else // is sector vessel
                {
                    IEnumerable<ICountingMarkSectorVesselImageMark> sectorVesselImageCountingMarks = marks.Select(m => m as ICountingMarkSectorVesselImageMark);
                    _marksGrid.DataSource = sectorVesselImageCountingMarks.ToList();
                }

                // Set only after binding, so GetMarkedForDeleteInGridPropertyName sees the vessel
                // type that matches the current data source.
                this._isWellVessel = isWellVessel;

                MarksGridView.ManageGridEditableColumns();

				MarksGridView.BestFitColumns();
				if (!_marks.Any())
				{
					SelectedMarkChanged.Invoke(null);
				}

                _delBtn.Enabled = !isArchive;
                _selectAll.Enabled = !isArchive;
                _unSelectAll.Enabled = !isArchive;

                // Runs inside the mute, so its own SelectionChanged call does nothing; the call
                // after the block sends the notification.
                ApplyFilterToMarks();
            }
            SelectionChanged();
		}

		public void AddMark(VesselImageMark mark)
		{
			using (new Mute(ValueChanged))
			{
				_marks.Add(mark);
                // Adds to the bound list too, since it is a copy of _marks; a data source that is
                // not an IList is left unchanged.
                System.Collections.IList rows = _marksGrid.DataSource as System.Collections.IList;
                if (rows != null)
                    rows.Add(mark);
                _marksGrid.RefreshDataSource();
                SelectMarkInGrid(mark);
            }
		}

		/// <summary>
		/// Null arrives when the image viewer holds a mark that has no vessel overlay reference, so
		/// it is ignored here.
		/// </summary>
		public void SelectMarkInGrid(BaseImageMark mark)
		{
			// Now that the selected POI can be toggled, sometimes a POI will be selected in
			// the ImageViewerControl but it won't get a reference to the vessel overlay.  
            // BUT - this should only happen if the POI is filtered out, it should never 
            // happen for anything in our grid.  Just put in a check here to make sure..
            if (mark == null)
            {
                return;
            }

            SetSelectedRowInGrid(mark);
		}

		/// <summary>
		/// Scans only rows passing the current filter; a filtered-out mark is never found and the
		/// focus stays put, and with duplicate IDs the last match keeps focus.
		/// </summary>
		private void SetSelectedRowInGrid(BaseImageMark mark)
		{
			for (int i = 0; i < MarksGridView.DataRowCount; i++)
			{
				VesselImageMark m = MarksGridView.GetRow(i) as VesselImageMark;
				if (m != null && m.ID == mark.ID)
				{
					MarksGridView.FocusedRowHandle = i;
					MarksGridView.SelectRow(i);
				}
			}
		}

		public void RefreshGrid()
		{
            this._marksGrid.RefreshDataSource();
		}

		/// <summary>
		/// True at once when no column filter is set; otherwise the message service's
		/// POIFiltersRemoved call decides.
		/// </summary>
		public bool OkToClearFilters()
		{
			 return MarksGridView.ActiveFilter.IsEmpty || ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
				    .POIFiltersRemoved(this, _userPrefs);
		}

		public void ClearColumnFilters()
		{
			MarksGridView.ClearColumnsFilter();
		}

		/// <summary>
		/// With no marks, listeners get null; otherwise the current selection is re-sent, and
		/// nothing is sent when no row is selected.
		/// </summary>
		public void SyncMarksWithOverlay()
		{
            this._marksGrid.RefreshDataSource();
			if (!_marks.Any())
			{
				SelectedMarkChanged.Invoke(null);
				return;
			}

			if (SelectedGridItem != null)
			{
				SelectedMarkChanged.Invoke(SelectedGridItem);
			}
		}

		public bool AllowScrollTo
		{
			set { _gotoBtn.Enabled = value; }
		}

		private void _unSelectAll_Click(object sender, EventArgs e)
		{
			UnCheckAll();
		}

		private void UnCheckAll()
		{
			// Clears only rows that pass the filter, so ticked marks the filter hides stay ticked.
			_filteredRows.ForEach(m => m.MarkedForDeleteInGrid = false);
			InvalidateGrid();
		}

		/// <summary>
		/// Closes any open cell editor first so it does not keep a stale check value, and the empty
		/// BeginUpdate and EndUpdate pair makes the view redraw the changed values.
		/// </summary>
		private void InvalidateGrid()
		{
            MarksGridView.CloseEditor();
            MarksGridView.BeginUpdate();
            MarksGridView.EndUpdate();
		}

		private void _selectAll_Click(object sender, EventArgs e)
		{
			SelectAll();
		}

		/// <summary>
		/// Ticks each visible mark the user may edit and clears the rest, even marks ticked before;
		/// for three visible marks with one restricted, two end up ticked and one message is shown.
		/// </summary>
		private void SelectAll()
		{
			bool hadRestrictedItems = false;
			foreach (var mark in _filteredRows)
			{
				bool canBeSelected = mark.CanEditMarks(_currUser);
				mark.MarkedForDeleteInGrid = canBeSelected;
				if (!canBeSelected)
				{
					hadRestrictedItems = true;
				}
			}

			if (hadRestrictedItems)
			{
				ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
					.CannotSelectAllPOIs(this);
			}
            InvalidateGrid();
        }

        private void _delBtn_Click(object sender, EventArgs e)
		{
			// Reads from _marks, not _filteredRows, so checked marks hidden by the filter are
			// deleted too; the query is lazy and is evaluated again by Any, Count and ToList.
			var marks = _marks.Where(m => m.MarkedForDeleteInGrid);
			if (!marks.Any())
			{
				ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
					.DeleteCountingMarksRequiresSelections(this);
				return;
			}
			
			if (!ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
				.ConfirmDeleteCountingMarks(this, marks.Count() > 1))
			{
				return;
			}

            try
            {
                CountingMarksDeleted(marks.ToList());
                _marksGrid.RefreshDataSource();
            }
            catch (Exception)
            {
            }
		}

		private void _gotoBtn_Click(object sender, EventArgs e)
		{
			// Re-selecting after the request puts the grid focus back on the mark the host
			// navigated to.
			BaseImageMark mark = MarksGridView.SelectedItem as BaseImageMark;
			if (mark != null)
			{
				this.GotoCountingMarkRequested(mark);
				SelectMarkInGrid(mark); 
			}
        }

        public VesselImageMark SelectedGridItem
        {
            get
            {
                return MarksGridView.SelectedItem as VesselImageMark;
            }
        }

        /// <summary>
        /// Runs on every edit inside a cell, before the value is committed, so the selected mark's
        /// label and the details event follow each change as it is typed; other columns are
        /// ignored.
        /// </summary>
        private void _gv_CellValueChanging(object sender, CellValueChangedEventArgs e)
		{
			GridColumn col = MarksGridView.Columns["Label"];
			if (e.Column != col)
			{
				return;
			}

			if (col != null && SelectedGridItem != null)  
			{
				SelectedGridItem.Label = e.Value.ToString();
				this.CountingMarkGridDetailsChanged(SelectedGridItem);
			}
        }

        /// <summary>
        /// Ignored while muted, which covers the binding in LoadContext and the temporary row in
        /// IsMarkFiltered.
        /// </summary>
        private void _gv_ColumnFilterChanged(object sender, EventArgs e)
        {
            if (ValueChanged.IsMuted)
                return;

            // The POIFiltering message is shown only while some filter is active; removing all
            // filters just recomputes the filter state.
            if (!MarksGridView.ActiveFilter.IsEmpty)
            {
                ServiceContainerExtensions.GetRequiredService<IVesselViewMessageService>(ServiceContainer.Default, ServiceSearchMode.PreferLocal)
                    .POIFiltering(this, _userPrefs);
            }
            ApplyFilterToMarks();
        }

        /// <summary>
        /// Common function used to gather all rows that passed / failed the current filter.  
        /// 
        /// The grid is the primary component which does all filtering, but we still need to know where a POI
        ///   currently lies in terms of its filter state.
        ///   
        /// All the vessel overlay marks are prehidden first - and then those that follow 
        ///   the filter are seen in the grid.  Any POIs in the grid are shown in vessel, those which were filtered
        ///   out of the grid are hidden in vessel.  POIs MarkedForDeleteInGrid follow the filter rules as well.
        /// </summary>
        private void ApplyFilterToMarks()
        {
            PreHideAllMarks();

            _filteredRows.Clear();
            // DataRowCount counts only rows that pass the filter, so handles 0 to DataRowCount - 1
            // are exactly the visible marks.
            for (int i = 0; i < MarksGridView.DataRowCount; i++)
            {
                VesselImageMark m = MarksGridView.GetRow(i) as VesselImageMark;
                
                m.Filtered = false;
                _filteredRows.Add(m);
            }

            SelectionChanged();
            MarksFiltered.Invoke();
        }

        /// <summary>
        /// Tests a mark the grid does not hold by adding it to _marks and the data source for one
        /// filter pass, reading its Filtered flag, then removing it from all three lists; with no
        /// active filter it returns false without touching the lists.
        /// </summary>
        public bool IsMarkFiltered(VesselImageMark mark)
        {
            if (MarksGridView.ActiveFilter.IsEmpty)
                return false;

            using (new Mute(ValueChanged))
            {
                _marks.Add(mark);
                System.Collections.IList rows = (System.Collections.IList)_marksGrid.DataSource;
                rows.Add(mark);
                _marksGrid.RefreshDataSource();

                // This pass also refreshes Filtered on every other mark and raises MarksFiltered,
                // but its SelectionChanged call is muted.
                this.ApplyFilterToMarks();

                bool isFiltered = mark.Filtered;

                _marks.Remove(mark);
                rows.Remove(mark);
                _filteredRows.Remove(mark);
                _marksGrid.RefreshDataSource();

                return isFiltered;
            }
        }

        /// <summary>
        /// Primarily used in the grid, we need to prehide all the POIs for the self selection rule...
        /// </summary>
        private void PreHideAllMarks()
        {
            // Every mark starts hidden, so any mark the grid does not show, including null rows
            // from a failed interface cast, stays Filtered after the pass.
            _marks.ForEach(m => m.Filtered = true);
        }

        private void _copyBtn_Click(object sender, EventArgs e)
        {
            _gv.CopyGridToClipboard();
        }

        /// <summary>
        /// Builds a new explanation on each read; the constructor copies its title and text into
        /// the information balloon.
        /// </summary>
        public InfoBubbleExplanation PoiSelectionExplanation
        {
            get
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("The Select All and Unselect All buttons work with those Points of Interest (POIs) that you have permission to delete.");
                text.AppendLine("POI deletion permissions depend on User Account permission level, so please consult the User Manual for POI deletion rules.");
                text.AppendLine();

                var msg = new InfoBubbleExplanation("Select Points of Interest to Delete", text.ToString());

                return msg;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its repository editors, the five buttons and the balloon, and wires the
        /// grid's CellValueChanging and ColumnFilterChanged events and the button clicks; the
        /// auto-filter row set here is what raises ColumnFilterChanged.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._marksGrid = new CustomGridControl();
            this._gv = new CustomGridView();
            this.repositoryItemCheckedComboBoxEdit1 = new RepositoryItemCheckedComboBoxEdit();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this._selectAll = new SimpleButton();
            this._unSelectAll = new SimpleButton();
            this._delBtn = new SimpleButton();
            this._gotoBtn = new SimpleButton();
            this._copyBtn = new SimpleButton();
            this.informationBalloon1 = new InformationBalloon();
            ((ISupportInitialize)(this._marksGrid)).BeginInit();
            ((ISupportInitialize)(this._gv)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // _marksGrid
            // 
            this._marksGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._marksGrid.Location = new System.Drawing.Point(0, 0);
            this._marksGrid.MainView = this._gv;
            this._marksGrid.Name = "_marksGrid";
            this._marksGrid.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemCheckedComboBoxEdit1,
                this.repositoryItemCheckEdit1});
            this._marksGrid.Size = new System.Drawing.Size(599, 357);
            this._marksGrid.TabIndex = 0;
            this._marksGrid.ViewCollection.AddRange(new BaseView[] {
                this._gv});
            // 
            // _gv
            // 
            this._gv.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this._gv.Appearance.HeaderPanel.Options.UseFont = true;
            this._gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this._gv.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this._gv.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
            this._gv.EmptyTextString = "No items exist in this view";
            this._gv.GridControl = this._marksGrid;
            this._gv.GrouperSorter = null;
            this._gv.Name = "_gv";
            this._gv.OptionsView.ShowAutoFilterRow = true;
            this._gv.SelectedItem = null;
            this._gv.ShowEmptyText = false;
            this._gv.CellValueChanging += new CellValueChangedEventHandler(this._gv_CellValueChanging);
            this._gv.ColumnFilterChanged += new EventHandler(this._gv_ColumnFilterChanged);
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // _selectAll
            // 
            this._selectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._selectAll.Location = new System.Drawing.Point(21, 363);
            this._selectAll.Name = "_selectAll";
            this._selectAll.Size = new System.Drawing.Size(81, 23);
            this._selectAll.TabIndex = 6;
            this._selectAll.Text = "Select All";
            this._selectAll.Click += new EventHandler(this._selectAll_Click);
            // 
            // _unSelectAll
            // 
            this._unSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._unSelectAll.Location = new System.Drawing.Point(108, 363);
            this._unSelectAll.Name = "_unSelectAll";
            this._unSelectAll.Size = new System.Drawing.Size(81, 23);
            this._unSelectAll.TabIndex = 7;
            this._unSelectAll.Text = "Unselect All";
            this._unSelectAll.Click += new EventHandler(this._unSelectAll_Click);
            // 
            // _delBtn
            // 
            this._delBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._delBtn.Image = Resources.Delete_16x16;
            this._delBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._delBtn.Location = new System.Drawing.Point(518, 363);
            this._delBtn.Name = "_delBtn";
            this._delBtn.Size = new System.Drawing.Size(81, 23);
            this._delBtn.TabIndex = 8;
            this._delBtn.Text = "Delete";
            this._delBtn.Click += new EventHandler(this._delBtn_Click);
            // 
            // _gotoBtn
            // 
            this._gotoBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._gotoBtn.Location = new System.Drawing.Point(454, 363);
            this._gotoBtn.Name = "_gotoBtn";
            this._gotoBtn.Size = new System.Drawing.Size(58, 23);
            this._gotoBtn.TabIndex = 9;
            this._gotoBtn.Text = "Go To";
            this._gotoBtn.Click += new EventHandler(this._gotoBtn_Click);
            // 
            // _copyBtn
            // 
            this._copyBtn.Anchor = AnchorStyles.Bottom;
            this._copyBtn.Image = Resources.Copy_Grid_16x16;
            this._copyBtn.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this._copyBtn.Location = new System.Drawing.Point(268, 363);
            this._copyBtn.Name = "_copyBtn";
            this._copyBtn.Size = new System.Drawing.Size(93, 23);
            this._copyBtn.TabIndex = 10;
            this._copyBtn.Text = "Copy Grid";
            this._copyBtn.Click += new EventHandler(this._copyBtn_Click);
            // 
            // informationBalloon1
            // 
            this.informationBalloon1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.informationBalloon1.BalloonText = "";
            this.informationBalloon1.BalloonTitle = "";
            this.informationBalloon1.CustomIcon = null;
            this.informationBalloon1.Icon = ToolTipIconType.Hand;
            this.informationBalloon1.Location = new System.Drawing.Point(2, 366);
            this.informationBalloon1.MaximumSize = new System.Drawing.Size(16, 16);
            this.informationBalloon1.MinimumSize = new System.Drawing.Size(16, 16);
            this.informationBalloon1.Name = "informationBalloon1";
            this.informationBalloon1.Size = new System.Drawing.Size(16, 16);
            this.informationBalloon1.TabIndex = 11;
            // 
            // CountingMarkGridControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.informationBalloon1);
            this.Controls.Add(this._copyBtn);
            this.Controls.Add(this._gotoBtn);
            this.Controls.Add(this._delBtn);
            this.Controls.Add(this._selectAll);
            this.Controls.Add(this._unSelectAll);
            this.Controls.Add(this._marksGrid);
            this.Name = "CountingMarkGridControl";
            this.Size = new System.Drawing.Size(599, 389);
            ((ISupportInitialize)(this._marksGrid)).EndInit();
            ((ISupportInitialize)(this._gv)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
