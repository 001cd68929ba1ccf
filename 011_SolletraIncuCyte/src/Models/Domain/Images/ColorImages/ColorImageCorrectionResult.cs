/*
 * Pairs two Fi16Gray images as Color1 and Color2, set only in the constructor.
 */
using Solletra.Drawing.FreeImages;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class ColorImageCorrectionResult
    {
        public ColorImageCorrectionResult(Fi16Gray aColor1, Fi16Gray aColor2)
        {
            // Both arguments go to SnAssert.NotNull before either property is assigned.
            SnAssert.NotNull(new object[] { aColor1, aColor2 });

            this.Color1 = aColor1;
            this.Color2 = aColor2;
        }

        public Fi16Gray Color1 { get; private set; }
        public Fi16Gray Color2 { get; private set; }
    }
}
