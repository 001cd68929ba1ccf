using System.Collections.Generic;
using Solletra.Drawing;

namespace MivoVio.ImageBlend
{
    public partial class ImageBlendEngineInterop
    {
        /// <summary>Hands the engine the 16-bit image of one fluorescence channel to blend.</summary>
        public void SetFLRImage(uint FLRImgNum, IImage16uC1Data imgData)
        {
            _flrImages[FLRImgNum] = imgData;
        }

        private readonly Dictionary<uint, IImage16uC1Data> _flrImages = new Dictionary<uint, IImage16uC1Data>();
    }
}
