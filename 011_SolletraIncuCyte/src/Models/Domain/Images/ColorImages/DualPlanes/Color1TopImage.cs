/*
 * Abstract base for the top-plane image of the first color in a dual-plane acquisition; it
 * forwards every constructor argument unchanged and adds only a typed ImageType and a channel name
 * with a Top suffix.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color1TopImage : Color1DualPlaneImage
    {
        protected Color1TopImage(
            Color1TopImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig=null)
         : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec, useConfig)
        {}

        /// <summary>
        /// Narrower view of the base property; the constructor only accepts a Color1TopImageType.
        /// </summary>
        public Color1TopImageType ImageType => (Color1TopImageType)base.ImageType;

        /// <summary>
        /// A cube color name of Red gives "Red Top"; a null name gives " Top".
        /// </summary>
        public override String ChannelName => _cubeColorName + " Top";
    }
}
