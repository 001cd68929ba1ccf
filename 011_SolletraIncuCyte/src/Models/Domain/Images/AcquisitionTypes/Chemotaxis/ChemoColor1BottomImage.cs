/*
 * Defines the chemotaxis Color1 image for the bottom plane. It extends Color1BottomImage and binds
 * it to ChemoColor1BottomImageType, whose CreateColorImage is what constructs it.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IO;
    using System;

    public class ChemoColor1BottomImage : Color1BottomImage
    {
        /// <summary>
        /// Hides the base ImageType with a typed view. The cast works because the constructor
        /// passes a new ChemoColor1BottomImageType to the base.
        /// </summary>
        public new ChemoColor1BottomImageType ImageType => (ChemoColor1BottomImageType) base.ImageType;

        /// <summary>
        /// All arguments are forwarded unchanged to the base, and useConfig may be left null.
        /// </summary>
        public ChemoColor1BottomImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
            : base(
                new ChemoColor1BottomImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
    }
}
