/*
 * Abstract base for the bottom-plane image of the third color in a dual-plane acquisition; the
 * constructor passes every argument to the base unchanged, and the class adds only a typed
 * ImageType and a channel name with a Bottom suffix.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;

using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color3BottomImage : Color3DualPlaneImage
    {
        protected Color3BottomImage(
            Color3BottomImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig=null)
         : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec, useConfig)
        {}

        /// <summary>
        /// Hides the base property with a narrower type; the constructor only accepts a
        /// Color3BottomImageType.
        /// </summary>
        public Color3BottomImageType ImageType => (Color3BottomImageType)base.ImageType;

        /// <summary>
        /// A cube color name of Blue gives "Blue Bottom"; a null name gives " Bottom".
        /// </summary>
        public override String ChannelName => _cubeColorName + " Bottom";
    }
}
