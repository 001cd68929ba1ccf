/*
 * Copies a DevExpress master grid with its level-0 detail rows to the clipboard as tab-separated
 * text, one line per detail row, each prefixed by its master row's values. Each master row is
 * expanded to reach its detail view and collapsed again if it was collapsed before. The header
 * joins the master captions with the captions of the first detail view that has rows.
 */
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Solletra.IncuCyte.Win.Controls
{
    public static class MasterDetailGridCopyHelper
    {
        public static void DoCopyToClipboard(GridView master)
        {
            StringBuilder selection = new StringBuilder();
            string colSeparator = "\t";

            StringBuilder header = new StringBuilder();
            StringBuilder lines = new StringBuilder();
            bool headerCopied = false;

            for(int rowHandle = 0; rowHandle < master.RowCount; rowHandle++)
            {
                StringBuilder parentLine = new StringBuilder();
                // Starts at 1, so the first visible master column is left out of both the header
                // and the lines.
                for(int i = 1; i < master.VisibleColumns.Count; i++)
                {
                    GridColumn gc = master.VisibleColumns[i];
                    if(rowHandle == 0)
                    {
                        header.Append(gc.GetCaption());
                        header.Append(colSeparator);
                    }
                    var value = master.GetRowCellDisplayText(rowHandle, gc);
                    parentLine.Append(value);
                    // Every value, the last included, is followed by a tab, so each line ends with
                    // a tab.
                    parentLine.Append(colSeparator);
                }

                bool expanded = master.GetMasterRowExpanded(rowHandle);
                // The detail view is read only after the row is expanded; the row's earlier
                // collapsed state is restored at the end of this iteration.
                master.ExpandMasterRow(rowHandle);
                string initialLine = parentLine.ToString();

                // A master row with three detail rows yields three lines that all start with the
                // same master values; without a GridView detail, the master values form a line on
                // their own.
                if(master.GetDetailView(rowHandle, 0) is GridView detail)
                {
                    for(int j = 0; j < detail.RowCount; j++)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(initialLine);

                        foreach(GridColumn gc in detail.VisibleColumns)
                        {
                            if(!headerCopied)
                            {
                                header.Append(gc.GetCaption());
                                header.Append(colSeparator);
                            }
                            var value = detail.GetRowCellDisplayText(j, gc);
                            sb.Append(value);
                            sb.Append(colSeparator);
                        }
                        // Detail captions are added only once; later detail views add none, even
                        // if their columns differ.
                        headerCopied = true;
                        lines.AppendLine(sb.ToString());
                    }
                }
                else
                {
                    lines.AppendLine(initialLine);
                }

                if(!expanded)
                {
                    master.CollapseMasterRow(rowHandle);
                }
            }
            selection.AppendLine(header.ToString());
            selection.Append(lines);
            System.Windows.Forms.Clipboard.SetText(selection.ToString());
        }
    }
}
