/*
 * Exports a System.Drawing image as PNG bytes and also exposes the image itself. BaseBytes encodes
 * the held image with ToPng on every read. The constructor passes the base the constant format
 * text, extension and flags. The LDR, HDR and multiple-image members always throw
 * InvalidOperationException, and an explicit dispose disposes the image.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public class PngExportProvider : ExportFormatProviderBase
    {
        #region fields

        /// <summary>
        /// Unlike the grayscale providers, both descriptions are "PNG" and HasLdrImage is false,
        /// because the source is a plain System.Drawing image.
        /// </summary>
        public const bool Const_HasBytes = true;
        public const bool Const_HasImage = true;
        public const bool Const_HasLdrImage = false;
        public const bool Const_HasHdrImage = false;
        public const bool Const_HasMultipleImages = false;
        public const int Const_NumberOfImages = 1;
        public const string Const_OutputFormatDescriptionShort = "PNG";
        public const string Const_OutputFormatDescriptionLong = "PNG";
        public const string Const_DotlessExtension = "png";

        private System.Drawing.Image _image;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get 
            {
                // No caching: every read builds a new array from the current image.
                return this.BaseImage.ToPng();
            }
        }

        protected override System.Drawing.Image BaseImage
        {
            get { return _image; }
        }

        protected override Fi8Gray BaseLdrImage
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have an ldr image."); }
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

        public PngExportProvider(
            System.Drawing.Image image,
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
            PngExportProvider.Const_OutputFormatDescriptionLong,
            PngExportProvider.Const_DotlessExtension,
            PngExportProvider.Const_HasBytes,
            PngExportProvider.Const_HasImage,
            PngExportProvider.Const_HasLdrImage,
            PngExportProvider.Const_HasHdrImage,
            PngExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            SnAssert.NotNull(image);

            // The image is stored by reference and disposed here on an explicit dispose, so the
            // caller must keep it undisposed while the provider is in use.
            _image = image;
        }

        #endregion constructors

        #region Dispose

        /// <summary>
        /// Disposes the image once, on explicit calls only, then always calls the base.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    _image.Dispose();
                    _image = null;
                }
            }
            base.Dispose(userCalled);
        }

        #endregion Dispose
	}
}
