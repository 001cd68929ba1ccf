using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// The implementationc lass of an color 3 image.
    /// </summary>
    public abstract class Color3Image : ColorImage, IColor3Image, IBlenderColor3Image {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="services">IScanVesselCompositeServices (via ScanVesselImage)</param>
        /// <param name="loadContext">the load context</param>
        /// <param name="identifier">The scan vessel image stack identifer.</param>
        /// <param name="cubeColorName">The cube color.</param>
        /// <param name="retrySpec">The retry spec.</param>
        /// <param name="useConfig">The image use configuration.</param>
        protected Color3Image
           (Color3ImageType imageType,
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            string cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
           : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec, useConfig) {
        }

        #region IColor3Image Members
        /// <summary>
        /// Gets the color 3 image strategy definition.
        /// </summary>
        public Color3ImageType ImageType { get { return (Color3ImageType)base.ImageType; } }

        #endregion
    }
}
