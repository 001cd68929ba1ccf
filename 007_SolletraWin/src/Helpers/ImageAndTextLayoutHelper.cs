/*
 * Works out where a button draws its caption and the image attached to it. CalcTextBounds treats
 * caption, indent and image as one block, places that block in the bounds by the appearance's
 * alignment, and then moves the caption to its own place inside the block.
 * CalcImageAttachedToTextBounds then puts the image beside the caption those bounds give. The two
 * calls must use the same alignment, image size and indent, or the image will not sit in the space
 * the caption left for it. The four alignment tests sort an ImageAlignToText into side, top or
 * bottom groups. Values outside all four groups leave the image out of the layout.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Solletra.Win.Helpers
{
    /// <summary>
    /// Places a caption and the image attached to it inside a button's client area, following
    /// the image-to-text alignment and the appearance's text alignment.
    /// </summary>
    public static class ImageAndTextLayoutHelper
    {
        public static bool ImageLeftAligned(ImageAlignToText alignment)
        {
            return alignment == ImageAlignToText.LeftTop || alignment == ImageAlignToText.LeftCenter || alignment == ImageAlignToText.LeftBottom;
        }

        public static bool ImageRightAligned(ImageAlignToText alignment)
        {
            return alignment == ImageAlignToText.RightTop || alignment == ImageAlignToText.RightCenter || alignment == ImageAlignToText.RightBottom;
        }

        private static bool ImageTopAligned(ImageAlignToText alignment)
        {
            return alignment == ImageAlignToText.TopLeft || alignment == ImageAlignToText.TopCenter || alignment == ImageAlignToText.TopRight;
        }

        private static bool ImageBottomAligned(ImageAlignToText alignment)
        {
            return alignment == ImageAlignToText.BottomLeft || alignment == ImageAlignToText.BottomCenter || alignment == ImageAlignToText.BottomRight;
        }

        /// <summary>
        /// The caption's bounds: the caption and the image (with the indent between them) form one
        /// block, placed in the bounds by the appearance's alignment (centred by default).
        /// </summary>
        public static Rectangle CalcTextBounds(Rectangle bounds, Size captionSize, Size imageSize, ImageAlignToText alignment, int indent, AppearanceObject appearance)
        {
            // Only one of these can be true. When neither is true (the alignment is in no group),
            // both block dimensions reduce to the caption size and the image takes no space.
            bool beside = ImageLeftAligned(alignment) || ImageRightAligned(alignment);
            bool stacked = ImageTopAligned(alignment) || ImageBottomAligned(alignment);
            // Example: caption 60x14, image 16x16, LeftCenter, indent 4 gives a block 60+4+16 = 80
            // wide and max(14, 16) = 16 high.
            int blockWidth = beside ? captionSize.Width + indent + imageSize.Width : Math.Max(captionSize.Width, stacked ? imageSize.Width : 0);
            int blockHeight = stacked ? captionSize.Height + indent + imageSize.Height : Math.Max(captionSize.Height, beside ? imageSize.Height : 0);

            HorzAlignment h = appearance == null ? HorzAlignment.Default : appearance.TextOptions.HAlignment;
            VertAlignment v = appearance == null ? VertAlignment.Default : appearance.TextOptions.VAlignment;
            // Any value other than Near or Far centres, Default included. In bounds (0,0,100,30)
            // the 80-wide block starts at x = 10. When the block is wider than the bounds, the
            // offset goes negative and the block overhangs both sides.
            int x = h == HorzAlignment.Near ? bounds.Left : h == HorzAlignment.Far ? bounds.Right - blockWidth : bounds.Left + (bounds.Width - blockWidth) / 2;
            // The same 16-high block in a height of 30 starts at y = (30 - 16) / 2 = 7.
            int y = v == VertAlignment.Top ? bounds.Top : v == VertAlignment.Bottom ? bounds.Bottom - blockHeight : bounds.Top + (bounds.Height - blockHeight) / 2;

            // The caption moves past the image only when the image comes first. With right or
            // bottom alignment the image follows the caption, so the caption keeps the block's
            // start.
            if (ImageLeftAligned(alignment))
                x += imageSize.Width + indent;
            if (ImageTopAligned(alignment))
                y += imageSize.Height + indent;
            // This centres the caption across the other axis of the block. In the example y
            // becomes 7 + (16 - 14) / 2 = 8 and x becomes 10 + 20 = 30, so the caption is (30, 8,
            // 60, 14).
            if (beside)
                y += (blockHeight - captionSize.Height) / 2;
            if (stacked)
                x += (blockWidth - captionSize.Width) / 2;
            return new Rectangle(x, y, captionSize.Width, captionSize.Height);
        }

        /// <summary>
        /// The image's bounds next to the given caption bounds: left or right of it (top, centre
        /// or bottom aligned), or above or below it (left, centre or right aligned).
        /// </summary>
        public static Rectangle CalcImageAttachedToTextBounds(Rectangle textBounds, Size imageSize, ImageAlignToText alignment, int indent)
        {
            int x, y;
            if (ImageLeftAligned(alignment) || ImageRightAligned(alignment))
            {
                // With the caption at (30, 8, 60, 14), LeftCenter and indent 4, x = 30 - 4 - 16 =
                // 10. The centred y is 8 + (14 - 16) / 2 = 7, because the division truncates
                // toward zero. The image (10, 7, 16, 16) lands in the block's original spot.
                x = ImageLeftAligned(alignment) ? textBounds.Left - indent - imageSize.Width : textBounds.Right + indent;
                if (alignment == ImageAlignToText.LeftTop || alignment == ImageAlignToText.RightTop)
                    y = textBounds.Top;
                else if (alignment == ImageAlignToText.LeftBottom || alignment == ImageAlignToText.RightBottom)
                    y = textBounds.Bottom - imageSize.Height;
                else
                    y = textBounds.Top + (textBounds.Height - imageSize.Height) / 2;
            }
            else if (ImageTopAligned(alignment) || ImageBottomAligned(alignment))
            {
                y = ImageTopAligned(alignment) ? textBounds.Top - indent - imageSize.Height : textBounds.Bottom + indent;
                if (alignment == ImageAlignToText.TopLeft || alignment == ImageAlignToText.BottomLeft)
                    x = textBounds.Left;
                else if (alignment == ImageAlignToText.TopRight || alignment == ImageAlignToText.BottomRight)
                    x = textBounds.Right - imageSize.Width;
                else
                    x = textBounds.Left + (textBounds.Width - imageSize.Width) / 2;
            }
            else
            {
                // This applies to alignments in none of the four groups. Callers get an empty
                // rectangle here, so they should test for it before drawing.
                return Rectangle.Empty;
            }
            return new Rectangle(new Point(x, y), imageSize);
        }
    }
}
