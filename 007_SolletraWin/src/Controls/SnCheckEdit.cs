/*
 * A check box whose glyphs are square bitmaps drawn to fit the control's height. The static
 * factory methods build an image of (height − 4) pixels square, or null below 16 pixels. The base
 * class stores these glyphs per height in this class's own static cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Solletra.Win.Controls
{
    public class SnCheckEdit : SnCheckEditBase
	{
		Bitmap _uncheckedImage;
		Bitmap _checkedImage;

		/// <summary>
		/// This cache is shared by every SnCheckEdit, and it is separate from SnRadioButton's so
		/// square and round glyphs never mix.
		/// </summary>
		protected static readonly Dictionary<int, Tuple<Bitmap, Bitmap>> _sizedBitmapsCache = new Dictionary<int, Tuple<Bitmap, Bitmap>>();


		public Bitmap UncheckedImage
		{
			get
			{
				// The bitmap is built once, at the height in effect on first access, and is kept
				// apart from the cached glyphs, so a later resize does not refresh it.
				if (_uncheckedImage == null)
					_uncheckedImage = CreateUncheckedImage();
				return _uncheckedImage;
			}
		}
		protected override Bitmap CreateUncheckedImage()
		{
			return CreateUncheckedImage(Height);
		}

		
		public Bitmap CheckedImage
		{
			get
			{
				if (_checkedImage == null)
					_checkedImage = CreateCheckedImage();
				return _checkedImage;
			}
		}
		protected override Bitmap CreateCheckedImage()
		{
			return CreateCheckedImage(Height);
		}

		/// <summary>
		/// At height 20 the image is 16×16. The border spans pixels 0 to 15, the coloured fill
		/// covers 12×12 starting at (2, 2), and the check mark runs through (4, 8), (8, 10) and
		/// (11, 3).
		/// </summary>
		public static Bitmap CreateCheckedImage(int height)
		{
			if (height < 16)
				return null;

            var image = new Bitmap (height - 4, height - 4);
			var graphics = Graphics.FromImage(image);
			graphics.Clear(FillColor);

			graphics.DrawRectangle(BorderPen, 0, 0, image.Width - 1, image.Height - 1);
			graphics.FillRectangle(CheckedBackgroundBrush, 2, 2, image.Width - 4, image.Height - 4);
			var points = new Point[3];
			points[0] = new Point (4, image.Height / 2);
			points[1] = new Point(image.Width / 2, image.Height - 6);
			points[2] = new Point(image.Width - 5, 3);
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.DrawLines(CheckedPen, points);

			return image;
		}


		public static Bitmap CreateUncheckedImage(int height)
		{
			if (height < 16)
				return null;

			var image = new Bitmap(height - 4, height - 4);
			var graphics = Graphics.FromImage(image);
			graphics.Clear(FillColor);
			graphics.DrawRectangle(BorderPen, 0, 0, image.Width - 1, image.Height - 1);

			return image;
		}


        protected override Dictionary<int, Tuple<Bitmap, Bitmap>> SizedBitmapsCache { get; } = _sizedBitmapsCache;
    }
}
