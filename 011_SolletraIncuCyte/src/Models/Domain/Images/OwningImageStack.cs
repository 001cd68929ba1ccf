/*
 * An image stack that owns its primary images and disposes of them. The constructor hands the
 * images to ImageStack as IIncuCyteImage items. Dispose follows the standard pattern: an explicit
 * call disposes every image, while the finalizer only marks the stack disposed. A repeated call
 * does nothing.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using System.Collections.Generic;
    using System.Linq;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Acquisition;

    public class OwningImageStack : ImageStack, System.IDisposable
    {
        public OwningImageStack(
            IScanVesselImageStackIdentifier aIdentifier,
            IEnumerable<IPrimaryImage> images,
            ImageSize blendedImageSize,
            AcquisitionType acqType,
            OpticsConfig opticsConfig) :
            base(aIdentifier, (IEnumerable<IIncuCyteImage>)images, blendedImageSize, opticsConfig)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs with userCalled false, so the images, which may already be finalized, are not
        /// touched.
        /// </summary>
        ~OwningImageStack()
        {
            Dispose(false);
        }

        public bool IsDisposed
        {
            get;
            private set;
        }

        protected void AssertNotDisposed()
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
        }

        protected virtual void Dispose(bool userCalled)
        {
            if (IsDisposed)
            {
                return;
            }

            IsDisposed = true;

            // The list is copied and Images cleared before any image is disposed, so the stack
            // never exposes images that are being or have been disposed.
            if (userCalled && Images != null)
            {
                var imagesToDispose = Images.ToList();
                Images = null;
                imagesToDispose.ForEach(i => i.Dispose());
            }
        }

        public override void ClearAlysJobImages()
        {
            ImageStack.ClearAndDisposeAlysImages(this);
        }

        public IEnumerable<ImageType> ExportImageTypes
        {
            get { return Images.Where(i => i.ImageType is ImageType).Select(i => (ImageType)i.ImageType); }
        }
    }
}
