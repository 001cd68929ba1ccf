/*
 * Gives program controls one place to start drag operations. Each method forwards to the shared
 * DragDrops helpers and supplies a fixed file path from IncuCyteWinConstants for its kind of
 * content, so callers never choose a path. The createFileOnly flag picks between dragging only the
 * written file and dragging the in-memory bitmap or text together with that file. DoImageLossless
 * and DoText are extension methods on Control; the rest are called as plain static methods.
 */
using System.Data;
using System.Windows.Forms;
using Solletra.Win;
using Solletra.IncuCyte.Win;

namespace Solletra.IncuCyte.Win.DragDrop
{
	static class IcDragDrops
	{
        /// <summary>
        /// Always do image as JPEG.
        /// </summary>
        public static string ImageFilePathLossy
        {
            get
            {
                return IncuCyteWinConstants.FilenamesAndPaths.DragDrop.ImageFilePathLossy;
            }
        }

        /// <summary>
        /// Always do image as TIFF.
        /// </summary>
        public static string ImageFilePathLossless
        {
            get { return IncuCyteWinConstants.FilenamesAndPaths.DragDrop.ImageFilePathLossless; }
        }

        /// <summary>
        /// Kept apart from ImageFilePathLossless so vessel graph images get their own file.
        /// </summary>
        public static string ImageFilePathLosslessVesselGraph
        {
            get { return IncuCyteWinConstants.FilenamesAndPaths.DragDrop.ImageFilePathLosslessVesselGraph; }
        }

        /// <summary>
        /// Always do graph text as TXT.
        /// </summary>
        public static string GraphTextFilePath
        {
            get { return IncuCyteWinConstants.FilenamesAndPaths.DragDrop.GraphTextFilePath; }
        }

        /// <summary>
        /// Always do graph text as CSV.
        /// </summary>
        public static string GraphCSVFilePath
        {
            get { return IncuCyteWinConstants.FilenamesAndPaths.DragDrop.GraphCSVFilePath; }
        }

        /// <summary>
        /// Images dragged out of a zoom picture box go out as a lossless file at the program's
        /// drag-drop path.
        /// </summary>
        public static void InitScrollableZoomPictureBox(Solletra.Win.PictureShowing.ScrollableZoomPictureBox box)
        {
            // Only the file name is set here; no drag starts.
            box.DragDropFilename = ImageFilePathLossless;
        }

        public static DragDropEffects DoImageLossy(Control c, System.Drawing.Image image, bool createFileOnly = true)
        {
            // The default true uses DoImageAsFile; false uses DoImageAsBitmapAndFile with the same
            // path.
            if (createFileOnly)
                return DragDrops.DoImageAsFile(c, image, ImageFilePathLossy);
            else
                return DragDrops.DoImageAsBitmapAndFile(c, image, ImageFilePathLossy);
        }

        public static DragDropEffects DoImageLossless(this Control c, System.Drawing.Image image, bool createFileOnly = true)
        {            
            if (createFileOnly)
                return DragDrops.DoImageAsFile(c, image, ImageFilePathLossless);
            else
                return DragDrops.DoImageAsBitmapAndFile(c, image, ImageFilePathLossless);
        }

        /// <summary>
        /// DoText and DoCSV take the same kind of string and differ only in target path, so the
        /// caller picks the file type by choosing the method, not by the content.
        /// </summary>
        public static DragDropEffects DoText(this Control c, string text, bool createFileOnly = true)
        {            
            if (createFileOnly)
                return DragDrops.DoStringAsFile(c, text, GraphTextFilePath);
            else
                return DragDrops.DoStringAsTextAndFile(c, text, GraphTextFilePath);
        }

        public static DragDropEffects DoCSV(Control c, string text, bool createFileOnly = true)
        {
            if (createFileOnly)
                return DragDrops.DoStringAsFile(c, text, GraphCSVFilePath);
            else
                return DragDrops.DoStringAsTextAndFile(c, text, GraphCSVFilePath);
        }

        public static DragDropEffects DoImageLosslessVesselGraph(Control c, System.Drawing.Image image, bool createFileOnly = true)
        {
            if (createFileOnly)
                return DragDrops.DoImageAsFile(c, image, ImageFilePathLosslessVesselGraph);
            else
                return DragDrops.DoImageAsBitmapAndFile(c, image, ImageFilePathLosslessVesselGraph);
        }

        /// <summary>
        /// This and the overloads below add no path; they pass their arguments straight to
        /// DragDrops.
        /// </summary>
        public static DragDropEffects Do(Control c, string s)
        {            
            return DragDrops.Do(c, s);
        }

        /// <summary>
        /// Drags a datagrid table.
        /// </summary>
        public static DragDropEffects Do(System.Windows.Forms.DataGrid dataGrid, System.Data.DataTable dataTable)
        {            
            return DragDrops.Do(dataGrid, dataTable);
        }

        /// <summary>
        /// Drags the data in a datagrid view.
        /// </summary>
        public static DragDropEffects Do(DataGridView view)
        {   
            return DragDrops.Do(view);
        }

        /// <summary>
        /// Creates a drag object.
        /// </summary>
        public static DragDropEffects DoCustomObject(Control c, object obj)
        {            
            return DragDrops.DoCustomObject(c, obj);
        }
	}
}
