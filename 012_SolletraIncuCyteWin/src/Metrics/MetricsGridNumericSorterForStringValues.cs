/*
 * Gives every column of a CustomGridView a custom sort mode, then compares the two cell values of
 * each sort request as doubles when both texts parse as numbers. Subscribers to
 * BeforeNumericSortForStringValues run first and can set Handled to take over the comparison.
 * While the optional mute is muted, or when either value fails to parse, the request is left
 * unhandled.
 */
using Solletra.FlowControl;
using Solletra.IncuCyte.Win.Controls;
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace Solletra.IncuCyte.Win.Metrics
{
	public class MetricsGridNumericSorterForStringValues
	{
		private CustomGridView _gridView;
		private IReadOnlyMuteable _mute;

		public event Action<object, CustomColumnSortEventArgs> BeforeNumericSortForStringValues = delegate(object a, CustomColumnSortEventArgs b) { };

		public MetricsGridNumericSorterForStringValues(CustomGridView gridView, IReadOnlyMuteable mute)
		{
			SnAssert.NotNull(gridView);
			_gridView = gridView;
			_gridView.ColumnsPopulated += _gridView_ColumnsPopulated;
			_gridView.CustomColumnSort += _gridView_CustomColumnSort;
			_mute = mute;
		}

		void _gridView_ColumnsPopulated()
		{
			foreach (GridColumn column in _gridView.Columns)
			{
				// CustomColumnSort is raised only for columns in Custom sort mode, so without this
				// the handler below never runs for them.
				column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			}
		}

		private void _gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			BeforeNumericSortForStringValues(sender, e);

			if(_mute != null && _mute.IsMuted)
				return;

			if (!e.Handled)
			{
				double value1;
				bool value1SuccessfulParse = double.TryParse(Convert.ToString(e.Value1), out value1);

				double value2;
				bool value2SuccessfulParse = double.TryParse(Convert.ToString(e.Value2), out value2);

				// Comparing "12.5" with "n/a" leaves Handled false, so the grid falls back to its
				// own ordering.
				if (value1SuccessfulParse && value2SuccessfulParse)
				{
					e.Result = value1.CompareTo(value2);
					e.Handled = true;
				}
			}
		}
	}
}
