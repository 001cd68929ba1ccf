using System;
using System.Drawing;

using Solletra.Drawing.Tiffs;

using FreeImageAPI;

namespace Solletra.Drawing.FreeImages
{
	/// <summary>
	/// Represents an <see cref="IBaseImage"/> that contains unsigned integers.
	/// </summary>
	public class Fi32Labeled : FiBase, IImage32uC1Data, IImageData, I32BitLabeledImage, IBaseImage, ILockingImage32uC1Data, ILockingImageData, ILockingData
	{
		#region Fields

		#endregion

		#region Properties

		/// <summary>
		/// Gets this image's number of bits per pixel.
		/// </summary>
		/// <returns>Image's number of bits per pixel.</returns>
		public override int BitsPerPixel
		{
			get { return 32; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Used only by the factory and clone methods, which assign _fiBitmap and Tags themselves
		/// after construction.
		/// </summary>
		private Fi32Labeled()
		{
		}
		/// <summary>
		/// Create a <see cref="Fi32Labeled"/> that has no data.
		/// </summary>
		public Fi32Labeled(int width, int height, SnTiffTags snTiffTags = null)
			: base(width, height, snTiffTags)
		{
		}
		/// <summary>
		/// Create an inner rectangle from an <see cref="IBaseImage"/>.
		/// </summary>
		public Fi32Labeled(FiBase image, int topLeftX, int topLeftY, int width, int height)
			: base(image, topLeftX, topLeftY, width, height)
		{
		}
		#endregion

		#region core
		/// <summary>
		/// Allocate a new 32-bit labeled image.
		/// </summary>
		protected override FIBITMAP AllocateImage(int width, int height)
		{
			// FIT_BITMAP at 32 bits per pixel keeps each label as one 4-byte pixel; no palette or
			// colour masks are given, so the values are plain integers.
			FIBITMAP fiBitmap = FreeImage.AllocateT(FREE_IMAGE_TYPE.FIT_BITMAP, width, height, this.BitsPerPixel, 0, 0, 0);
			return fiBitmap;
		}

		/// <summary>
		/// Clone this image.
		/// </summary>
		/// <returns></returns>
		public I32BitLabeledImage CloneImage()
		{
			// The copy spans the whole image, so the duplicate owns its own bitmap and disposing
			// one image leaves the other intact.
			AssertNotDisposed();
			//Create a new Image of the same dimensions as the original.
			Fi32Labeled duplicate = new Fi32Labeled();
			//Clone the bitmap.
			duplicate._fiBitmap = FreeImage.Copy(this._fiBitmap, 0, 0, this.Width, this.Height);
			// Tags are copied after the bitmap so the duplicate carries the same metadata as the
			// source.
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
			return CloneImage();
		}

		#endregion

		#region Factory methods


		/// <summary>
		/// Create a new image from the file specified in the parameter.
		/// </summary>
		/// <param name="filename"></param>
		public static Fi32Labeled FromFilename(string filename)
		{
			Fi32Labeled image = new Fi32Labeled();

			FromFilename(image, filename);
			return image;
		}
		/// <summary>
		/// Create a new image from an in-memory byte array.
		/// </summary>
		public static Fi32Labeled FromInMemoryFile(byte[] memory)
		{
			Fi32Labeled image = new Fi32Labeled();
			FromInMemoryFile(image, memory);
			return image;
		}

		/// <summary>
		/// Loads like FromInMemoryFile and then flips the rows, for callers whose buffers store
		/// rows in the opposite order.
		/// </summary>
		public static Fi32Labeled FromInMemoryFileLoadFlip(byte[] memory)
		{
			Fi32Labeled image = new Fi32Labeled();
			FromInMemoryFileLoadFlip(image, memory);
			return image;
		}

		#endregion

		#region Write File


		/// <summary>
		/// Only PNG goes through this table; TIFF is handled by Save and SaveToMemory before it
		/// gets here, so any other format throws. The compress flag is not used for PNG.
		/// </summary>
		private SaveParameters LookupSaveParameters(SaveFormat32BitLabeled format, bool compress)
		{
			if (format == SaveFormat32BitLabeled.Gray32Png) { return new SaveParameters(FREE_IMAGE_FORMAT.FIF_PNG, FREE_IMAGE_SAVE_FLAGS.DEFAULT); }
			else { throw new UnexpectedCaseException(); }
		}

		/// <summary>
		/// TIFF output goes through the shared writer so the metadata tags are written; other
		/// formats fall back to a plain FreeImage save.
		/// </summary>
		public void Save(SaveFormat32BitLabeled format, bool attemptCompression, string filename, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			SnAssert.NotNull(filename);

			if (format == SaveFormat32BitLabeled.Gray32Tiff)
			{
				base.Save(SnTiffHandler.TiffImageType.LABELED_32, attemptCompression, filename, tiffType, tiffTiles);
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
		/// <summary>
		/// Same format split as Save, but the encoded file is returned as a byte array instead of
		/// being written to disk.
		/// </summary>
		public byte[] SaveToMemory(SaveFormat32BitLabeled format, bool attemptCompression, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			byte[] image = null;
			if (format == SaveFormat32BitLabeled.Gray32Tiff)
			{
				image = base.SaveToMemory(SnTiffHandler.TiffImageType.LABELED_32, attemptCompression, tiffType, tiffTiles);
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
		public uint GetPixel(Point pt)
		{
			return this.GetPixel(pt.X, pt.Y);
		}

		public unsafe uint GetPixel(int x, int y)
		{
			base.AssertNotDisposed();

			int width = this.Width;
			int height = this.Height;
			// Bounds are checked here because the read below is a raw pointer access with no
			// checking of its own.
			if (x < 0 || x >= width) { throw new ArgumentOutOfRangeException("x"); }
			if (y < 0 || y >= height) { throw new ArgumentOutOfRangeException("y"); }

			// Reads four bytes at column x of scan line y; the offset is counted in uint steps, so
			// x = 3 reads bytes 12 to 15 of that line.
			return *((uint*)FreeImage.GetScanLine(_fiBitmap, y).ToPointer() + x);
		}
		#endregion

		public override SnTiffHandler.TiffImageType TiffImageType
		{
			get { return SnTiffHandler.TiffImageType.LABELED_32; }
		}
	}
}
