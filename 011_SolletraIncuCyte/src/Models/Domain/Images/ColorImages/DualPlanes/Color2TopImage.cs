/*
 * Abstract base for the top-plane image of the second color in a dual-plane acquisition; it
 * forwards every constructor argument unchanged and adds only a typed ImageType and a channel name
 * with a Top suffix.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color2TopImage : Color2DualPlaneImage
    {
        protected Color2TopImage(
            Color2TopImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig=null)
         : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec, useConfig)
        {}

        /// <summary>
        /// Narrower view of the base property; the constructor only accepts a Color2TopImageType.
        /// </summary>
        public Color2TopImageType ImageType => (Color2TopImageType)base.ImageType;

        /// <summary>
        /// A cube color name of Green gives "Green Top"; a null name gives " Top".
        /// </summary>
        public override String ChannelName => _cubeColorName + " Top";
    }
}
