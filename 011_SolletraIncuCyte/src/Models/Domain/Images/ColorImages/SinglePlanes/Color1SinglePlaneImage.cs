/*
 * Concrete first-color image for single-plane acquisitions; the constructor creates its own
 * Color1SinglePlaneImageType and forwards the other arguments, including the optional use config,
 * to the base unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes
{
    public class Color1SinglePlaneImage : Color1Image
    {
        public Color1SinglePlaneImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec aRetrySpec,
            ProcDefImageUseConfig useConfig=null)
         : base(new Color1SinglePlaneImageType(), services, loadContext, identifier, cubeColorName, aRetrySpec, useConfig)
        {}

        /// <summary>
        /// Narrower view of the type instance created in the constructor.
        /// </summary>
        public Color1SinglePlaneImageType ImageType => (Color1SinglePlaneImageType)base.ImageType;
    }
}
