#region

using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using DataTable = System.Data.DataTable;

#endregion

namespace Solletra.Win
{
    /// <summary>
    /// Starts Windows Forms drag operations. Every method offers only Copy and returns the effect
    /// the drop target chose.
    /// </summary>
    public static class DragDrops
    {
        /// <summary>
        ///     Method used to start a DataObject as Image.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static DragDropEffects DoImageAsBitmap(Control c, Image image)
        {
            DataObject dataObj = new DataObject();
            dataObj.SetImage(image);
            return c.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        ///     Method used to save an image to a file and then start a drag and drop
        ///     with the image file as a file drop list.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="image"></param>
        /// <param name="filePath"></param>
        /// <param name="jpegQuality"></param>
        /// <param name="tiffType"> </param>
        /// <param name="tiffTiles"> </param>
        /// <returns></returns>
        public static DragDropEffects DoImageAsFile(Control c, Image image, string filePath, int jpegQuality = -1,
            TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.CCITT4, bool tiffTiles = true)
        {
            // Any existing file at the path is deleted first, and the image is then written afresh
            // to that same path.
            StringCollection fileNames = GetFileNames(filePath);

            ImageFormat imgFormat = ImageFormat.Jpeg;


            // Determine file type from extension
            FileInfo fInfo = new FileInfo(filePath);

            // The format comes from the file extension. The Jpeg value set above is always
            // overwritten here, so jpegQuality matters only if the extension maps to a format that
            // uses it.
            imgFormat = fInfo.Extension.ImageFormatFromExtension();

            // Save the Image to the File
            image.Save(fileNames[0], imgFormat, jpegQuality, tiffType, tiffTiles);

            // Create a DataObject and stuff it with the file drop list
            // and then initiate the drag drop operation
            DataObject dataObj = new DataObject();
            // The drop target receives a path rather than pixels, so the file must still exist
            // when the drop completes.
            dataObj.SetFileDropList(fileNames);
            return c.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        ///     Method used to save an image to a file and then start a drag and drop
        ///     with the image as a Bitmap or as a file drop list.
        /// </summary>
        /// <remarks>
        ///     The sequence of the properties stored in the DataObject is important because
        ///     applications always retrieve the first object from the DragDrop data object
        ///     that can be converted to their requested format.
        /// </remarks>
        /// <param name="c"></param>
        /// <param name="image"></param>
        /// <param name="filePath"></param>
        /// <param name="jpegQuality"></param>
        /// <param name="tiffType"> </param>
        /// <param name="tiffTiles"> </param>
        /// <returns></returns>
        public static DragDropEffects DoImageAsBitmapAndFile(Control c, Image image,
            string filePath, int jpegQuality = -1, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.CCITT4, bool tiffTiles = true)
        {
            // Any existing file is removed first, then rewritten from the image below.
            StringCollection fileNames = GetFileNames(filePath);

            ImageFormat imgFormat = ImageFormat.Jpeg;
            // Determine file type from extension
            FileInfo fInfo = new FileInfo(filePath);

            imgFormat = fInfo.Extension.ImageFormatFromExtension();

            image.Save(fileNames[0], imgFormat, jpegQuality, tiffType, tiffTiles);

            // Any copy/paste functionality to other applications is the other way round
            // as it is implemented for just dragging and dropping a file.
            // If an image should be dragged an dropped, for example, to image or word,
            // which give priority to files, and the image is passed in as a image, passing
            // in an image as a file drop list, is the way to go.
            DataObject dataObj = new DataObject();
            // The file list is added before the bitmap. Targets that take the first format they
            // can convert will see the file first.
            dataObj.SetFileDropList(fileNames);
            dataObj.SetImage(image);
            return c.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        ///     Method used to save a string to a file and then start a drag and drop
        ///     with the result.
        /// </summary>
        /// <param name="c">A windows forms control</param>
        /// <param name="text">String that is to dragged and later should be dropped somewhere</param>
        /// <param name="filepath"></param>
        /// <remarks>
        ///     The actio will not destory the string, it will be kept in edit control. Because
        ///     it is stored as a file there is no need to erase the text.
        /// </remarks>
        /// <returns></returns>
        public static DragDropEffects DoStringAsFile(Control c, string text, string filepath)
        {
            // Any existing file is deleted, and WriteAllText then creates it again with the text.
            StringCollection fileNames = GetFileNames(filepath);

            // Write the string to the file
            File.WriteAllText(fileNames[0], text);

            // Create the datatransfer object
            DataObject dataObj = new DataObject();
            dataObj.SetFileDropList(fileNames);
            return c.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        ///     Method used to save a string to a file and then start a drag and drop
        ///     with the result.
        /// </summary>
        /// <remarks>
        ///     The sequence of the properties stored in the DataObject is important because
        ///     applications always retrieve the first object from the DragDrop data object
        ///     that can be converted to their requested format.
        /// </remarks>
        /// <param name="c"></param>
        /// <param name="text"></param>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static DragDropEffects DoStringAsTextAndFile(Control c, string text, string filepath)
        {
            StringCollection fileNames = GetFileNames(filepath);

            // Write the string to the file
            File.WriteAllText(fileNames[0], text);

            // Any copy/paste functionality to other applications is the other way round
            // as it is implemented for just dragging and dropping a file.
            DataObject dataObj = new DataObject();
            // The file list is stored before plain text, so targets that accept both formats take
            // the file.
            dataObj.SetFileDropList(fileNames);
            dataObj.SetText(text);
            return c.DoDragDrop(dataObj, DragDropEffects.Copy);
        }

        /// <summary>
        /// Returns a string collection with a filename.
        /// </summary>
        /// <param name="filePath"></param>
        private static StringCollection GetFileNames(string filePath)
        {
            // Initialize filename holder
            StringCollection fileNames = new StringCollection();
            // The collection always holds exactly one path. Callers depend on index 0 being that
            // path.
            fileNames.Add(filePath);

            // Deleting the file in any case
            foreach (string fileName in fileNames)
            {
                // This deletion cannot be undone. Whatever file already sits at the given path is
                // lost before the new content is written.
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }

            return fileNames;
        }

        /// <summary>
        /// Drags a plain string. The ToString call fails if s is null.
        /// </summary>
        public static DragDropEffects Do(Control c, string s)
        {
            // Create the datatransfer object
            return c.DoDragDrop(s.ToString(), DragDropEffects.Copy);
        }

        /// <summary>
        /// Builds tab-separated text, one line per row, with a header line taken from the first
        /// table style.
        /// </summary>
        public static DragDropEffects Do(DataGrid dataGrid, DataTable dataTable)
        {
            // If the grid is null, the table is null, or there is no table style, an empty string
            // is dragged instead. With a null grid the fallback call itself fails.
            if ((dataGrid == null) || (dataTable == null) || (dataGrid.TableStyles.Count <= 0))
                return Do(dataGrid, string.Empty);

            StringBuilder stringBuilder = new StringBuilder();

            // Drag the Headers
            if (dataTable.DefaultView != null)
            {
                // Only columns of the first table style are exported, in that style's order.
                foreach (DataGridColumnStyle column in dataGrid.TableStyles[0].GridColumnStyles)
                {
                    string headerText = column.HeaderText;
                    stringBuilder.Append(headerText);
                    // IndexOf can never reach Count, so this check is always true and every header
                    // ends with a tab.
                    if (dataGrid.TableStyles[0].GridColumnStyles.IndexOf(column) !=
                        dataGrid.TableStyles[0].GridColumnStyles.Count)
                    {
                        stringBuilder.Append("\t");
                    }
                }
                stringBuilder.Append("\n");
                // Drag the values
                foreach (
                    DataRowView dataRowView in
                    dataTable.DefaultView)
                {
                    foreach (DataGridColumnStyle column in dataGrid.TableStyles[0].GridColumnStyles)
                    {
                        string mapping = column.MappingName;
                        // Row indexers return DBNull rather than null, so this check lets every
                        // value through. DBNull is appended as an empty string.
                        if (dataRowView.Row[mapping] != null)
                        {
                            stringBuilder.Append(dataRowView.Row[mapping]);
                            if (dataGrid.TableStyles[0].GridColumnStyles.IndexOf(column) !=
                                dataGrid.TableStyles[0].GridColumnStyles.Count)
                            {
                                stringBuilder.Append("\t");
                            }
                        }
                    }
                    stringBuilder.Append("\n");
                }
            }
            else
            {
                // This path runs only if DefaultView is null. It writes every table column and
                // puts no tab after the last column.
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (dataRow[column] != null)
                        {
                            stringBuilder.Append(dataRow[column]);
                            if (dataTable.Columns.IndexOf(column) != dataTable.Columns.Count - 1)
                            {
                                stringBuilder.Append("\t");
                            }
                        }
                    }
                    stringBuilder.Append("\n");
                }
            }

            return Do(dataGrid, stringBuilder.ToString());
        }

        /// <summary>
        /// Exports only visible columns and cells. Each value, including the last one on a line,
        /// ends with a tab, so a row of 3 visible cells reads "a\tb\tc\t\n".
        /// </summary>
        public static DragDropEffects Do(DataGridView view)
        {
            SnAssert.NotNull(view);
            StringBuilder stringBuilder = new StringBuilder();
            foreach (DataGridViewColumn column in view.Columns)
            {
                if (column.Visible)
                {
                    stringBuilder.AppendFormat("{0}\t", column.HeaderText);
                }
            }

            stringBuilder.Append("\n");
            // The rows come from view.Rows, so the new-row placeholder is included when the grid
            // shows it.
            foreach (DataGridViewRow row in view.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Visible)
                        stringBuilder.AppendFormat("{0}\t", cell.Value);
                }
                stringBuilder.Append("\n");
            }

            return Do(view, stringBuilder.ToString());
        }

        /// <summary>
        /// The object is placed on the drag payload as it is. Drop targets in other processes can
        /// only use it if it is serializable.
        /// </summary>
        public static DragDropEffects DoCustomObject(Control c, object obj)
        {
            return c.DoDragDrop(obj, DragDropEffects.Copy);
        }
    }
}
