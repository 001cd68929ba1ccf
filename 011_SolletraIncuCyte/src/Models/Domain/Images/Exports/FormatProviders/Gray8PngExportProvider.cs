/*
 * Exports one 8-bit grayscale image as PNG bytes or as a System.Drawing image, keeping the Fi8Gray
 * it was given. Both outputs are produced from that image on every read, with no caching. The
 * constructor passes the base the constant format text, extension and availability flags. The HDR
 * and multiple-image members always throw InvalidOperationException, and an explicit dispose
 * releases the held image.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public class Gray8PngExportProvider : ExportFormatProviderBase
    {
        #region fields

        /// <summary>
        /// Flags, long description and extension go to the base; the short text and image count are
        /// not passed.
        /// </summary>
        public const bool Const_HasBytes = true;
        public const bool Const_HasImage = true;
        public const bool Const_HasLdrImage = true;
        public const bool Const_HasHdrImage = false;
        public const bool Const_HasMultipleImages = false;
        public const int Const_NumberOfImages = 1;
        public const string Const_OutputFormatDescriptionShort = "PNG";
        public const string Const_OutputFormatDescriptionLong = "8-bit grayscale PNG";
        public const string Const_DotlessExtension = "png";
        
        private Fi8Gray _baseLdrImage;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get
            {
                // Re-encodes on every read. The two flips cancel, so the held image ends as it
                // began.
                BaseLdrImage.FlipVertical();
                var bytes = BaseLdrImage.SaveToMemory(Solletra.Drawing.SaveFormat8BitGray.PngGray, true, Solletra.Drawing.Tiffs.TiffHandler.TiffCompression.CCITTFAXG4, true);
                BaseLdrImage.FlipVertical();
                return bytes;
            }
        }

        protected override System.Drawing.Image BaseImage
        {
            get 
            {
                // Uses the same flip pairing as BaseBytes and calls GetBitmap again on every read.
                BaseLdrImage.FlipVertical();
                var bmp = BaseLdrImage.GetBitmap();
                BaseLdrImage.FlipVertical();
                return bmp;
            }
        }

        protected override Fi8Gray BaseLdrImage
        {
            get { return _baseLdrImage; }
        }

        protected override Fi16Gray BaseHdrImage
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have an hdr image."); }
        }
        protected override IEnumerable<ISequenceItem> BaseMultipleImages
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have multiple images."); }
        }
        #endregion base overrides

        #region constructor

        public Gray8PngExportProvider(
            Fi8Gray ldr,
            string typeGroup,
            string typeCode,
            string imageSourceDescription,
            string imageTypeDescription,
            ImageCalibration calibration,
            DateTime? dateTime
            ) : base(
            typeGroup,
            typeCode,
            imageSourceDescription,
            imageTypeDescription,
            Gray8PngExportProvider.Const_OutputFormatDescriptionLong,
            Gray8PngExportProvider.Const_DotlessExtension,
            Gray8PngExportProvider.Const_HasBytes,
            Gray8PngExportProvider.Const_HasImage,
            Gray8PngExportProvider.Const_HasLdrImage,
            Gray8PngExportProvider.Const_HasHdrImage,
            Gray8PngExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            SnAssert.NotNull(ldr);

            // The given image is kept by reference and is disposed by this provider on an explicit
            // dispose.
            _baseLdrImage = ldr;
        }

        #endregion constructor

        #region Dispose

        /// <summary>
        /// Releases the image only the first time and only for an explicit call; the base dispose
        /// always runs.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    _baseLdrImage.Dispose();
                    _baseLdrImage = null;
                }
            }
            base.Dispose(userCalled);
        }

        #endregion Dispose
    }
}
