using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    /// <summary>
    /// The implements the color 2 image object.
    /// </summary>
    public abstract class Color2Image : ColorImage, IColor2Image, IBlenderColor2Image {

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        /// <param name="imageType">The image type.</param>
        /// <param name="services">IScanVesselCompositeServices (via ScanVesselImage)</param>
        /// <param name="loadContext">the load context</param>
        /// <param name="identifier">The scan vessel image stack identifer.</param>
        /// <param name="cubeColorName">The cube color.</param>
        /// <param name="retrySpec">The retry spec.</param>
        /// <param name="useConfig">The state configuration for image use</param>
        protected Color2Image
           (
            Color2ImageType imageType, 
            IScanVesselImageServices services,
            ColorImageSetLoadingContext loadContext,
            IScanVesselImageStackIdentifier identifier,
            string cubeColorName,
            IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
           : base(imageType, services, loadContext, identifier, cubeColorName, retrySpec,useConfig){ }
            
        #region IColor2Image Members

        /// <summary>
        /// Gets the colo image type.
        /// </summary>
        public Color2ImageType ImageType { get { return (Color2ImageType)base.ImageType; } }

        #endregion
    }
}
