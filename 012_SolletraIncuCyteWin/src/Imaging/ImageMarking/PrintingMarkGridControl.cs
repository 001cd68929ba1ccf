/*
 * Lists printing marks in a DevExpress grid, lets the user tick them for deletion, and reports
 * delete and go-to requests to the owner through events. LoadContext must run first: it stores the
 * mark list, the current user and the vessel kind, and binds a list typed to the matching
 * interface to the grid. AddMark keeps that bound list and _marks in step. Select All and Unselect
 * All act only on _filteredRows, which tracks the rows left after a column filter. Whether each
 * mark can be edited or ticked is decided by CanEditMarks(_currUser).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.Mvvm;
using Solletra.FlowControl;
using Solletra.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public partial class PrintingMarkGridControl : IcControlBase
    {
        /// <summary>
        /// Both events start with an empty handler, so they can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event Action<List<PrintingMark>> PrintingMarksDeleted = m => { };
        public event Action<BaseImageMark> GoToPrintingMarkRequested = m => { };

        User _currUser;
        /// <summary>
        /// Muted during AddMark, so the focus change caused by selecting the new row does not
        /// recompute the view's Editable flag.
        /// </summary>
        Muteable ValueChanged;
        List<PrintingMark> _marks = new List<PrintingMark>();
        /// <summary>
        /// LoadContext makes this the same list object as _marks, so marks added later appear here
        /// too. After any column filter change it becomes a separate list built from the grid rows.
        /// </summary>
        List<PrintingMark> _filteredRows = new List<PrintingMark>();
        bool _IsWellVessel;

        public PrintingMarkGridControl()
        {
            ValueChanged = new Muteable();
            this.informationBalloon1.BalloonText = PMSelectionExplanation.Text;
            this.informationBalloon1.BalloonTitle = PMSelectionExplanation.Title;
            _gv.FocusedRowChanged += _gv_FocusedRowChanged;
            _gv.RowClick += _gv_RowClick;
        }

        #region Cell Edit stuff...
        /// <summary>
        /// Returns only the member name, e.g. () =&gt; sm.MarkedForDeleteInGrid yields
        /// "MarkedForDeleteInGrid". The lambda is never invoked, so a null sm does no harm.
        /// </summary>
        string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return (propertyExpression.Body as MemberExpression).Member.Name;
        }

        // Depending on whether we have a well vessel PrintingMark, or a sector version, 
        // we have to provide different types of a POCO to the grid control.
        string GetMarkedForDeleteInGridName(int rowHandle)
        {
            // The cast result is used only inside the expression and never read, so a null row
            // still gives the column name.
            if (_IsWellVessel)
            {
                var sm = _gv.GetRow(rowHandle) as IPrintingMarkWellVesselImageMark;
                return GetPropertyName(() => sm.MarkedForDeleteInGrid);
            }
            else
            {
                var sm = _gv.GetRow(rowHandle) as IPrintingMarkSectorVesselImageMark;
                return GetPropertyName(() => sm.MarkedForDeleteInGrid);
            }
        }

        /// <summary>
        /// Reacts only to clicks on the delete-tick column. It shows a message when the focused
        /// mark is not editable by the current user; blocking the edit itself depends on the
        /// Editable flag set in _gv_FocusedRowChanged.
        /// </summary>
        void _gv_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            GridView v = sender as GridView;
            if (v == null) return;

            // look only for clicks on the DELETE field type only...
            GridHitInfo info = v.CalcHitInfo(e.Location);
            if (info != null && info.Column != null && info.Column.FieldName == GetMarkedForDeleteInGridName(info.RowHandle))
            {
                if (!SelectedGridItem.CanEditMarks(_currUser))
                {
                    ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().CannotSelectImageMark(this, SelectedGridItem);
                    return;
                }
            }
        }

        /// <summary>
        /// Editability is set for the whole view from the focused row's permission. It is skipped
        /// while ValueChanged is muted or when nothing is selected.
        /// </summary>
        void _gv_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!ValueChanged.IsMuted && SelectedGridItem != null)
            {
                bool canEdit = SelectedGridItem.CanEditMarks(_currUser);
                PrintingMarksGridView.OptionsBehavior.Editable = canEdit;
            }
        }
        #endregion Cell Edit stuff...

        public CustomGridView PrintingMarksGridView { get { return _pmGridControl.MainView as CustomGridView; } }

        // List<T> is mutable...
        public void LoadContext(List<PrintingMark> marks, bool isWellVessel, User currUser)
        {
            // The caller's list is kept by reference, not copied, so AddMark and Delete read and
            // change the caller's list.
            _marks = marks;
            _filteredRows = _marks;
            _currUser = currUser;
            _IsWellVessel = isWellVessel;

            // The grid gets a new list of interface references. An "as" cast puts null in the list
            // for any mark that does not implement the interface.
            if (isWellVessel)
            {
                IEnumerable<IPrintingMarkWellVesselImageMark> vms = marks.Select(m => m as IPrintingMarkWellVesselImageMark);

                _pmGridControl.DataSource = vms.ToList();
            }
            else
            {
                IEnumerable<IPrintingMarkSectorVesselImageMark> vms = marks.Select(m => m as IPrintingMarkSectorVesselImageMark);

                _pmGridControl.DataSource = vms.ToList();
            }
            PrintingMarksGridView.ManageGridEditableColumns();
        }

        public void AddMark(PrintingMark mark)
        {
            using (new Mute(ValueChanged))
            {
                _marks.Add(mark);
                if (_IsWellVessel)
                {
                    // The data source is null or of the other type if LoadContext has not bound a
                    // matching list; then only _marks gets the new mark.
                    var source = _pmGridControl.DataSource as List<IPrintingMarkWellVesselImageMark>;
                    if (source != null) source.Add(mark as IPrintingMarkWellVesselImageMark);
                }
                else
                {
                    var source = _pmGridControl.DataSource as List<IPrintingMarkSectorVesselImageMark>;
                    if (source != null) source.Add(mark as IPrintingMarkSectorVesselImageMark);
                }
                // The refresh comes before selecting, so the new mark already has a grid row when
                // SetSelectedRowInGrid searches for it.
                _pmGridControl.RefreshDataSource();
                SelectMarkInGrid(mark);
            }
        }

        public void SelectMarkInGrid(BaseImageMark mark)
        {
            if (mark == null) return;
            SetSelectedRowInGrid(mark);
        }


        private void SetSelectedRowInGrid(BaseImageMark mark)
        {
            // Loops over visible data row indices and uses each as a row handle, matching marks by
            // ID. If several rows match, each is selected and focus ends on the last one.
            for(int i = 0; i < PrintingMarksGridView.DataRowCount; i++)
            {
                PrintingMark pm = PrintingMarksGridView.GetRow(i) as PrintingMark;
                if(pm != null && pm.ID == mark.ID)
                {
                    PrintingMarksGridView.FocusedRowHandle = i;
                    PrintingMarksGridView.SelectRow(i);
                }
            }
        }

        public void RefreshGrid()
        {
            _pmGridControl.RefreshDataSource();
        }

        public void ClearColumnFilters()
        {
            PrintingMarksGridView.ClearColumnsFilter();
        }

        private void _selectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        /// <summary>
        /// Ticks each visible mark the user may edit and clears the tick on any they may not. One
        /// message is shown if at least one mark could not be ticked.
        /// </summary>
        private void SelectAll()
        {
            bool cantSelectAll = false;
            foreach (var row in _filteredRows)
            {
                bool selected = row.CanEditMarks(_currUser);
                row.MarkedForDeleteInGrid = selected;
                if (!selected)
                {
                    cantSelectAll = true;
                }
            }
            if (cantSelectAll)
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().CannotSelectAllPrintingMarks(this);
            }
            InvalidateGrid();
        }

        private void UnCheckAll()
        {
            _filteredRows.ForEach(m => m.MarkedForDeleteInGrid = false);
            InvalidateGrid();
        }

        /// <summary>
        /// Closes any open cell editor so it cannot show or push back a stale tick. The empty
        /// BeginUpdate/EndUpdate pair then repaints the grid with values changed directly on the
        /// objects.
        /// </summary>
        void InvalidateGrid()
        {
            PrintingMarksGridView.CloseEditor();
            PrintingMarksGridView.BeginUpdate();
            PrintingMarksGridView.EndUpdate();
        }

        private void _unSelectAll_Click(object sender, EventArgs e)
        {
            UnCheckAll();
        }

        #region Delete Printing Marks...
        private void _delBtn_Click(object sender, EventArgs e)
        {
            // Deferred query over every mark, not just filtered ones, so ticked rows hidden by a
            // filter are deleted too. For example, two ticked marks give Count() 2, which asks for
            // the plural confirmation.
            IEnumerable<PrintingMark> marksToDelete = _marks.Where(m => m.MarkedForDeleteInGrid);
            if (!marksToDelete.Any())
            {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().DeletePrintingMarksRequiresSelections(this);
                return;
            }

            if (!ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().ConfirmDeletePrintingMarks(this, marksToDelete.Count() > 1))
            {
                return;
            }

            try
            {
                // ToList takes a snapshot before the handlers run, so they can remove marks from
                // _marks without disturbing the list they were given.
                this.PrintingMarksDeleted(marksToDelete.ToList());
                _pmGridControl.RefreshDataSource();
            }
            catch(Exception)
            {

            }
        }
        #endregion Delete Printing Marks...

        private void _gotoBtn_Click(object sender, EventArgs e)
        {
            // Uses the view's selected item; nothing is raised when no mark is selected.
            var pm = PrintingMarksGridView.SelectedItem as BaseImageMark;
            if(pm != null)
            {
                GoToPrintingMarkRequested(pm);
            }
        }
        public bool AllowScrollTo { set { _gotoBtn.Enabled = value; } }

        /// <summary>
        /// Rebuilds the list from the rows the grid now shows. Being a new list, it no longer
        /// tracks marks added later by AddMark until the filter changes again.
        /// </summary>
        private void _gv_ColumnFilterChanged(object sender, EventArgs e)
        {
            _filteredRows = new List<PrintingMark>();
            for (int x = 0; x < PrintingMarksGridView.DataRowCount; x++)
            {
                _filteredRows.Add(PrintingMarksGridView.GetRow(x) as PrintingMark);
            }
        }

        public PrintingMark SelectedGridItem
        {
            get { return PrintingMarksGridView.SelectedItem as PrintingMark; }
        }

        #region Text helpers...
        /// <summary>
        /// Builds a new explanation on each access; the constructor reads it twice to fill the
        /// information balloon's text and title.
        /// </summary>
        public InfoBubbleExplanation PMSelectionExplanation
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("The Select All and Unselect All buttons work with those Printing Marks that you have permission to delete.");
                builder.AppendLine("Printing Mark deletion permissions depend on User Account permission level, so please consult the User Manual for Printing Mark deletion rules.");
                builder.AppendLine();

                return new InfoBubbleExplanation("Select Printing Marks to Delete", builder.ToString());
            }
        }
        #endregion Text helpers...

    }
}
