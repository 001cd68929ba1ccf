// Stand-in for FreeImageNET (FreeImageAPI.FreeImage): the calls 017's FreeImages and Tiffs make,
// each handed on to Debian's libfreeimage.so.3 through P/Invoke.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FreeImageAPI
{
    /// <summary>
    /// Wraps native FreeImage calls one-for-one, putting each raw handle into an FIBITMAP, FIMEMORY
    /// or FIMULTIBITMAP value and turning native integer results into bools. Multi-page images are
    /// loaded from a FreeImage memory stream. That stream is kept in a shared, locked dictionary
    /// keyed by the multi-page handle and is closed only when CloseMultiBitmap receives that same
    /// handle. GetBitmap turns a bitmap into a GDI+ Bitmap, converting non-standard types first and
    /// freeing that temporary copy afterwards.
    /// </summary>
    public static class FreeImage
    {
        private const string Lib = "libfreeimage.so.3";

        /// <summary>Memory streams behind open multi-page bitmaps, closed with them.</summary>
        private static readonly Dictionary<IntPtr, IntPtr> MultiBitmapMemory = new Dictionary<IntPtr, IntPtr>();

        #region Native

        [DllImport(Lib)] private static extern IntPtr FreeImage_AllocateT(FREE_IMAGE_TYPE type, int width, int height, int bpp, uint red, uint green, uint blue);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Clone(IntPtr dib);
        [DllImport(Lib)] private static extern void FreeImage_Unload(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Load(FREE_IMAGE_FORMAT fif, [MarshalAs(UnmanagedType.LPStr)] string filename, int flags);
        [DllImport(Lib)] private static extern int FreeImage_Save(FREE_IMAGE_FORMAT fif, IntPtr dib, [MarshalAs(UnmanagedType.LPStr)] string filename, int flags);
        [DllImport(Lib)] private static extern FREE_IMAGE_FORMAT FreeImage_GetFileType([MarshalAs(UnmanagedType.LPStr)] string filename, int size);
        [DllImport(Lib)] private static extern IntPtr FreeImage_OpenMemory(IntPtr data, uint size);
        [DllImport(Lib)] private static extern void FreeImage_CloseMemory(IntPtr stream);
        [DllImport(Lib)] private static extern uint FreeImage_WriteMemory(byte[] buffer, uint size, uint count, IntPtr stream);
        [DllImport(Lib)] private static extern int FreeImage_SeekMemory(IntPtr stream, int offset, int origin);
        [DllImport(Lib)] private static extern int FreeImage_AcquireMemory(IntPtr stream, ref IntPtr data, ref uint size);
        [DllImport(Lib)] private static extern FREE_IMAGE_FORMAT FreeImage_GetFileTypeFromMemory(IntPtr stream, int size);
        [DllImport(Lib)] private static extern IntPtr FreeImage_LoadFromMemory(FREE_IMAGE_FORMAT fif, IntPtr stream, int flags);
        [DllImport(Lib)] private static extern int FreeImage_SaveToMemory(FREE_IMAGE_FORMAT fif, IntPtr dib, IntPtr stream, int flags);
        [DllImport(Lib)] private static extern IntPtr FreeImage_LoadMultiBitmapFromMemory(FREE_IMAGE_FORMAT fif, IntPtr stream, int flags);
        [DllImport(Lib)] private static extern int FreeImage_CloseMultiBitmap(IntPtr bitmap, int flags);
        [DllImport(Lib)] private static extern IntPtr FreeImage_LockPage(IntPtr bitmap, int page);
        [DllImport(Lib)] private static extern void FreeImage_UnlockPage(IntPtr bitmap, IntPtr page, int changed);
        [DllImport(Lib)] private static extern FREE_IMAGE_TYPE FreeImage_GetImageType(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetBPP(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetWidth(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetHeight(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetPitch(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_GetBits(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_GetScanLine(IntPtr dib, int scanline);
        [DllImport(Lib)] private static extern uint FreeImage_GetDotsPerMeterX(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetDotsPerMeterY(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetRedMask(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetGreenMask(IntPtr dib);
        [DllImport(Lib)] private static extern uint FreeImage_GetBlueMask(IntPtr dib);
        [DllImport(Lib)] private static extern int FreeImage_GetColorType(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_Copy(IntPtr dib, int left, int top, int right, int bottom);
        [DllImport(Lib)] private static extern int FreeImage_FlipVertical(IntPtr dib);
        [DllImport(Lib)] private static extern IntPtr FreeImage_ConvertToStandardType(IntPtr src, int scaleLinear);

        #endregion

        public static FIBITMAP AllocateT(FREE_IMAGE_TYPE type, int width, int height, int bpp, uint red_mask, uint green_mask, uint blue_mask)
        {
            return new FIBITMAP(FreeImage_AllocateT(type, width, height, bpp, red_mask, green_mask, blue_mask));
        }

        public static FIBITMAP Clone(FIBITMAP dib) => new FIBITMAP(FreeImage_Clone(dib.Handle));

        public static FIBITMAP Copy(FIBITMAP dib, int left, int top, int right, int bottom)
        {
            return new FIBITMAP(FreeImage_Copy(dib.Handle, left, top, right, bottom));
        }

        public static void Unload(FIBITMAP dib)
        {
            if (!dib.IsNull)
            {
                FreeImage_Unload(dib.Handle);
            }
        }

        /// <summary>Unloads and clears the handle, so a second call does nothing.</summary>
        public static void UnloadEx(ref FIBITMAP dib)
        {
            Unload(dib);
            dib = FIBITMAP.Zero;
        }

        public static FIBITMAP Load(FREE_IMAGE_FORMAT fif, string filename, FREE_IMAGE_LOAD_FLAGS flags)
        {
            return new FIBITMAP(FreeImage_Load(fif, filename, (int)flags));
        }

        public static bool Save(FREE_IMAGE_FORMAT fif, FIBITMAP dib, string filename, FREE_IMAGE_SAVE_FLAGS flags)
        {
            return FreeImage_Save(fif, dib.Handle, filename, (int)flags) != 0;
        }

        public static FREE_IMAGE_FORMAT GetFileType(string filename, int size) => FreeImage_GetFileType(filename, size);

        public static FIMEMORY OpenMemory(IntPtr data, uint size_in_bytes) => new FIMEMORY(FreeImage_OpenMemory(data, size_in_bytes));

        public static void CloseMemory(FIMEMORY stream) => FreeImage_CloseMemory(stream.Handle);

        public static bool AcquireMemory(FIMEMORY stream, ref IntPtr data, ref uint size_in_bytes)
        {
            return FreeImage_AcquireMemory(stream.Handle, ref data, ref size_in_bytes) != 0;
        }

        public static FREE_IMAGE_FORMAT GetFileTypeFromMemory(FIMEMORY stream, int size) => FreeImage_GetFileTypeFromMemory(stream.Handle, size);

        public static FIBITMAP LoadFromMemory(FREE_IMAGE_FORMAT fif, FIMEMORY stream, FREE_IMAGE_LOAD_FLAGS flags)
        {
            return new FIBITMAP(FreeImage_LoadFromMemory(fif, stream.Handle, (int)flags));
        }

        public static bool SaveToMemory(FREE_IMAGE_FORMAT fif, FIBITMAP dib, FIMEMORY stream, FREE_IMAGE_SAVE_FLAGS flags)
        {
            return FreeImage_SaveToMemory(fif, dib.Handle, stream.Handle, (int)flags) != 0;
        }

        /// <summary>
        /// Copies the stream into a FreeImage memory stream that stays open until
        /// <see cref="CloseMultiBitmap"/>; an unknown format is read from the data.
        /// </summary>
        public static FIMULTIBITMAP OpenMultiBitmapFromStream(Stream stream, ref FREE_IMAGE_FORMAT format, FREE_IMAGE_LOAD_FLAGS flags)
        {
            byte[] bytes;
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                bytes = copy.ToArray();
            }

            IntPtr memory = FreeImage_OpenMemory(IntPtr.Zero, 0);
            FreeImage_WriteMemory(bytes, 1, (uint)bytes.Length, memory);
            FreeImage_SeekMemory(memory, 0, 0);
            if (format == FREE_IMAGE_FORMAT.FIF_UNKNOWN)
            {
                format = FreeImage_GetFileTypeFromMemory(memory, bytes.Length);
                FreeImage_SeekMemory(memory, 0, 0);
            }

            IntPtr multi = FreeImage_LoadMultiBitmapFromMemory(format, memory, (int)flags);
            if (multi == IntPtr.Zero)
            {
                FreeImage_CloseMemory(memory);
            }
            else
            {
                lock (MultiBitmapMemory)
                {
                    MultiBitmapMemory[multi] = memory;
                }
            }
            return new FIMULTIBITMAP(multi);
        }

        public static bool CloseMultiBitmap(FIMULTIBITMAP bitmap, int flags)
        {
            bool closed = FreeImage_CloseMultiBitmap(bitmap.Handle, flags) != 0;
            lock (MultiBitmapMemory)
            {
                if (MultiBitmapMemory.TryGetValue(bitmap.Handle, out IntPtr memory))
                {
                    MultiBitmapMemory.Remove(bitmap.Handle);
                    FreeImage_CloseMemory(memory);
                }
            }
            return closed;
        }

        public static FIBITMAP LockPage(FIMULTIBITMAP bitmap, int page) => new FIBITMAP(FreeImage_LockPage(bitmap.Handle, page));

        public static void UnlockPage(FIMULTIBITMAP bitmap, FIBITMAP data, bool changed)
        {
            FreeImage_UnlockPage(bitmap.Handle, data.Handle, changed ? 1 : 0);
        }

        public static FREE_IMAGE_TYPE GetImageType(FIBITMAP dib) => FreeImage_GetImageType(dib.Handle);

        public static uint GetBPP(FIBITMAP dib) => FreeImage_GetBPP(dib.Handle);

        public static uint GetWidth(FIBITMAP dib) => FreeImage_GetWidth(dib.Handle);

        public static uint GetHeight(FIBITMAP dib) => FreeImage_GetHeight(dib.Handle);

        public static uint GetPitch(FIBITMAP dib) => FreeImage_GetPitch(dib.Handle);

        public static IntPtr GetBits(FIBITMAP dib) => FreeImage_GetBits(dib.Handle);

        /// <summary>Scan line 0 is the bottom row, as FreeImage stores images.</summary>
        public static IntPtr GetScanLine(FIBITMAP dib, int scanline) => FreeImage_GetScanLine(dib.Handle, scanline);

        /// <summary>Resolution in dots per inch.</summary>
        public static uint GetResolutionX(FIBITMAP dib) => (uint)Math.Round(FreeImage_GetDotsPerMeterX(dib.Handle) * 0.0254);

        public static uint GetResolutionY(FIBITMAP dib) => (uint)Math.Round(FreeImage_GetDotsPerMeterY(dib.Handle) * 0.0254);

        public static uint GetRedMask(FIBITMAP dib) => FreeImage_GetRedMask(dib.Handle);

        public static uint GetGreenMask(FIBITMAP dib) => FreeImage_GetGreenMask(dib.Handle);

        public static uint GetBlueMask(FIBITMAP dib) => FreeImage_GetBlueMask(dib.Handle);

        /// <summary>True for a palette that runs black to white or white to black.</summary>
        public static bool IsGreyscaleImage(FIBITMAP dib)
        {
            int colorType = FreeImage_GetColorType(dib.Handle);
            // The values 0 and 1 are FreeImage's FIC_MINISWHITE and FIC_MINISBLACK. FreeImage also
            // reports FIC_MINISBLACK for non-standard types such as FIT_UINT16, so those images
            // count as greyscale here.
            return colorType == 0 || colorType == 1;
        }

        public static bool FlipVertical(FIBITMAP dib) => FreeImage_FlipVertical(dib.Handle) != 0;

        /// <summary>Copies raw rows into a new standard bitmap (FIT_BITMAP), as FreeImage does.</summary>
        public static FIBITMAP ConvertFromRawBits(IntPtr bits, int width, int height, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown)
        {
            return ConvertFromRawBits(bits, FREE_IMAGE_TYPE.FIT_BITMAP, width, height, pitch, bpp, red_mask, green_mask, blue_mask, topdown);
        }

        /// <summary>
        /// Copies raw rows into a new bitmap of the given type, e.g. FIT_UINT16 for one unsigned
        /// 16-bit sample a pixel. With topdown the first row in memory is the top row of the image.
        /// </summary>
        public static FIBITMAP ConvertFromRawBits(IntPtr bits, FREE_IMAGE_TYPE type, int width, int height, int pitch, uint bpp, uint red_mask, uint green_mask, uint blue_mask, bool topdown)
        {
            FIBITMAP dib = AllocateT(type, width, height, (int)bpp, red_mask, green_mask, blue_mask);
            if (dib.IsNull)
            {
                return dib;
            }

            int rowBytes = (int)((width * bpp + 7) / 8);
            byte[] row = new byte[rowBytes];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(IntPtr.Add(bits, y * pitch), row, 0, rowBytes);
                int scanline = topdown ? height - 1 - y : y;
                Marshal.Copy(row, 0, GetScanLine(dib, scanline), rowBytes);
            }
            return dib;
        }

        /// <summary>
        /// A GDI+ copy of the image, top row first. Depths GDI+ cannot show (16-bit gray) are first
        /// scaled to 8 bits by FreeImage; 8-bit images get a gray palette.
        /// </summary>
        public static Bitmap GetBitmap(FIBITMAP dib)
        {
            if (dib.IsNull)
            {
                // A null handle gives null in this stub, whereas FreeImageNET's GetBitmap throws
                // ArgumentNullException.
                return null;
            }

            uint bpp = GetBPP(dib);
            bool converted = GetImageType(dib) != FREE_IMAGE_TYPE.FIT_BITMAP || (bpp != 8 && bpp != 24 && bpp != 32);
            // FreeImageNET's GetBitmap accepts only FIT_BITMAP images. This stub instead converts
            // other types with linear scaling, which maps each image's minimum and maximum onto 0
            // to 255. A standard bitmap of another depth is simply cloned by FreeImage.
            FIBITMAP source = converted ? new FIBITMAP(FreeImage_ConvertToStandardType(dib.Handle, 1)) : dib;
            try
            {
                if (source.IsNull)
                {
                    return null;
                }

                bpp = GetBPP(source);
                int width = (int)GetWidth(source);
                int height = (int)GetHeight(source);
                PixelFormat format = bpp == 8 ? PixelFormat.Format8bppIndexed
                    : bpp == 24 ? PixelFormat.Format24bppRgb
                    : PixelFormat.Format32bppArgb;
                var bitmap = new Bitmap(width, height, format);
                if (bpp == 8)
                {
                    ColorPalette palette = bitmap.Palette;
                    for (int i = 0; i < 256; i++)
                    {
                        // The gray ramp is always written and the image's own palette is never
                        // read, whereas FreeImageNET copies the bitmap's palette. A min-is-white
                        // image therefore comes out inverted here.
                        palette.Entries[i] = Color.FromArgb(i, i, i);
                    }
                    bitmap.Palette = palette;
                }

                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
                try
                {
                    int rowBytes = (int)(width * bpp / 8);
                    byte[] row = new byte[rowBytes];
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(GetScanLine(source, height - 1 - y), row, 0, rowBytes);
                        Marshal.Copy(row, 0, IntPtr.Add(data.Scan0, y * data.Stride), rowBytes);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(data);
                }
                return bitmap;
            }
            finally
            {
                if (converted)
                {
                    Unload(source);
                }
            }
        }
    }
}
