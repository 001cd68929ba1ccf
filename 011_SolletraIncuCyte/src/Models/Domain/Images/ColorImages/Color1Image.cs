using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// The implementationc lass of an color 1 image.
    /// </summary>
    public abstract class Color1Image : ColorImage, IColor1Image, IBlenderColor1Image {

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="aServices">The ScanVesselImage services</param>
        /// <param name="loadContext">the load context</param>
        /// <param name="identifier">The scan vessel image stack identifer.</param>
        /// <param name="cubeColorName">The cube color.</param>
        /// <param name="retrySpec">The retry spec.</param>
        /// <param name="useConfig">The state configuration for image use</param>
        protected Color1Image
           (
            Color1ImageType imageType, 
            IScanVesselImageServices aServices, 
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            string cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
           : base(imageType, aServices, loadContext, identifier, cubeColorName, retrySpec,useConfig){ }

        #region IColor1Image Members
        /// <summary>
        /// Gets I color1 image type.
        /// </summary>
        public Color1ImageType ImageType { get { return (Color1ImageType)base.ImageType; } }

        #endregion
    }
}
