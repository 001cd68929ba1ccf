/*
 * Concrete second-color image for single-plane acquisitions; the constructor creates its own
 * Color2SinglePlaneImageType and forwards the other arguments, including the optional use config,
 * to the base unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes
{
    public class Color2SinglePlaneImage : Color2Image
    {
        public Color2SinglePlaneImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
         : base(new Color2SinglePlaneImageType(), services, loadContext, identifier, cubeColorName, retrySpec, useConfig)
        {}

        /// <summary>
        /// Narrower view of the type instance created in the constructor.
        /// </summary>
        public Color2SinglePlaneImageType ImageType => (Color2SinglePlaneImageType)base.ImageType;
    }
}
