using System;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Linq;
using System.Data;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    /// <summary>
    /// Data table set up for BindingSource.
    /// Due to how the developers implement their subclasses you do NOT want to cache your subclassed 
    /// NewRow() calls.  They prevent the builder from copying the information properly due to
    /// grid reference counting holding dangling pointers.
    /// </summary>
    public class ImageStackSetDataTable : DataTable
    {
        public static DataColumn RepresentativeImageColumn = new DataColumn("Icon", typeof(Image));
        public static DataColumn InfoColumn = new DataColumn("Info", typeof(string));

        /// <summary>
        /// Holds the builder captured in NewRowFromBuilder; CreateGridItem uses it to construct the
        /// custom row type.
        /// </summary>
        private DataRowBuilder lastRowBuilder;

        public ImageStackSetDataTable()
            : base()
        {
            this.InitializeTable();
        }
        private void InitializeTable()
        {
            this.Columns.Clear();
            this.Columns.Add(new System.Data.DataColumn(ImageStackSetDataTable.RepresentativeImageColumn.ColumnName, ImageStackSetDataTable.RepresentativeImageColumn.DataType));
            this.Columns.Add(new System.Data.DataColumn(ImageStackSetDataTable.InfoColumn.ColumnName, ImageStackSetDataTable.InfoColumn.DataType));

        }
        internal ImageStackSetGridItem CreateGridItem(ImageStack stack, Size representativeSize)
        {
            // The returned row is discarded; the call runs only to make the base class pass a
            // fresh builder to NewRowFromBuilder.
            this.NewRow();
            try
            {
                // Built from the builder just captured, so each item gets its own builder; per the
                // note above, rows must not be cached.
                return new ImageStackSetGridItem(lastRowBuilder, stack, representativeSize);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs during NewRow and captures the builder for CreateGridItem.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            lastRowBuilder = builder;
            return base.NewRowFromBuilder(builder);
        }

    }
}
