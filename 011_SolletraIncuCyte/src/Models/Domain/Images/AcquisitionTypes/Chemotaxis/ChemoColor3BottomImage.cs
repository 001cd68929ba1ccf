/*
 * Defines the chemotaxis Color3 image for the bottom plane. It extends Color3BottomImage and binds
 * it to ChemoColor3BottomImageType, whose CreateColorImage is what constructs it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IO;
    using System;

    public class ChemoColor3BottomImage : Color3BottomImage
    {
        /// <summary>
        /// Hides the base ImageType with a typed view. The cast works because the constructor
        /// passes a new ChemoColor3BottomImageType to the base.
        /// </summary>
        public new ChemoColor3BottomImageType ImageType => (ChemoColor3BottomImageType) base.ImageType;

        /// <summary>
        /// All arguments are forwarded unchanged to the base, and useConfig may be left null.
        /// </summary>
        public ChemoColor3BottomImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
            : base(
                new ChemoColor3BottomImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
    }
}
