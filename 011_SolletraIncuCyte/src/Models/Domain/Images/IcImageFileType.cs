/*
 * Maps the save-format enums for 8-bit gray, 16-bit gray and 32-bit labeled images to
 * ImageFileTypeCode. From a file type code it then derives the extension, a file-dialog filter,
 * the bit depth on disk and whether the file holds a labeled image. The mapping switches throw
 * UnexpectedCaseException for values they don't handle, while BitDepth falls back to
 * BitDepthUnknown. Several save formats collapse onto one code: Png comes from all three save
 * enums, so the code alone doesn't reveal the source bit depth.
 */
using System;
using EnumExtensions = System.Enum;
using System.Collections.Generic;
using System.Linq;

using Solletra.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public static class IcImageFileType
    {
        /// <summary>
        /// Only Png and TiffGray16 are mapped; any other value, including one cast from an
        /// undefined integer, throws.
        /// </summary>
        public static ImageFileTypeCode FromSaveFormat(SaveFormat16BitGray code)
        {
            switch (code)
            {
                case SaveFormat16BitGray.Png:
                    return ImageFileTypeCode.Png;
                case SaveFormat16BitGray.TiffGray16:
                    return ImageFileTypeCode.TiffGray16;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// A 32-bit label image is saved as a labeled TIFF or a PNG.
        /// </summary>
        public static ImageFileTypeCode FromSaveFormat(this SaveFormat32BitLabeled code)
        {
            // Tiff maps to TiffLabeled32, so LabledImageOnDisk is true for that result but false
            // when the labeled image is saved as Png.
            switch (code)
            {
                case SaveFormat32BitLabeled.Png:
                    return ImageFileTypeCode.Png;
                case SaveFormat32BitLabeled.Tiff:
                    return ImageFileTypeCode.TiffLabeled32;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Jpeg can be reached only through this 8-bit overload; neither of the other save enums
        /// maps to it.
        /// </summary>
        public static ImageFileTypeCode FromSaveFormat(SaveFormat8BitGray code)
        {
            switch (code)
            {
                case SaveFormat8BitGray.Jpeg:
                    return ImageFileTypeCode.Jpeg;
                case SaveFormat8BitGray.Png:
                    return ImageFileTypeCode.Png;
                case SaveFormat8BitGray.TiffGray8:
                    return ImageFileTypeCode.TiffGray8;
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Calls Enum.GetValues again on every enumeration and yields all seven codes, Jpeg through
        /// TiffLabeled32, in ascending value order.
        /// </summary>
        public static IEnumerable<ImageFileTypeCode> All
        {
            get
            {
                return EnumExtensions.GetValues(typeof(ImageFileTypeCode))
                    .Cast<ImageFileTypeCode>()
                    .Select(val => val);
            }
        }
    }

    public static class ImageFileTypeCodeExensions
    {
        #region File type extension
        /// <summary>
        /// Adds the leading dot: Png gives ".png" and any TIFF code gives ".tif". Codes that aren't
        /// handled throw from GetExtensionDotless.
        /// </summary>
        public static string GetExtension(this ImageFileTypeCode code)
        {
            return "." + GetExtensionDotless(code);
        }

        private static void ToDoContainer()
        {
        }

        /// <summary>
        /// All four TIFF codes share the "tif" extension, so an extension cannot be mapped back to
        /// a single TIFF code.
        /// </summary>
        public static string GetExtensionDotless(this ImageFileTypeCode code)
        {
            switch (code)
            {
                case ImageFileTypeCode.Jpeg:
                    return "jpg";
                case ImageFileTypeCode.Png:
                    return "png";
                case ImageFileTypeCode.Bmp:
                    return "bmp";
                case ImageFileTypeCode.TiffGray8: // fall through
                case ImageFileTypeCode.TiffGray16: // fall through
                case ImageFileTypeCode.TiffFloat32: // fall through
                case ImageFileTypeCode.TiffLabeled32:
                    return "tif";
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Returns a "description|pattern" pair in the form Windows file dialogs use; the TIFF
        /// entry accepts both .tif and .tiff.
        /// </summary>
        public static string GetDefaultFilter(this ImageFileTypeCode code)
        {
            switch (code)
            {
                case ImageFileTypeCode.Jpeg:
                    return "JPEG Images (*.jpg)|*.jpg";
                case ImageFileTypeCode.Png:
                    return "PNG Images (*.png)|*.png";
                case ImageFileTypeCode.Bmp:
                    return "Bitmaps (*.bmp)|*.bmp";
                case ImageFileTypeCode.TiffGray8: // fall through
                case ImageFileTypeCode.TiffGray16: // fall through
                case ImageFileTypeCode.TiffFloat32: // fall through
                case ImageFileTypeCode.TiffLabeled32:
                    return "TIFF Images (*.tif;*.tiff)|*.tif;*.tiff";
                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Bit depth of an image as it would reside on disk
        /// </summary>
        public static ImageBitDepth BitDepth(this ImageFileTypeCode code)
        {
            // Jpeg, Png and Bmp have no fixed on-disk depth here and give BitDepthUnknown instead
            // of throwing. TiffFloat32 and TiffLabeled32 both report 32 bits.
            switch (code)
            {
                case ImageFileTypeCode.TiffFloat32: // fall through
                case ImageFileTypeCode.TiffLabeled32:
                    return ImageBitDepth.BitDepth32;
                case ImageFileTypeCode.TiffGray8:
                    return ImageBitDepth.BitDepth8;
                case ImageFileTypeCode.TiffGray16:
                    return ImageBitDepth.BitDepth16;
                default:
                    return ImageBitDepth.BitDepthUnknown;
            }
        }

        /// <summary>
        /// Is the image stored on disk as a labeled image?
        /// </summary>
        public static bool LabledImageOnDisk(this ImageFileTypeCode code)
        {
            // True only for TiffLabeled32, so a labeled image saved as Png reports false.
            return code == ImageFileTypeCode.TiffLabeled32 ? true : false;
        }
        #endregion
    }
}
