/*
 * A DataRow subclass built from the row builder that ImageStackSetDataTable captures. It fills its
 * Icon column with a representative image of the stack and its Info column with the text of the
 * stack identifier. Keeping the stack lets the previewer map a focused card back to its
 * ImageStack, and Dispose releases that stack's images.
 */
using System;
using System.Data;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    /// <summary>
    /// Data row that carries its image stack, so a grid row can be mapped back to the stack it shows.
    /// </summary>
    public class ImageStackSetGridItem : DataRow, IDisposable
    {
        private ImageStack _stack;
        public ImageStackSetGridItem(DataRowBuilder builder, ImageStack stack, Size representativeSize)
            : base(builder)
        {
            this._stack = stack;
            this[ImageStackSetDataTable.RepresentativeImageColumn.ColumnName] = ImageStackTempDevHelper.GetRepresentativeImage(representativeSize, stack);

            this[ImageStackSetDataTable.InfoColumn.ColumnName] = stack.Identifier.ToString();
        }

        public ImageStack Stack
        {
            get { return this._stack; }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposes each non-null image of the stack rather than the row itself; a row built with a
        /// null stack disposes nothing.
        /// </summary>
        public void Dispose()
        {
            if (this._stack != null)
            {
                foreach (IIncuCyteImage img in this._stack.Images)
                {
                    if (img != null)
                    {
                        img.Dispose();
                    }
                }
            }
        }

        #endregion
    }
}
