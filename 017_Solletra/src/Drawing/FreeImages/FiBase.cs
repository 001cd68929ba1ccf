/*
 * Wraps a native FreeImage bitmap handle together with SnTiffTags metadata, giving derived
 * pixel-type classes shared construction, loading, saving, pixel byte access and disposal. Every
 * constructor chains to the parameterless one, which registers the instance with FiDebugger and
 * initializes the native libraries. Derived classes supply the bit depth, the allocator, Clone and
 * the TIFF image type. The base uses BitsPerPixel to size pixel byte offsets and to reject loaded
 * images of another depth. Saving goes either to FreeImage with a format and flags, or to
 * SnTiffHandler with Tags attached; Dispose unloads the handle once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

using Solletra.Diagnostics;
using Solletra.Drawing.Tiffs;

using FreeImageAPI;

namespace Solletra.Drawing.FreeImages
{
	public abstract class FiBase : DisposableBase, IImageData, ICloneable, IBaseImage, ILockingImageData, ILockingData
	{
		#region Fields
		/// <summary>
		/// Native handle owned by this object. It is Zero until a constructor or factory allocates,
		/// copies or loads a bitmap, and Dispose unloads it.
		/// </summary>
		protected FIBITMAP _fiBitmap = FIBITMAP.Zero;

		/// <summary>
		/// Id returned by FiDebugger at construction; ToString uses it when present.
		/// </summary>
		long? _fiDebuggerId = null;

		public string DebugDescription;
		#endregion

		#region Properties

		public SnTiffTags Tags { get; set; }

		public abstract SnTiffHandler.TiffImageType TiffImageType { get; }

		/// <summary>
		/// Integer division of the bit depth: 16 gives 2 and 32 gives 4. Depths below 8 give 0,
		/// unlike StrideInPixels, which clamps the divisor to 1.
		/// </summary>
		int BytesPerPixel
		{
			get { return Convert.ToInt32(this.BitsPerPixel / 8); }
		}

		public abstract int BitsPerPixel { get; }

		/// <summary>
		/// Width in pixels.
		/// </summary>
		public int Width
		{
			get
			{
				AssertNotDisposed();
				return (int)FreeImage.GetWidth(this._fiBitmap);
			}
		}

		/// <summary>
		/// Height in pixels.
		/// </summary>
		public int Height
		{
			get
			{
				AssertNotDisposed();
				return (int)FreeImage.GetHeight(this._fiBitmap);
			}
		}

		public Size Size
		{
			get { return new Size(this.Width, this.Height); }
		}

		/// <summary>
		/// Resolution in the 'X' dimension. 
		/// </summary>
		/// <returns>Resolution in the 'X' dimension.</returns>
		public double XResolution
		{
			get
			{
				AssertNotDisposed();
				return Convert.ToDouble(FreeImage.GetResolutionX(this._fiBitmap));
			}
		}

		/// <summary>
		/// Resolution in the 'Y' dimension. 
		/// </summary>
		/// <returns>Resolution in the 'Y' dimension.</returns>
		public double YResolution
		{
			get
			{
				AssertNotDisposed();
				return Convert.ToDouble(FreeImage.GetResolutionY(this._fiBitmap));
			}
		}

		/// <summary>
		/// Pointer to (0,0) of image data.
		/// </summary>
		/// <returns>pointer to (0,0) of image data.</returns>
		public IntPtr Scan0
		{
			get
			{
				AssertNotDisposed();
				return FreeImage.GetBits(this._fiBitmap);
			}
		}

		/// <summary>
		///	Stride, to project to the next line adjacent to a byte pointer of an image file.
		/// </summary>
		/// <returns> Stride, to project to the next line adjacent to a byte pointer of an image file.</returns>
		public int Stride
		{
			get
			{
				AssertNotDisposed();
				return (int)FreeImage.GetPitch(this._fiBitmap);
			}
		}

		/// <summary>
		/// Width info, to project to the next line adjacent to a byte pointer of an image file.
		/// </summary>
		/// <returns>Width info, to project to the next line adjacent to a byte pointer of an image file.</returns>
		public int StrideInPixels
		{
			// Pitch in bytes divided by bytes per pixel; for example, a 2048-byte pitch at 16 bits
			// gives 1024. The result can exceed Width when rows carry padding.
			get { return this.Stride / Math.Max(this.BitsPerPixel / 8, 1); }
		}

		internal FIBITMAP FiBitmap
		{
			get
			{
				AssertNotDisposed();
				return this._fiBitmap;
			}
		}

		public long? FiDebuggerID { get { return _fiDebuggerId; } }
		#endregion

		#region Interface implementation

		/// <summary>
		/// These interface members are aliases: PData is Scan0, NRows is Height, NCols is Width and
		/// StepBytes is Stride, so they share the disposed check.
		/// </summary>
		public IntPtr PData { get { return this.Scan0; } }

		/// <summary>
		/// Height in pixels.
		/// </summary>
		public uint NRows { get { return (uint)this.Height; } }

		/// <summary>
		/// Width in pixels.
		/// </summary>
		public uint NCols { get { return (uint)this.Width; } }

		/// <summary>
		///	Stride, to project to the next line adjacent to a byte pointer of an image file.
		/// </summary>
		/// <returns> Stride, to project to the next line adjacent to a byte pointer of an image file.</returns>
		public int StepBytes { get { return this.Stride; } }
		#endregion

		#region Constructors
		/// <summary>
		/// Every other constructor reaches this one, so FiDebugger registration and library
		/// initialization happen before any bitmap is allocated, copied or loaded.
		/// </summary>
		protected FiBase()
		{
			_fiDebuggerId = FiDebugger.AddUpdateDelete(this, FiDebugger.Action.Constructor);
			Initialize3rdParty();
		}

		/// <summary>
		/// Create a <see cref="FiBase"/> that has no data.
		/// </summary>
		protected FiBase(int width, int height, SnTiffTags snTiffTags = null)
			: this(snTiffTags)
		{
			// AllocateImage is virtual and runs before the derived constructor body, so overrides
			// may rely only on values such as the constant BitsPerPixel.
			_fiBitmap = SafeAllocateImage(width, height);
			// A second FiDebugger notice, sent once the bitmap exists.
			FiDebugger.AddUpdateDelete(this, FiDebugger.Action.Metadata);
		}

		protected FiBase(SnTiffTags snTiffTags = null)
			: this()
		{
			this.Tags = new SnTiffTags(snTiffTags);
		}

		/// <summary>
		/// Create an interior rectangle from an <see cref="FiBase"/>.
		/// </summary>
		protected FiBase(FiBase image, int topLeftX, int topLeftY, int width, int height)
			: this()
		{
			SnAssert.NotNull(image);
			// The rectangle must lie inside the source. With a source 100 wide, topLeftX 90 and
			// width 10 pass (90+10=100), but width 11 throws.
			if (topLeftX < 0 || width <= 0 || (topLeftX + width) > image.Width) { throw new ArgumentOutOfRangeException("topLeftX or width"); }
			if (topLeftY < 0 || height <= 0 || (topLeftY + height) > image.Height) { throw new ArgumentOutOfRangeException("topLeftY or height"); }

			// Copy takes two corners, not a size, so the second corner is topLeft plus size, just
			// as CloneImage passes (0,0,Width,Height) for a whole image. The result is a separate
			// bitmap.
			_fiBitmap = FreeImage.Copy(image._fiBitmap, topLeftX, topLeftY, topLeftX + width, topLeftY + height);

			SnTiffTags.ManipulationSubTileData sub = new SnTiffTags.ManipulationSubTileData()
			{
				TopLeftX = topLeftX,
				TopLeftY = topLeftY,
				Width = width,
				Height = height
			};

			// The new Tags record the sub-tile rectangle on top of the source image's tags.
			this.Tags = new SnTiffTags(SnTiffTags.ManipulationType.SubTile, sub, image.Tags);
		}
		#endregion

		#region core
		/// <summary>
		/// Clean up this object.
		/// </summary>
		/// <param name="userCalled">true if user called.</param>
		protected override void Dispose(bool userCalled)
		{
			// The guard stops the FiDebugger delete notice and the unload from running twice;
			// base.Dispose still runs on every call.
			if (!this.IsDisposed)
			{
				FiDebugger.AddUpdateDelete(this, FiDebugger.Action.Dispose);
				FreeImage.UnloadEx(ref _fiBitmap);
			}
			base.Dispose(userCalled);
		}
		#endregion

		public override string ToString()
		{
			if (_fiDebuggerId.HasValue)
			{
				// For example, "Fi16Gray#7" for the instance FiDebugger numbered 7.
				return "{0}#{1}".FormatSafe(GetType().Name, _fiDebuggerId.Value);
			}
			return base.ToString();
		}
		private FIBITMAP SafeAllocateImage(int width, int height)
		{
			FIBITMAP fiBitmap = FIBITMAP.Zero;

			fiBitmap = AllocateImage(width, height);
			// A failed allocation comes back as a null handle rather than an exception, so it is
			// turned into UnableToAllocateImageException with the requested size.
			if (fiBitmap.IsNull || fiBitmap == FIBITMAP.Zero)
			{
				throw new UnableToAllocateImageException("Cannot allocate new image. FiBase.SafeAllocateImage(width={0}, height={1})", width, height);
			}

			return fiBitmap;
		}

		protected abstract FIBITMAP AllocateImage(int width, int height);

		public abstract object Clone();

		#region Clone

		protected static void CloneImageBase(FiBase source, FiBase duplicate)
		{
			// Copies only Tags; the caller has already put its own copy of the bitmap into the
			// duplicate.
			duplicate.Tags = new SnTiffTags(source.Tags);
		}
		#endregion

		#region Factory methods

		/// <summary>
		/// Create a new image from the file specified in the parameter.
		/// </summary>
		/// <param name="filename"></param>
		protected static void FromFilename(FiBase result, string filename)
		{
			if (File.Exists(filename) == false) { throw new FileNotFoundException("Image File Not Found", filename); }

			// The format is detected from the file content, not the extension. Only TIFF files
			// have their tags read; every other format gets empty Tags.
			FREE_IMAGE_FORMAT format = FreeImage.GetFileType(filename, 0);
			result._fiBitmap = FreeImage.Load(format, filename, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
			if (format == FREE_IMAGE_FORMAT.FIF_TIFF)
			{
				result.Tags = SnTiffTags.ReadTags(filename);
				if (result.Tags == null) { result.Tags = new SnTiffTags(); }
			}
			else
			{
				result.Tags = new SnTiffTags();
			}

			// These checks run after Tags are set. A load that produced no pixel data throws, and
			// so does any depth other than this class's; for example, an 8-bit PNG loaded as
			// Fi16Gray throws because 8 is not 16.
			if (result.Scan0 == IntPtr.Zero) { throw new InvalidOperationException("Unable to load HDR image from file."); }
			if (FreeImage.GetBPP(result._fiBitmap) != result.BitsPerPixel) { throw new InvalidOperationException(string.Format("Image file \"{0}\" is {1} bits per channel instead of {2}.", filename, FreeImage.GetBPP(result._fiBitmap), result.BitsPerPixel)); }
		}

		protected static void FrameFromMultiPageTiff(FiBase result, FIMULTIBITMAP multi, int frameIndex)
		{
			FIBITMAP multiFrame = FreeImage.LockPage(multi, frameIndex);
			// The locked page is valid only until UnlockPage, so it is cloned first. Unlocking
			// with false leaves the multi-page bitmap unchanged, and the clone is flipped just as
			// in FromInMemoryFileLoadFlip.
			result._fiBitmap = FreeImage.Clone(multiFrame);
			result.FlipVertical();
			FreeImage.UnlockPage(multi, multiFrame, false);
		}
		public static FIMULTIBITMAP MultiBitmapTiffFromStream(Stream stream)
		{
			FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_TIFF;
			// The format is forced to TIFF and passed by ref, as the API requires.
			FIMULTIBITMAP multi = FreeImage.OpenMultiBitmapFromStream(stream, ref format, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
			return multi;
		}

		/// <summary>
		/// Create a new image from an in-memory byte array.
		/// </summary>
		protected static unsafe void FromInMemoryFile(FiBase result, byte[] memory)
		{
			// Pins the array so the garbage collector cannot move it while FreeImage reads through
			// the raw pointer. All FreeImage use of the buffer stays inside this block.
			fixed (byte* fixPtr = memory)
			{
				FIMEMORY fiMem = FreeImage.OpenMemory((IntPtr)fixPtr, Convert.ToUInt32(memory.Length));
				FREE_IMAGE_FORMAT format = FreeImage.GetFileTypeFromMemory(fiMem, memory.Length);
				result._fiBitmap = FreeImage.LoadFromMemory(format, fiMem, FREE_IMAGE_LOAD_FLAGS.DEFAULT);
				// LoadFromMemory decodes into its own bitmap, so the memory stream can be closed
				// before the checks below.
				FreeImage.CloseMemory(fiMem);
				if (format == FREE_IMAGE_FORMAT.FIF_TIFF)
				{
					result.Tags = SnTiffTags.ReadTags(memory);
					if (result.Tags == null) { result.Tags = new SnTiffTags(); }
				}
				else { result.Tags = new SnTiffTags(); }

				if (result.Scan0 == IntPtr.Zero) { throw new InvalidOperationException("Unable to load HDR image from memory."); }
				if (FreeImage.GetBPP(result._fiBitmap) != result.BitsPerPixel) { throw new InvalidOperationException(string.Format("In-memory image is {0} bits per channel instead of {1}.", FreeImage.GetBPP(result._fiBitmap), result.BitsPerPixel)); }
			}
		}

		protected static void FromInMemoryFileLoadFlip(FiBase result, byte[] memory)
		{
			FromInMemoryFile(result, memory);
			// Reverses the row order after loading, so GetScanLine indices refer to the opposite
			// rows.
			if (result != null) { result.FlipVertical(); }
		}
		#endregion

		#region Write File
		protected struct SaveParameters
		{
			public SaveParameters(FREE_IMAGE_FORMAT aFif, FREE_IMAGE_SAVE_FLAGS aFlags) { fif = aFif; flags = aFlags; }

			public FREE_IMAGE_FORMAT fif;
			public FREE_IMAGE_SAVE_FLAGS flags;
		}

		protected void Save(SaveParameters parameters, string filename)
		{
			AssertNotDisposed();

			// FreeImage reports failure by returning false, which is turned here into an
			// InvalidOperationException naming the file.
			if (!FreeImage.Save(parameters.fif, _fiBitmap, filename, parameters.flags)) { throw new InvalidOperationException(string.Format("Unable to save image to file \"{0}\".", filename)); }
		}

		protected void Save(SnTiffHandler.TiffImageType tiffImageType, bool attemptCompression, string filename, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			this.AssertNotDisposed();

			TiffHandler.TiffTags tiffTags = SnTiffHandler.CreateTiffTags(tiffImageType, this.Width, this.Height, this.XResolution, this.YResolution, null, null);

			// The TIFF base tags come from the current size and resolution, and Tags are written
			// alongside them. Compression is tiffType only when attemptCompression is true,
			// otherwise None.
			SnTiffHandler.WriteSnMainTiffFile(this._fiBitmap, tiffTags, this.Tags, filename, attemptCompression ? tiffType : TiffHandler.TiffCompression.None, tiffTiles);
		}
		#endregion

		#region SaveToMemory
		protected byte[] SaveToMemory(SaveParameters parameters)
		{
			AssertNotDisposed();

			// Allocate an FreeImage-owned memory stream
			FIMEMORY hmem = FreeImage.OpenMemory(IntPtr.Zero, 0);
			// The stream is closed before throwing, so a failed save does not leave it open.
			if (!FreeImage.SaveToMemory(parameters.fif, _fiBitmap, hmem, parameters.flags)) { FreeImage.CloseMemory(hmem); throw new InvalidOperationException("Unable to save image to memory."); }

			uint bufferNumBytes = 0;
			IntPtr imageData = new IntPtr();

			// AcquireMemory yields a pointer into FreeImage's buffer that stays valid only until
			// CloseMemory, so the bytes are copied into a managed array first.
			FreeImage.AcquireMemory(hmem, ref imageData, ref bufferNumBytes);
			int buffer_size = Convert.ToInt32(bufferNumBytes);
			byte[] data = new byte[buffer_size];
			Marshal.Copy(imageData, data, 0, buffer_size);
			FreeImage.CloseMemory(hmem);

			return data;
		}

		protected byte[] SaveToMemory(SnTiffHandler.TiffImageType tiffImageType, bool attemptCompression, TiffHandler.TiffCompression tiffType = TiffHandler.TiffCompression.AdobeDeflate, bool tiffTiles = true)
		{
			this.AssertNotDisposed();

			TiffHandler.TiffTags tiffTags = SnTiffHandler.CreateTiffTags(tiffImageType, this.Width, this.Height, this.XResolution, this.YResolution, null, null);

			return SnTiffHandler.WriteSnMainTiffFile(this._fiBitmap, tiffTags, this.Tags, attemptCompression ? tiffType : TiffHandler.TiffCompression.None, tiffTiles);
		}
		#endregion

		#region Other methods
		public bool IsGreyscale()
		{
			this.AssertNotDisposed();

			// Up to 8 bits, FreeImage's own grayscale test is used; higher depths count as gray
			// when the red, green and blue masks are all zero.
			if (FreeImage.GetBPP(this._fiBitmap) <= 8)
			{
				return FreeImage.IsGreyscaleImage(this._fiBitmap);
			}

			//For 16-bits+ 
			return ((FreeImage.GetRedMask(this._fiBitmap) == 0) && (FreeImage.GetGreenMask(this._fiBitmap) == 0) && (FreeImage.GetBlueMask(this._fiBitmap) == 0));
		}
		public Bitmap GetBitmap()
		{
			AssertNotDisposed();
			Bitmap result = null;

			if (_fiBitmap != FIBITMAP.Zero)
			{
				result = FreeImage.GetBitmap(_fiBitmap);
				// The Bitmap carries its own copy of Tags in Tag; a Zero handle gives null.
				if (result != null) { result.Tag = new SnTiffTags(this.Tags); }
			}

			return result;
		}

		protected byte[] GetPixelsBytes(System.Drawing.Point pt, int xPixelCount) { return GetPixelsBytes(pt.X, pt.Y, xPixelCount); }
		internal unsafe byte[] GetPixelsBytes(int x, int y, int xPixelCount)
		{
			AssertNotDisposed();

			int width = this.Width;
			int height = this.Height;
			// The run must fit in row y: width 100 with x 98 and count 3 reaches 101 and throws.
			// The byte offset is x times BytesPerPixel, so x 10 at 16 bits starts 20 bytes into
			// the scanline.
			if (x < 0 || (x + xPixelCount) > width) { throw new ArgumentOutOfRangeException("x"); }
			if (y < 0 || y >= height) { throw new ArgumentOutOfRangeException("y"); }
			if (xPixelCount < 1) { throw new ArgumentOutOfRangeException("xPixelCount"); }

			byte[] result = null;

			try
			{
				int size = BytesPerPixel * xPixelCount;
				result = new byte[size];

				Marshal.Copy((IntPtr)((byte*)FreeImage.GetScanLine(this._fiBitmap, y).ToPointer() + (x * BytesPerPixel)), result, 0, size);
			}
			catch (Exception exc)
			{
				// A failure during the copy is traced and yields null instead of throwing, so
				// callers must handle a null result.
				SnTrace.WriteLine(exc);
				result = null;
			}

			return result;
		}

		protected byte[] GetPixelBytes(System.Drawing.Point pt) { return GetPixelBytes(pt.X, pt.Y); }
		protected byte[] GetPixelBytes(int x, int y) { return GetPixelsBytes(x, y, 1); }

		protected void SetPixelsBytes(System.Drawing.Point pt , int xPixelCount, byte[] bytes) { SetPixelsBytes(pt.X, pt.Y, xPixelCount, bytes); }
		protected unsafe void SetPixelsBytes(int x, int y, int xPixelCount, byte[] bytes)
		{
			AssertNotDisposed();
			SnAssert.NotNull(bytes);

			int width = this.Width;
			int height = this.Height;
			if (x < 0 || (x + xPixelCount) > width) { throw new ArgumentOutOfRangeException("x"); }
			if (y < 0 || y >= height) { throw new ArgumentOutOfRangeException("y"); }
			if (xPixelCount < 1) { throw new ArgumentOutOfRangeException("xPixelCount"); }
			// bytes must hold at least BytesPerPixel*xPixelCount bytes; any extra bytes are
			// ignored.
			if (bytes.Length < (BytesPerPixel * xPixelCount)) { throw new ArgumentOutOfRangeException("bytes"); }

			try
			{
				int size = BytesPerPixel * xPixelCount;
				Marshal.Copy(bytes, 0, (IntPtr)((byte*)FreeImage.GetScanLine(this._fiBitmap, y).ToPointer() + (x * BytesPerPixel)), size);
			}
			catch (Exception exc)
			{
				// Failures during the write are traced and not rethrown.
				SnTrace.WriteLine(exc);
			}
		}

		protected void SetPixelBytes(System.Drawing.Point pt, byte[] bytes) { SetPixelBytes(pt.X, pt.Y, bytes); }
		protected void SetPixelBytes(int x, int y, byte[] bytes) { SetPixelsBytes(x, y, 1, bytes); }
		#endregion

		public void FlipVertical()
		{
			AssertNotDisposed();

			FreeImage.FlipVertical(_fiBitmap);
		}

		#region 3rd Party Initialization DLL's
		public static void Initialize3rdParty()
		{
			// Called from every constructor; it prepares SnTiffTags first, then loads the
			// FreeImage assembly.
			SnTiffTags.Initialize3rdParty();
			// FreeImage.dll, FreeImageNET.dll
			InitializeFreeImage();
		}
		static void InitializeFreeImage()
		{
			Solletra.Externals.PathAndAssemblyInitialization.InitializeAssembly("FreeImage");
		}
		#endregion

		#region Thread Locking

		public void Lock()
		{
		}

		public void Unlock()
		{
		}
		#endregion
	}
}
