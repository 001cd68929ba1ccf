using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.Drawing
{
	/// <summary>
	/// A Bitmap8 gray wrapper.
	/// </summary>
	public class Bitmap8GrayWrapper : BitmapWrapper, IImage8uC1Data
	{
		/// <summary>
		/// Initialize an instance of this class from a System.Drawing.Bitmap instance; in fact, the input
		/// pixel format <strong>must be</strong> System.Drawing.Imaging.PixelFormat.Format8bppIndexed.
		/// </summary>
		/// <param name="source">An 8bits per pixel gray bitmap.</param>
		/// <exception cref="System.ArgumentException">If argument is not Format8bppIndexed.</exception>
		public Bitmap8GrayWrapper(Bitmap source)
			:
			base(source)
		{
			if (source.PixelFormat != PixelFormat.Format8bppIndexed)
			{
				throw new ArgumentException("Bitmap pixel format not compatible with Bitmap8GrayWrapper.");
			}
		}
	}
}
