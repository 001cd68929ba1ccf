/*
 * Abstract layer between the third-color image and its top and bottom variants; it adds no state,
 * and its constructor only narrows the accepted image type to a dual-plane one before forwarding
 * every argument to the base.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color3DualPlaneImage : Color3Image
    {
        protected Color3DualPlaneImage(
            Color3DualPlaneImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig=null)
         : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec, useConfig)
        {}
    }
}
