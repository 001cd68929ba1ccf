using Solletra.IncuCyte.Apis;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// A class to assist with exporting an image stack set.
    /// </summary>
    public class ImageExportProviderContext
    {
        /// <summary>
        /// ImageExportProvider.
        /// </summary>
        public ImageExportProvider ImageExportProvider { get; private set; }
        /// <summary>
        /// ImageExportProviderState.
        /// </summary>
        public ImageExportProviderState ImageExportProviderState { get; private set; }

        /// <summary>
        /// Constructs as instance.
        /// </summary>
        /// <param name="imageExportProvider"></param>
        /// <param name="imageExportProviderState"></param>
        public ImageExportProviderContext(ImageExportProvider imageExportProvider
            , ImageExportProviderState imageExportProviderState)
        {
            // Both the provider and the initial state are required. After construction only the
            // state can change.
            SnAssert.NotNull(imageExportProvider, imageExportProviderState);
            this.ImageExportProvider = imageExportProvider;
            this.ImageExportProviderState = imageExportProviderState;
        }

        /// <summary>
        /// Updates the ImageExportProviderState.
        /// </summary>
        /// <param name="imageExportProviderState"></param>
        public void ImageExportProviderStateUpdate(ImageExportProviderState imageExportProviderState)
        {
            // Replacing the state does not dispose the old one. The caller still owns it and must
            // dispose it.
            SnAssert.NotNull(imageExportProviderState);
            this.ImageExportProviderState = imageExportProviderState;
        }

        /// <summary>
        /// Disposes the ImageExportProviderState.
        /// </summary>
        public void ImageExportProviderStateDispose()
        {
            // The null check and setting the field to null together make repeat calls do nothing.
            // After this call the state property reads null until it is updated again.
            if (ImageExportProviderState != null)
            {
                ImageExportProviderState.Dispose();
                ImageExportProviderState = null;
            }
        }
    }
}
