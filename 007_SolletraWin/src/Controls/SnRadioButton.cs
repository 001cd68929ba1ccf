/*
 * The radio-button form of SnCheckEditBase, with round glyphs (Height − 4) pixels across, or null
 * below 16 pixels, cached per height in its own static dictionary. The checked glyph adds a filled
 * dot in the active colour inside the white circle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solletra.Win.Controls
{
	public class SnRadioButton : SnCheckEditBase
	{
		protected static readonly Dictionary<int, Tuple<Bitmap, Bitmap>> _sizedBitmapsCache = new Dictionary<int, Tuple<Bitmap, Bitmap>>();
		protected override Bitmap CreateUncheckedImage()
		{
			if (Height < 16)
				return null;

			var image = new Bitmap(Height - 4, Height - 4);
			var graphics = Graphics.FromImage(image);

			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			// The white fill is painted after the outline on the same rectangle, so it covers
			// whatever part of the outline falls inside.
			graphics.DrawEllipse(BorderPen, 0, 0, image.Width - 1, image.Height - 1);
			graphics.FillEllipse(FillBrush, 0, 0, image.Width - 1, image.Height - 1);

			return image;
		}

		protected override Bitmap CreateCheckedImage()
		{
			if (Height < 16)
				return null;

			var image = new Bitmap(Height - 4, Height - 4);
			var graphics = Graphics.FromImage(image);

			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawEllipse(BorderPen, 0, 0, image.Width - 1, image.Height - 1);
			graphics.FillEllipse(FillBrush, 0, 0, image.Width - 1, image.Height - 1);
			// At height 20 the image is 16×16 and the dot is an 11×11 ellipse starting at (2, 2).
			graphics.FillEllipse(CheckedBackgroundBrush, 2, 2, image.Width - 5, image.Height - 5);

			return image;
		}
		protected override Dictionary<int, Tuple<Bitmap, Bitmap>> SizedBitmapsCache { get; } = _sizedBitmapsCache;
	}
}
