/*
 * Converts a 16-bit grayscale image into raw 32-bit floats through a scale-and-bias transform and
 * exposes the result as bytes. The constructor stores the image and the FloatScaleAndBias and
 * passes null calibration and date to the base. BaseBytes goes through every pixel, writes marked
 * pixels as float.Epsilon and all others through SdrScaleAndBiasTransform, and adds no header. The
 * image, LDR and multiple-image members always throw, and an explicit dispose releases the held
 * image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders
{
    public class ScaleAndBiasTransformedFloat32RawExportProvider : ExportFormatProviderBase
    {
        #region fields

        public const bool Const_HasBytes = true;
        public const bool Const_HasImage = false;
        public const bool Const_HasLdrImage = false;
        public const bool Const_HasHdrImage = false;
        public const bool Const_HasMultipleImages = false;
        public const int Const_NumberOfImages = 1;
        public const string Const_OutputFormatDescriptionShort = "RAW";
        public const string Const_OutputFormatDescriptionLong = "32-bit floating-point RAW";
        /// <summary>
        /// The output is a bare float array; width and height are not stored in it.
        /// </summary>
        public const string Const_DotlessExtension = "bin";

        private Fi16Gray _baseHdrImage;
        private FloatScaleAndBias _scaleAndBias;

        #endregion fields

        #region base overrides

        protected override byte[] BaseBytes
        {
            get 
            {
                // Four bytes per pixel. A 100 x 50 image gives 4 * 100 * 50 = 20000 bytes, which
                // the W * H writes below fill exactly.
                byte[] bytes = new byte[4
                    * this.BaseHdrImage.Width
                    * this.BaseHdrImage.Height
                    ];

                var ToFloat = new SdrScaleAndBiasTransform(_scaleAndBias);

                // BinaryWriter writes each float as four little-endian bytes into the preallocated
                // array.
                using (var bw = new BinaryWriter(new MemoryStream(bytes)))
                {
                    int W = this.BaseHdrImage.Width,
                        H = this.BaseHdrImage.Height;
                    // Checked once for the whole image, not per pixel; the result decides whether
                    // a 0 pixel counts as marked.
                    bool replacedColors = this.BaseHdrImage.IsReplacedColors(0xFFFF, 0);

                    // Row 0 is written first, column by column within each row. There is no
                    // vertical flip, unlike the PNG and TIFF providers.
                    for (int row = 0; row < H; row++)
                    {
                        for (int col = 0; col < W; col++)
                        {
                            ushort val = this.BaseHdrImage.GetPixel(col, row);
                            // Since && binds tighter than ||, 0xFFFF always becomes float.Epsilon,
                            // while 0 does so only when IsReplacedColors reported the replacement.
                            // Otherwise a true zero goes through the transform like any other
                            // value.
                            if (val == 0xFFFF || replacedColors && val == 0)
                                bw.Write(float.Epsilon);
                            else
                                bw.Write(ToFloat.ToFloat(val));
                        }
                    }
                }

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
            get 
            {
                return _baseHdrImage; 
            }
        }
        protected override IEnumerable<ISequenceItem> BaseMultipleImages
        {
            get { throw new InvalidOperationException("This IExportFormatProvider does not have multiple images."); }
        }
        #endregion base overrides

        #region constructor

        public ScaleAndBiasTransformedFloat32RawExportProvider(
            Fi16Gray hdr,
            string typeGroup,
            string typeCode,
            string imageSourceDescription,
            string imageTypeDescription,
            FloatScaleAndBias scaleAndBias
            ) : base(
            typeGroup,
            typeCode,
            imageSourceDescription,
            imageTypeDescription,
            Const_OutputFormatDescriptionLong,
            Const_DotlessExtension,
            Const_HasBytes,
            Const_HasImage,
            Const_HasLdrImage,
            Const_HasHdrImage,
            Const_HasMultipleImages,
            null,
            null
            )
        {
            // The image and the transform are both required. Calibration and date are not taken as
            // parameters, and null is passed to the base for both.
            SnAssert.NotNull(hdr, scaleAndBias);

            _baseHdrImage = hdr;
            _scaleAndBias = scaleAndBias;
        }
        
        #endregion constructor

        #region Dispose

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
