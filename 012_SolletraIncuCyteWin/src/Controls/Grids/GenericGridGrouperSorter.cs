/*
 * Groups and orders grid rows so that rows belonging to the current user come first and are
 * coloured. Sort turns the chosen column into a group column with custom sorting, which sends its
 * comparisons through CustomColumnSort, and RemoveSort undoes both. CustomColumnSort,
 * CustomDrawGroupRow and RowCellStyle have grid event handler signatures. Each asks the shared
 * GenericGridUserSorter whether a value or row is the current user's. Without a sorter they fall
 * back to plain string order and no colouring.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Solletra.IncuCyte.Client.Models.Grids;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Win.Controls.Main;

namespace Solletra.IncuCyte.Win.Controls.Grids
{
    public class GenericGridGrouperSorter : ICustomGridGrouperSorter
    {
        private GridColumn _groupByColumn;
        private GenericGridUserSorter _vesselUserSorter;
        private CustomGridView _gridView;

        public GenericGridGrouperSorter(GenericGridUserSorter vesselUserSorter, CustomGridView gridView, GridColumn column)
        {
            this._groupByColumn = column;
            this._vesselUserSorter = vesselUserSorter;
            this._gridView = gridView;
        }

        public void Sort()
        {
            this._groupByColumn.GroupIndex = 1;
            // Custom sort mode lets CustomColumnSort decide this column's group order.
            this._groupByColumn.SortMode = ColumnSortMode.Custom;
        }

        public void RemoveSort()
        {
            this._groupByColumn.GroupIndex = -1;
            this._groupByColumn.SortMode = ColumnSortMode.Default;
        }

        public void CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (this._groupByColumn == e.Column)
            {
                string val1 = e.Value1 as string;
                string val2 = e.Value2 as string;

                // Equal values are settled first, so two values that both belong to the current
                // user compare as 0 instead of each claiming -1. Example: with current user "ann",
                // comparing "ann" with "bob" gives -1 and "bob" with "ann" gives 1, so ann's group
                // sorts first.
                if (val1 == val2)
                {
                    e.Result = 0;
                }
                else if ((this._vesselUserSorter != null) && this._vesselUserSorter.IsCurrentUser(val1))
                {
                    e.Result = -1;
                }
                else if ((this._vesselUserSorter != null) && this._vesselUserSorter.IsCurrentUser(val2))
                {
                    e.Result = 1;
                }
                else
                {
                    e.Result = string.Compare(val1, val2);
                }

                e.Handled = true;
            }
        }

        public void CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            if (this.IsCurrentUserRow(e.RowHandle))
            {
                e.Appearance.BackColor = IncuCyteConstants.IcColors.VesselGridCurrentUserRowColor;
            }
        }
        
        public void RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Selected rows are skipped so their selection appearance is not overwritten by the
            // current-user colour.
            if (this.IsCurrentUserRow(e.RowHandle) && !this._gridView.GetSelectedRows().Contains(e.RowHandle))
            {
                e.Appearance.BackColor = IncuCyteConstants.IcColors.VesselGridCurrentUserRowColor;
            }
        }

        public bool IsCurrentUserRow(int rowHandle)
        {
            if (this._vesselUserSorter == null)
            {
                return false;
            }

            var gridRow = this._gridView.GetRow(rowHandle) as ISupportGridGroupingByUser;

            if (gridRow == null)
            {
                return false;
            }

            return this._vesselUserSorter.IsCurrentUserSearchVessel(gridRow);
        }
    }
}
