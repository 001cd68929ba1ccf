using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;


namespace Solletra.IncuCyte.Win.Controls
{
    // Extension Methods run as static methods within other classes.
    public static class GridViewExtensions
    {
        #region Copy Data to Clipboard

        public static void CopyGridToClipboard(this GridView gv)
        {
            // what currently selected rows if any
            int[] sel = gv.GetSelectedRows();

            // Saved before the selection options are forced below, so they can be put back once
            // the copy is done.
            var wasMultiSelect = gv.IsMultiSelect;
            var wasMultiSelectMode = gv.OptionsSelection.MultiSelectMode;

            // select all the rows
            gv.OptionsSelection.MultiSelect = true;
            gv.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gv.SelectAll();

            // copy the selected rows in grid GridView to the clipboard
            gv.CopyToClipboard();

            gv.ClearSelection();
            // Only the first of the previously selected rows is reselected and focused; with no
            // prior selection, nothing is left selected.
            if (sel.Any())
            {
                gv.SelectRow(sel[0]);
                gv.FocusedRowHandle = sel[0];
            }
            gv.OptionsSelection.MultiSelect = wasMultiSelect;
            gv.OptionsSelection.MultiSelectMode = wasMultiSelectMode;
        }

        #endregion // Copy Data to Clipboard

        public static void LeftAlignColumns(this GridView gridView)
        {
            foreach (GridColumn col in gridView.Columns.ToList())
            {
                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            }
        }


        public static void SaveColumnLayout(this GridView view, string keyPrefix, IncuCyteUserPreferences userPrefs)
        {
            // Without preferences, saving is a silent no-op.
            if (userPrefs == null)
                return;

            foreach (GridColumn col in view.Columns)
            {
                if (col != null)
                {
                    // The key joins prefix and column name, e.g. prefix "Plate" and column "colA"
                    // give "Plate.colA"; Load must use the same prefix.
                    string key = "{0}.{1}".FormatSafe(keyPrefix, col.Name);
                    userPrefs.SetUserPrefsIndex0(key, col.VisibleIndex);

                }
            }

        }


        public static void LoadColumnLayout(this GridView view, string keyPrefix, IncuCyteUserPreferences userPrefs)
        {
            // Without preferences, the layout is left as it is.
            if (userPrefs == null)
                return;


            var index2ColDict = new Dictionary<GridColumn, int>();

            // Important to manually iterate through the collections here (instead of foreach, which will invoke a copy constructor) because this will break the setter for VisibleIndex
            for (int colIdx = 0; colIdx < view.Columns.Count; colIdx++)
            {
                GridColumn col = view.Columns[colIdx];

                if (col != null)
                {
                    string key = "{0}.{1}".FormatSafe(keyPrefix, col.Name);
                    int? idx0 = userPrefs.GetUserPrefsIndex0(key);

                    // Columns with no saved index are not touched and keep their current position.
                    if (idx0.HasValue)
                        index2ColDict.Add(col, idx0.Value);

                }
            }


            // The subsequent iteration must be iterated in Ascending Index order (or else subsequent gridcolumn.VisibleIndex value sets will update the "VisibleIndex" value of other columns that we've previously set)
            // only way currently to sort a dictionary is by converting to a List of KeyValue Pairs, sorting that, then converting back into....
            foreach (var gridCol2IdxPair in index2ColDict.OrderBy(i => i.Value).ToDictionary(pair => pair.Key, pair => pair.Value))
                gridCol2IdxPair.Key.VisibleIndex = gridCol2IdxPair.Value;


            // finally, always nice to make sure the columns are all appropriately Left Aligned after possibly changing them all around
            view.LeftAlignColumns();
        }


        /// <summary>
        /// Entries are keyed by the GridView instance and are never removed here.
        /// </summary>
        private static Dictionary<GridView, List<string>> ColumnLayoutCacheDict = new Dictionary<GridView, List<string>>();
        private static object dictLock = new object();

        public static void CacheCurrentColumnLayout(this GridView view)
        {
            // Cache reads and writes share this lock so they do not interleave across threads.
            lock (dictLock)
            {
                // Define the "Layout" of the grid ultimately as the full ordered list of *Visible* column names
                ColumnLayoutCacheDict[view] = view.Columns
                    .Where(c => c.Visible)
                    .OrderBy(c => c.VisibleIndex)
                    .Select(c => c.Name)
                    .ToList();

            }
        }
        public static void LoadColumnLayoutFromCache(this GridView view)
        {
            lock (dictLock)
            {
                // Throws instead of doing nothing, so CacheCurrentColumnLayout must have been
                // called for this same view first.
                if (ColumnLayoutCacheDict.ContainsKey(view) == false)
                    throw new KeyNotFoundException("The GridView '{0} cannot load it's layout from cache because it has not been cached yet".FormatSafe(view.Name));


                List<string> colLayout = ColumnLayoutCacheDict[view];

                foreach (GridColumn col in view.Columns.OrderBy(c => colLayout.IndexOf(c.Name)).ToList())
                {

                    int idx = colLayout.IndexOf(col.Name);

                    // Columns missing from the cached list are hidden, and shown ones take their
                    // position in that list, so a cache of ["A","C"] puts A at 0, C at 1 and hides
                    // B.
                    col.Visible = idx > -1;
                    if (col.Visible)
                    {
                        col.VisibleIndex = idx;
                    }

                }
            }
        }
    }



    public class CustomBoolToStringFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type type)
        {
            // The same instance serves as its own formatter.
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is string)
            {
                var s = arg as string;
                // The comparison ignores case, so "TRUE" or "False" are mapped too; any other
                // string is returned unchanged.
                if (string.Compare("true", s, true) == 0)
                    return "Yes";
                if (string.Compare("false", s, true) == 0)
                    return "No";

                return (arg as string);
            }

            if (arg is Boolean)
            {
                if ((bool)arg == false)
                    return "No";
                return "Yes";
            }

            // Anything that is neither a string nor a bool, null included, is shown as "No".
            return "No";
        }
    }
}
