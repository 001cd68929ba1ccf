using System.Drawing;
using System.Drawing.Imaging;

namespace Solletra.Drawing
{
	/// <summary>
	/// A bitmap wrapper.
	/// </summary>
	public class BitmapWrapper : DisposableBase, IImageData
	{
		private Bitmap Bmp;
		private BitmapData BmpData;

		/// <summary>
		/// Initialize an instance of this class from a System.Drawing.Bitmap instance.
		/// </summary>
		/// <param name="source"></param>
		public BitmapWrapper(Bitmap source)
		{
			this.Bmp = source;
			this.BmpData = source.LockBits(new System.Drawing.Rectangle(0, 0, source.Width, source.Height),
											ImageLockMode.ReadOnly, source.PixelFormat);
		}

		#region IImageData interface implementation

		/// <summary>
		/// Gets the pointer to the data.
		/// </summary>
		public System.IntPtr PData
		{
			get { return this.BmpData.Scan0; }
		}

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		public uint NRows
		{
			get { return (uint)this.BmpData.Height; }
		}

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		public uint NCols
		{
			get { return (uint)this.BmpData.Width; }
		}

		/// <summary>
		/// Gets the image stepBytes number.
		/// </summary>
		public int StepBytes
		{
			// Stride can exceed width times bytes per pixel because of row padding, and it is
			// negative for bottom-up bitmaps.
			get { return this.BmpData.Stride; }
		}

		/// <summary>
		/// Gets the number of <em>bits</em> used for each image pixel.
		/// </summary>
		public int BitsPerPixel
		{
			get { return System.Drawing.Image.GetPixelFormatSize(this.BmpData.PixelFormat); }
		}

		#endregion IImageData interface implementation

		#region IDisposable interface implementation

		/// <summary>
		/// Default implementation.
		/// </summary>
		/// <param name="userCalled"></param>
		protected override void Dispose(bool userCalled)
		{
			if (this.IsDisposed) { return; }

			base.Dispose(userCalled);

			// Bits are unlocked only on explicit disposal. The bitmap itself is not disposed.
			if (userCalled && this.Bmp != null)
			{
				if (this.BmpData != null)
				{
					this.Bmp.UnlockBits(this.BmpData);
					this.Bmp = null;
					this.BmpData = null;
				}
				else
				{
					this.Bmp = null;
				}
			}
		}

		#endregion IDisposable interface implementation
	}
}
