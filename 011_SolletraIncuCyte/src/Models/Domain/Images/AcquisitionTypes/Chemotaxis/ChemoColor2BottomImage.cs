/*
 * Defines the chemotaxis Color2 image for the bottom plane. It extends Color2BottomImage and binds
 * it to ChemoColor2BottomImageType, which the Color1 and Color3 bottom histogram specs look for.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
    using Solletra.IO;
    using System;

    public class ChemoColor2BottomImage : Color2BottomImage
    {
        /// <summary>
        /// Hides the base ImageType with a typed view. The cast works because the constructor
        /// passes a new ChemoColor2BottomImageType to the base.
        /// </summary>
        public new ChemoColor2BottomImageType ImageType => (ChemoColor2BottomImageType) base.ImageType;

        /// <summary>
        /// All arguments are forwarded unchanged to the base, and useConfig may be left null.
        /// </summary>
        public ChemoColor2BottomImage(
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            String cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
            : base(
                new ChemoColor2BottomImageType(), services, loadContext, identifier,
                cubeColorName, retrySpec, useConfig)
        {
        }
    }
}
