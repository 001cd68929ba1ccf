/*
 * Provides one 8-bit grayscale image as JPEG bytes, as a System.Drawing image and as an Fi8Gray,
 * starting from either a decoded image or encoded bytes. Each constructor stores one form, and the
 * other is produced on first use. BaseBytes encodes the held image once and caches the result,
 * while BaseLdrImage decodes the held bytes once and caches the image. BaseImage builds a new
 * bitmap on every read. The HDR and multiple-image members always throw, and disposing releases
 * only the decoded image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public class Gray8JpegExportProvider : ExportFormatProviderBase
    {
        #region fields

        public const bool Const_HasBytes = true;
        public const bool Const_HasImage = true;
        public const bool Const_HasLdrImage = true;
        public const bool Const_HasHdrImage = false;
        public const bool Const_HasMultipleImages = false;
        public const int Const_NumberOfImages = 1;
        public const string Const_OutputFormatDescriptionShort = "JPEG";
        public const string Const_OutputFormatDescriptionLong = "8-bit grayscale JPEG";
        public const string Const_DotlessExtension = "jpg";
        
        /// <summary>
        /// Encoded JPEG data. It is set by the bytes constructor or filled on the first BaseBytes
        /// read, then reused.
        /// </summary>
        private byte[] _baseBytes;
        /// <summary>
        /// Decoded image. It is set by the image constructor or decoded from _baseBytes on the
        /// first BaseLdrImage read.
        /// </summary>
        private Fi8Gray _baseLdrImage;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get 
            {
                // Encodes only once. Later reads return the same cached array, even if the decoded
                // image has changed since.
                if (_baseBytes == null)
                {
                    // The paired flips cancel, leaving the decoded image as it was before the
                    // save.
                    BaseLdrImage.FlipVertical();
                    _baseBytes = BaseLdrImage.SaveToMemory(Solletra.Drawing.SaveFormat8BitGray.JpegGray, true, TiffHandler.TiffCompression.CCITTFAXG4, true);
                    BaseLdrImage.FlipVertical();
                }
                return _baseBytes;
            }
        }

        protected override System.Drawing.Image BaseImage
        {
            get 
            {
                System.Drawing.Image img = null;
                // Reading BaseLdrImage decodes from the bytes when no image is held yet, so this
                // branch runs whenever an image is held or can be decoded.
                if (this.BaseLdrImage != null)
                {
                    BaseLdrImage.FlipVertical();
                    img = BaseLdrImage.GetBitmap();
                    BaseLdrImage.FlipVertical();
                }
                else if (this.BaseBytes != null)
                {
                    // Alternative path that builds the bitmap straight from the encoded bytes.
                    using (MemoryStream ms = new MemoryStream(BaseBytes))
                    {
                        img = new System.Drawing.Bitmap(ms);
                    }
                }
                else
                {
                    throw new UnexpectedCaseException();
                }
                return img;
            }
        }

        protected override Fi8Gray BaseLdrImage
        {
            get 
            {
                if (_baseLdrImage == null)
                {
                    // Decoding waits until first needed and is then cached. BaseBytes and this
                    // getter each fall back on the other, so at least one field must be non-null;
                    // both constructors ensure that.
                    _baseLdrImage = Fi8Gray.FromInMemoryFileLoadFlip(BaseBytes);
                }
                return _baseLdrImage; 
            }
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

        #region constructors

        /// <summary>
        /// Starts from a decoded image; the JPEG bytes are produced on demand.
        /// </summary>
        public Gray8JpegExportProvider(
            Fi8Gray ldr,
            string typeGroup,
            string typeCode,
            string imageSourceDescription,
            string imageTypeDescription,
            ImageCalibration calibration,
            DateTime? dateTime)
            : base(
            typeGroup,
            typeCode,
            imageSourceDescription,
            imageTypeDescription,
            Gray8JpegExportProvider.Const_OutputFormatDescriptionLong,
            Gray8JpegExportProvider.Const_DotlessExtension,
            Gray8JpegExportProvider.Const_HasBytes,
            Gray8JpegExportProvider.Const_HasImage,
            Gray8JpegExportProvider.Const_HasLdrImage,
            Gray8JpegExportProvider.Const_HasHdrImage,
            Gray8JpegExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            SnAssert.NotNull(ldr);

            _baseLdrImage = ldr;
        }

        /// <summary>
        /// Starts from encoded bytes; the decoded image is produced on demand.
        /// </summary>
        public Gray8JpegExportProvider(
            byte[] bytes,
            string typeGroup,
            string typeCode,
            string imageSourceDescription,
            string imageTypeDescription,
            ImageCalibration calibration,
            DateTime? dateTime
        )
            : base(
            typeGroup,
            typeCode,
            imageSourceDescription,
            imageTypeDescription,
            Gray8JpegExportProvider.Const_OutputFormatDescriptionLong,
            Gray8JpegExportProvider.Const_DotlessExtension,
            Gray8JpegExportProvider.Const_HasBytes,
            Gray8JpegExportProvider.Const_HasImage,
            Gray8JpegExportProvider.Const_HasLdrImage,
            Gray8JpegExportProvider.Const_HasHdrImage,
            Gray8JpegExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            SnAssert.NotNull(bytes);
            _baseBytes = bytes;
        }
        #endregion constructors

        #region Dispose

        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    // A provider built from bytes may never have decoded an image, hence the null
                    // check. The byte array needs no release.
                    if (_baseLdrImage != null)
                    {
                        _baseLdrImage.Dispose();
                        _baseLdrImage = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }

        #endregion Dispose
    }
}
