/*
 * Specializes the FreeImage wrapper for single-channel 16-bit unsigned pixels. The base class
 * handles allocation, loading, saving and raw byte access. This class supplies the bit depth, the
 * FreeImage pixel type used to allocate, clone and wrap raw buffers, the choice of save format,
 * and typed pixel reads. ReplaceColors rewrites matching pixels through GetPixel and the base's
 * SetPixelBytes. It also keeps a per-instance list of replacements already applied, so a repeated
 * call is skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Solletra.Drawing.Tiffs;

using FreeImageAPI;

namespace Solletra.Drawing.FreeImages
{
	/// <summary>
	/// Represents an <see cref="IBaseImage"/> that contains unsigned integers.
	/// </summary>
	public class Fi16Gray : FiBase, IImage16uC1Data, IImageData, I16BitGrayImage, IBaseImage, ILockingImage16uC1Data, ILockingImageData, ILockingData
	{
		#region Fields
		#endregion

		#region Properties

		/// <summary>
		/// Fixed at 16. This value drives allocation, the raw-bits wrap, the 2-byte BytesPerPixel
		/// in the base, and the load-time depth check that rejects files of any other depth.
		/// </summary>
		public override int BitsPerPixel
		{
			get { return 16; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Allocates nothing and leaves Tags unset; the clone and factory methods fill in the
		/// bitmap and Tags right after.
		/// </summary>
		private Fi16Gray()
		{
		}
		/// <summary>
		/// Create a <see cref="Fi16Gray"/> that has no data.
		/// </summary>
		public Fi16Gray(int width, int height, SnTiffTags snTiffTags = null)
			: base(width, height, snTiffTags)
		{
		}

		/// <summary>
		/// Create an inner rectangle from an <see cref="IBaseImage"/>.
		/// </summary>
		public Fi16Gray(FiBase image, int topLeftX, int topLeftY, int width, int height)
			: base(image, topLeftX, topLeftY, width, height)
		{
		}

		/// <summary>
		/// Copies an external buffer of nRows by nCols 16-bit pixels, with row pitch stepBytes,
		/// into a new FreeImage bitmap, reading the first buffer row as the top row. Counts above
		/// int.MaxValue make Convert.ToInt32 throw OverflowException. Tags are not assigned here.
		/// </summary>
		public Fi16Gray(IntPtr pData, uint nRows, uint nCols, int stepBytes)
		{
			_fiBitmap = FreeImage.ConvertFromRawBits(pData, FREE_IMAGE_TYPE.FIT_UINT16, Convert.ToInt32(nCols), Convert.ToInt32(nRows), stepBytes, Convert.ToUInt32(this.BitsPerPixel), 0, 0, 0, true);
		}

		#endregion

		#region core
		/// <summary>
		/// Allocate a new 16-bit gray image.
		/// </summary>
		protected override FIBITMAP AllocateImage(int width, int height)
		{
			FIBITMAP fiBitmap = FreeImage.AllocateT(FREE_IMAGE_TYPE.FIT_UINT16, width, height, this.BitsPerPixel, 0, 0, 0);
			return fiBitmap;
		}

		/// <summary>
		/// Clone this image.
		/// </summary>
		/// <returns></returns>
		public I16BitGrayImage CloneImage()
		{
			AssertNotDisposed();
			//Create a new Image of the same dimensions as the original.
			Fi16Gray duplicate = new Fi16Gray();

			//Clone the bitmap.
			duplicate._fiBitmap = FreeImage.Copy(this._fiBitmap, 0, 0, this.Width, this.Height);
			// Only Tags are copied here; the pixel copy above uses the whole-image rectangle
			// (0,0)-(Width,Height).
			CloneImageBase(this, duplicate);
			return duplicate;
		}
		#endregion

		#region Clone methods

		/// <summary>
		/// Clone this image.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return this.CloneImage();
		}

		#endregion

		#region Factory methods


		/// <summary>
		/// Create a new image from the file specified in the parameter.
		/// </summary>
		/// <param name="filename"></param>
		public static Fi16Gray FromFilename(string filename)
		{
			Fi16Gray image = new Fi16Gray();

			FromFilename(image, filename);
			return image;
		}

		/// <summary>
		/// Create a new image from an in-memory byte array.
		/// </summary>
		public static Fi16Gray FromInMemoryFile(byte[] memory)
		{
			Fi16Gray image = new Fi16Gray();

			FromInMemoryFile(image, memory);
			return image;
		}

		public static Fi16Gray FromInMemoryFileLoadFlip(byte[] memory)
		{
			Fi16Gray image = new Fi16Gray();
			FromInMemoryFileLoadFlip(image, memory);
			return image;
		}

		#endregion

		#region Write File

		private SaveParameters LookupSaveParameters(SaveFormat16BitGray format, bool compress)
		{
			// Only PNG is mapped here; any other format reaching this lookup throws
			// UnexpectedCaseException. TIFF never arrives because Save and SaveToMemory handle it
			// first.
			if (format == SaveFormat16BitGray.Gray16Png) { return new SaveParameters(FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_SAVE_FLAGS.DEFAULT); }
			else { throw new UnexpectedCaseException(); }
		}

		public void Save(SaveFormat16BitGray format, bool attemptCompression, string filename, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			SnAssert.NotNull(filename);

			// TIFF goes through the base TIFF writer with GRAY_16, where attemptCompression picks
			// tiffType or no compression; other formats go to FreeImage's own saver.
			if (format == SaveFormat16BitGray.Gray16Tiff)
			{
				base.Save(SnTiffHandler.TiffImageType.GRAY_16, attemptCompression, filename, tiffType, tiffTiles);
				return;
			}
			else
			{
				SaveParameters parms = LookupSaveParameters(format, attemptCompression);
				this.Save(parms, filename);
			}
		}
		#endregion

		#region SaveToMemory
		public byte[] SaveToMemory(SaveFormat16BitGray format, bool attemptCompression, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			byte[] image = null;
			if (format == SaveFormat16BitGray.Gray16Tiff)
			{
				image = base.SaveToMemory(SnTiffHandler.TiffImageType.GRAY_16, attemptCompression, tiffType, tiffTiles);
				return image;
			}
			else
			{
				SaveParameters parms = LookupSaveParameters(format, attemptCompression);
				image = this.SaveToMemory(parms);
				return image;
			}
		}

		#endregion

		#region Other methods
		public ushort GetPixel(Point pt)
		{
			return this.GetPixel(pt.X, pt.Y);
		}

		public unsafe ushort GetPixel(int x, int y)
		{
			base.AssertNotDisposed();

			int width = this.Width;
			int height = this.Height;
			if (x < 0 || x >= width) { throw new ArgumentOutOfRangeException("x"); }
			if (y < 0 || y >= height) { throw new ArgumentOutOfRangeException("y"); }

			// Takes scanline y from FreeImage and offsets x ushorts into it, so the value follows
			// FreeImage's row order, which FlipVertical reverses.
			return *((ushort*)FreeImage.GetScanLine(_fiBitmap, y).ToPointer() + x);
		}

		/// <summary>
		/// Pairs (old, new) already applied by ReplaceColors on this instance; other pixel writes
		/// do not touch this list.
		/// </summary>
		List<Tuple<ushort, ushort>> _replacedColors = new List<Tuple<ushort, ushort>>();
		public bool IsReplacedColors(ushort oldColor, ushort newColor)
		{
			bool result = false;
			if (_replacedColors != null)
			{
				result = _replacedColors.Where(replaced => replaced.Item1 == oldColor && replaced.Item2 == newColor).Any();
			}
			return result;
		}
		public void ReplaceColors(ushort oldColor, ushort newColor)
		{
			if (IsReplacedColors(oldColor, newColor))
			{	//No need to replace what's already been done.
				return;
			}

			int width = this.Width;
			int height = this.Height;
			// BitConverter uses machine byte order, which matches how GetPixel reads the ushort
			// back through a pointer.
			byte[] newBytes = BitConverter.GetBytes(newColor);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					if (this.GetPixel(x, y) == oldColor)
					{
						this.SetPixelBytes(x, y, newBytes);
					}
				}
			}

			if (_replacedColors == null) { _replacedColors = new List<Tuple<ushort, ushort>>(); }
			// A record (newColor, X) stops holding once pixels of newColor exist again, so it is
			// dropped to let a later ReplaceColors(newColor, X) run. Example: pixels [5,7,5] and
			// ReplaceColors(5,9) give [9,7,9] and record (5,9); repeating that call returns at
			// once. ReplaceColors(9,5) then removes (5,9), because its Item1 is 5, and records
			// (9,5).
			_replacedColors.RemoveAll(replaced => replaced.Item1 == newColor);
			_replacedColors.Add(new Tuple<ushort, ushort>(oldColor, newColor));
		}
		#endregion

		public override SnTiffHandler.TiffImageType TiffImageType
		{
			get { return SnTiffHandler.TiffImageType.GRAY_16; }
		}
	}
}
