/*
 * Builds a cascaded preview of an image stack. The preview has one flat layer for phase content
 * (gray), one per color image (red or green) and one per analysis mask (the mask icon). Each layer
 * is offset 10 pixels further down and right on a padded canvas, and the canvas is then scaled to
 * the requested size. The instance part keeps its own image list and a hit test that maps a point
 * to a diagonal layer index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    public class ImageStackTempDevHelper
    {
        //image stack stuff 
        private static int imageOffset = 10;
        private Image representativeImage;
        private List<Image> imagesInOrder = new List<Image>();

        public ImageStackTempDevHelper()
        {

        }
        
        public static Image GetRepresentativeImage(Size outputSize, ImageStack stack)
        {
            // The canvas is padded by three offsets. For example, 100x80 becomes 130x110, which
            // fits layers 0 to 3 exactly. A fifth layer at 40,40 would be clipped at the edges.
            var orderedImageSize = outputSize; //taken from actual images in output, not the tooltip itself
            var orderedStackRepImage = new Bitmap(orderedImageSize.Width + imageOffset * 3, orderedImageSize.Height + imageOffset * 3);
            var imageDrawer = Graphics.FromImage(orderedStackRepImage);

            var imagesInOrder = new List<Image>();

            // A single gray layer is added first when any phase image exists, so it sits at the
            // bottom of the cascade.
            if (stack.Images.AllPhases().Any())
            {
                //create empty grey image and add it to the list
                var grayImage = new Bitmap(orderedImageSize.Width, orderedImageSize.Height);
                using (var grayImageDrawer = Graphics.FromImage(grayImage))
                grayImageDrawer.FillRectangle(Brushes.LightGray, new Rectangle(0, 0, grayImage.Width, grayImage.Height));
                imagesInOrder.Add(grayImage);
            }

            foreach (var colorImage in stack.Images.AllColors())
            {
                //figure out what color this needs to be
                var c = Color.Green; //assume default is green
                // Only a friendly name of "Red" (any letter case) gives red; every other color
                // image becomes green.
                if (colorImage.ImageType.FriendlyName.Equals("Red", StringComparison.OrdinalIgnoreCase))
                {
                    c = Color.Red;
                }

                //add a new image of that color
                var colorImage2 = new Bitmap(orderedImageSize.Width, orderedImageSize.Height);
                using (var theBrush = new SolidBrush(c))
                {
                    using (var drawer = Graphics.FromImage(colorImage2))
                    drawer.FillRectangle(theBrush, new Rectangle(0, 0, colorImage2.Width - 0, colorImage2.Height - 0));
                    imagesInOrder.Add(colorImage2);
                }
            }

            //do masks
            foreach (var alysMask in stack.Images.AllAlysMasks())
            {
                //figure out what color this needs to be
                var svgColor = ColorUtils.NextColor(new Random());

                //add a new image of that color
                var colorImage2 = new Bitmap(orderedImageSize.Width, orderedImageSize.Height);
                using (var theBrush = new SolidBrush(svgColor))
                {
                    // The mask icon is stretched to the layer size before it is drawn.
                    using (var maskedImage = new Bitmap(Solletra.IncuCyte.Win.Properties.Resources.MaskIcon, colorImage2.Size))
                    using (var drawer = Graphics.FromImage(colorImage2))
                    drawer.DrawImage(maskedImage, 0, 0);
                    imagesInOrder.Add(colorImage2);
                }
            }
            
            // Layer i is drawn at (i*10, i*10), and later layers paint over earlier ones, so masks
            // end up on top.
            for (var i = 0; i < imagesInOrder.Count; i++)
            {
                var image = imagesInOrder[i];
                //we must draw differently if there is nothing there!?
                using (var thumbnail = image != null ? new Bitmap(image, outputSize) : EmptyBitmap(outputSize))
                {
                    imageDrawer.DrawImage(thumbnail, new Point(i * imageOffset, i * imageOffset));
                }
                if (image != null)
                {
                    // Each layer is disposed once it has been drawn onto the canvas.
                    image.Dispose();
                }
            }


            imageDrawer.Dispose();
            // The padded canvas is scaled down to outputSize, so every layer shrinks by the same
            // ratio, for example 100/130. The caller owns the returned bitmap.
            var result = new Bitmap(orderedStackRepImage, outputSize);
            orderedStackRepImage.Dispose();
            return result;
        }

        /// <summary>
        /// This returns a bitmap of outputSize with a dark gray border and centered "NO IMAGE!"
        /// text.
        /// </summary>
        private static Image EmptyBitmap(Size outputSize)
        {
            var image = new Bitmap(outputSize.Width, outputSize.Height);
            var imageDrawer = Graphics.FromImage(image);

            var format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            var res = GraphicsUnit.Display;
            imageDrawer.DrawRectangle(new Pen(new SolidBrush(Color.DarkGray)), Rectangle.Round(image.GetBounds(ref res)));
            imageDrawer.DrawString("NO IMAGE!", new Font("Ariel", 20f), new SolidBrush(Color.LightGray), image.GetBounds(ref res), format);

            return image;
        }

        /// <summary>
        /// This acts only when representativeImage is set. X and Y are each bucketed by the offset:
        /// 10 or less gives 0, 11 to 20 gives 1, and anything larger gives 2. For example, (15,18)
        /// gives column 1 and row 1, so layer 1 is chosen. A point such as (5,18), where column and
        /// row differ, does nothing.
        /// </summary>
        public void BringStackImageAtPointToFront(Point p)
        {
            if (representativeImage != null)
            {
                int desiredColumn = 0;

                if (p.X <= imageOffset)
                {
                    desiredColumn = 0;
                }
                else if (p.X > imageOffset && p.X <= imageOffset * 2)
                {
                    desiredColumn = 1;
                }
                else
                {
                    desiredColumn = 2;
                }


                int desiredRow = 0;

                if (p.Y <= imageOffset)
                {
                    desiredRow = 0;
                }
                else if (p.Y > imageOffset && p.Y <= imageOffset * 2)
                {
                    desiredRow = 1;
                }
                else
                {
                    desiredRow = 2;
                }


                if (desiredColumn == desiredRow)
                {
                    ChangeFocusedImage(desiredColumn);
                }
            }
        }

        /// <summary>
        /// This rebuilds imagesInOrder without the entry at imageNumber. For example, index 1 of
        /// [A,B,C] leaves [A,C]. An index outside the list leaves the contents unchanged.
        /// </summary>
        private void ChangeFocusedImage(int imageNumber)
        {
            var imagesInOrderCopy = new List<Image>();
            for (int i = 0; i < imagesInOrder.Count; i++)
            {
                if (i != imageNumber)
                {
                    imagesInOrderCopy.Add(imagesInOrder[i]);
                }
            }

            imagesInOrder = imagesInOrderCopy;
        }
    }
}
