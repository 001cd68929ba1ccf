using Solletra.IncuCyte.Client.DeepView.BlendedImages.Interfaces;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    /// <summary>
    /// ImageCropper class that holds the image cropper to use.
    /// </summary>
    public static class ImageCropper
    {
        #region ----- PUBLIC PROPERTIES -----

        /// <summary>
        /// Gets or sets the instance of IImageCropper.
        /// </summary>
        public static IImageCropper Instance { get; set; }  
        #endregion ----- PUBLIC PROPERTIES -----
    }
}
