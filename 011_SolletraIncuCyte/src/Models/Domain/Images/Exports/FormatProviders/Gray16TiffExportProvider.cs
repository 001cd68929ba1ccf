/*
 * Exports one 16-bit grayscale image as LZW-compressed TIFF bytes and also exposes that image and
 * an optional wavelength. The constructor stores the given Fi16Gray, applies ReplaceColors with
 * 0xFFFF and 0 to it, and passes the base the constant TIFF description, "tif" extension and
 * availability flags. Bytes, HDR image and wavelength return data; the image, LDR and
 * multiple-image members always throw InvalidOperationException. An explicit dispose releases the
 * image.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public class Gray16TiffExportProvider : ExportFormatProviderBase
    {
        #region fields

        /// <summary>
        /// Only the flags, the long description and the extension are passed to the base; the short
        /// text and the image count are not.
        /// </summary>
        public const bool Const_HasBytes = true;
        public const bool Const_HasImage = false;
        public const bool Const_HasLdrImage = false;
        public const bool Const_HasHdrImage = true;
        public const bool Const_HasMultipleImages = false;
        public const int Const_NumberOfImages = 1;
        public const string Const_OutputFormatDescriptionShort = "TIFF";
        public const string Const_OutputFormatDescriptionLong = "16-bit grayscale TIFF";
        public const string Const_DotlessExtension = "tif";

        private Fi16Gray _baseHdrImage;
        private int? _wavelengthNm;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get
            {
                // The flips on either side of the save cancel out, so the held image keeps its
                // orientation between reads. Each read encodes again with LZW compression.
                BaseHdrImage.FlipVertical();
                var bytes = BaseHdrImage.SaveToMemory(Solletra.Drawing.SaveFormat16BitGray.TiffGray, true, TiffHandler.TiffCompression.LZW, false);
                BaseHdrImage.FlipVertical();
                return bytes;
            }
        }

        protected override System.Drawing.Image BaseImage
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have an image."); }
        }

        protected override Fi8Gray BaseLdrImage
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have an ldr image."); }
        }

        protected override Fi16Gray BaseHdrImage
        {
            get { return _baseHdrImage; }
        }
        protected override IEnumerable<ISequenceItem> BaseMultipleImages
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have multiple images."); }
        }
        public override bool HasWavelengthNm
        {
            get
            {
                base.AssertNotDisposed();
                return _wavelengthNm.HasValue;
            }
        }
        /// <summary>
        /// Throws InvalidOperationException when the nullable holds no wavelength, so read
        /// HasWavelengthNm first. A disposed provider fails in AssertNotDisposed before either
        /// value is read.
        /// </summary>
        public override int WavelengthNm
        {
            get
            {
                base.AssertNotDisposed();
                return _wavelengthNm.Value;
            }
        }
        #endregion base overrides

        #region constructor

        public Gray16TiffExportProvider(
            Fi16Gray hdr,
            string typeGroup,
            string typeCode,
            string imageSourceDescription,
            string imageTypeDescription,
            ImageCalibration calibration,
            DateTime? dateTime,
            int? wavelength
            ) : base(
            typeGroup,
            typeCode,
            imageSourceDescription,
            imageTypeDescription,
            Gray16TiffExportProvider.Const_OutputFormatDescriptionLong,
            Gray16TiffExportProvider.Const_DotlessExtension,
            Gray16TiffExportProvider.Const_HasBytes,
            Gray16TiffExportProvider.Const_HasImage,
            Gray16TiffExportProvider.Const_HasLdrImage,
            Gray16TiffExportProvider.Const_HasHdrImage,
            Gray16TiffExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            // Both the image and the wavelength are null-checked before anything is stored.
            SnAssert.NotNull(hdr, wavelength);

            _baseHdrImage = hdr;
            // The same ReplaceColors call as the 16-bit PNG provider, applied directly to the
            // caller's image object, which this provider disposes from now on.
            _baseHdrImage.ReplaceColors(0xFFFF, 0);
            _wavelengthNm = wavelength;
        }
        
        #endregion constructor

        #region Dispose

        /// <summary>
        /// Disposes and clears the image once, and only when userCalled is true; the base call runs
        /// in every case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    _baseHdrImage.Dispose();
                    _baseHdrImage = null;
                }
            }
            base.Dispose(userCalled);
        }

        #endregion Dispose
    }
}
