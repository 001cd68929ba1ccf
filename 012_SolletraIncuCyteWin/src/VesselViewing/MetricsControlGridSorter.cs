using Solletra.FlowControl;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Metrics;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    /// <summary>
    /// Provides overall sorting capability to the MetricsControl. This particularly includes sorting
    /// on string columns in a numeric manner. That is: "9, 10, 11" does not sort to "10, 11, 9". Also:
    /// the Vessel row is always at the top irrespective of sort by other columns.
    /// </summary>
    public class MetricsControlGridSorter
    {
        private CustomGridView _gridView;
        private MetricsGridNumericSorterForStringValues _numericSorterForStrings;
        private IReadOnlyMuteable _mute;

        /// <summary>
        /// The gridView must not be null; mute may be null, in which case sorting is never
        /// suppressed.
        /// </summary>
        public MetricsControlGridSorter(CustomGridView gridView, IReadOnlyMuteable mute)
        {
            SnAssert.NotNull(gridView);

            _gridView = gridView;

            _numericSorterForStrings = new MetricsGridNumericSorterForStringValues(_gridView, mute);
            _numericSorterForStrings.BeforeNumericSortForStringValues += _numericSorterForStrings_BeforeNumericSortForStringValues;
            _mute = mute;
        }

        private void _numericSorterForStrings_BeforeNumericSortForStringValues(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // While muted, the comparison is left to the numeric string sorter unchanged.
            if (_mute != null && _mute.IsMuted) return;

            var grid = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (grid == null)
            {
                return;
            }

            // Forcing the result relative to the sort direction keeps the Vessel row first whether
            // the column sorts ascending or descending; if both rows are Vessel, the second check
            // wins.
            if (grid.GetListSourceRowCellValue(e.ListSourceRowIndex1, "Sector").ToString() == "Vessel")
            {
                e.Result = (e.Column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending) ? -1 : 1;
                e.Handled = true;
            }

            if (grid.GetListSourceRowCellValue(e.ListSourceRowIndex2, "Sector").ToString() == "Vessel")
            {
                e.Result = (e.Column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending) ? 1 : -1;
                e.Handled = true;
            }
        }
    }
}
