/*
 * Sorting and grouping contract for a DevExpress grid. The last three methods take (sender, e)
 * pairs that match the grid view's CustomColumnSort, CustomDrawGroupRow and RowCellStyle event
 * arguments, so they can be attached directly as handlers.
 */
using System;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;

namespace Solletra.IncuCyte.Win.Controls
{
    public interface ICustomGridGrouperSorter
    {
        void Sort();
        void RemoveSort();

        void CustomColumnSort(System.Object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e);
        void CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e);
        void RowCellStyle(Object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e);
    }
}
