/*
 * Defines the chemotaxis Color3 image for the top plane. It extends Color3TopImage and binds it to
 * ChemoColor3TopImageType, whose CreateColorImage is what constructs it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IO;
    using System;

    public class ChemoColor3TopImage : Color3TopImage
    {
        /// <summary>
        /// Hides the base ImageType with a typed view. The cast works because the constructor
        /// passes a new ChemoColor3TopImageType to the base.
        /// </summary>
        public new ChemoColor3TopImageType ImageType => (ChemoColor3TopImageType) base.ImageType;

        /// <summary>
        /// All arguments are forwarded unchanged to the base, and useConfig may be left null.
        /// </summary>
        public ChemoColor3TopImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
            : base(
                new ChemoColor3TopImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
    }
}
