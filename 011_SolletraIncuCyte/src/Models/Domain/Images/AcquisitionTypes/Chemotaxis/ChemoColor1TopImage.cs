/*
 * Defines the chemotaxis Color1 image for the top plane. It extends Color1TopImage and binds it to
 * ChemoColor1TopImageType, whose CreateColorImage is what constructs it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IO;
    using System;

    public class ChemoColor1TopImage : Color1TopImage
    {
        /// <summary>
        /// Hides the base ImageType with a typed view. The cast works because the constructor
        /// passes a new ChemoColor1TopImageType to the base.
        /// </summary>
        public new ChemoColor1TopImageType ImageType => (ChemoColor1TopImageType) base.ImageType;

        /// <summary>
        /// All arguments are forwarded unchanged to the base, and useConfig may be left null.
        /// </summary>
        public ChemoColor1TopImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
            : base(
                new ChemoColor1TopImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
    }
}
