/*
 * Groups several export providers under one description and exposes them only as a sequence of
 * items. Every single-image output (bytes, image, LDR and HDR) always throws
 * InvalidOperationException, and the extension is empty because the group has no single output of
 * its own. The provider owns its children: an explicit dispose disposes each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
	public class MultiImagesExportProvider : ExportFormatProviderBase
    {
        #region fields

        /// <summary>
        /// Only the multiple-images flag is set. Unlike the single-image providers, no image count
        /// constant is declared.
        /// </summary>
        public const bool Const_HasBytes = false;
        public const bool Const_HasImage = false;
        public const bool Const_HasLdrImage = false;
        public const bool Const_HasHdrImage = false;
        public const bool Const_HasMultipleImages = true;
        public const string Const_OutputFormatDescriptionShort = "Multiple";
        public const string Const_OutputFormatDescriptionLong = "Multiple images";
        public const string Const_DotlessExtension = "";

        private List<IExportFormatProvider> _multipleImages;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have a bytes."); }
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
            get { throw new InvalidOperationException("This IExportFormatProvider does not have an image."); }
        }
        protected override IEnumerable<ISequenceItem> BaseMultipleImages
        {
            get
            {
                // Returns the stored list typed as ISequenceItem. This compiles because
                // IEnumerable<T> is covariant and each IExportFormatProvider converts to
                // ISequenceItem. After an explicit dispose of a non-empty list it returns null.
                return _multipleImages;
            }
        }
        #endregion base overrides

        #region Constructor
        public MultiImagesExportProvider(
            List<IExportFormatProvider> multipleImages,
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
            MultiImagesExportProvider.Const_OutputFormatDescriptionLong,
            MultiImagesExportProvider.Const_DotlessExtension,
            MultiImagesExportProvider.Const_HasBytes,
            MultiImagesExportProvider.Const_HasImage,
            MultiImagesExportProvider.Const_HasLdrImage,
            MultiImagesExportProvider.Const_HasHdrImage,
            MultiImagesExportProvider.Const_HasMultipleImages,
            calibration,
            dateTime
            )
        {
            SnAssert.NotNull(multipleImages);
            // The list is kept by reference, so later changes by the caller show up both here and
            // in what Dispose releases.
            this._multipleImages = multipleImages;
        }
        #endregion Constructor

        #region Dispose

        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    // An empty list is skipped and left in place. A non-empty list has every child
                    // disposed before the reference is dropped.
                    if (_multipleImages != null && _multipleImages.Any())
                    {
                        _multipleImages.ForEach(p => p.Dispose());
                        _multipleImages = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }

        #endregion Dispose
    }
}
