namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA
{
    using System;

    using Solletra.Drawing;
    using Solletra.Drawing.FreeImages;
    using Solletra.IO;
    using Solletra.IncuCyte.Models.Domain;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// Holds one 16-bit grey mask image for a single-well assay. It owns the decoded image and
    /// disposes it on Dispose or ClearPayload.
    /// </summary>
    public class SSAColorRangeImage : DisposableBase
    {
        public static ImageFileTypeCode MyFileType
        {
            get { return IcImageFileType.FromSaveFormat(MySaveFormat); }
        }

        public static SaveFormat16BitGray MySaveFormat
        {
            get { return SaveFormat16BitGray.IcmTifZip16; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileNameImageTypeComponent">The file name stem implied by this image type. Passed by the
        /// caller rather than implemented inside here</param>
        /// <param name="aProcDefImageUseConfig">The usage options for this image</param>
        public SSAColorRangeImage(
            IScanVesselImageServices aServices,
            ScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec retrySpec,
            string fileNameImageTypeComponent,
            ProcDefImageUseConfig aProcDefImageUseConfig = null)
        {
            // Only the services and identifier are checked here. The retry spec and file name
            // component are stored exactly as passed, even if null.
            SnAssert.NotNull(aServices, aIdentifier);

            Services = aServices;
            Identifier = aIdentifier;
            // A null use config is routed through ValueOrDefault, so callers can omit it.
            ProcDefUseConfig = ProcDefImageUseConfig.ValueOrDefault(aProcDefImageUseConfig);
            RetrySpec = retrySpec;
            FileNameImageTypeComponent = fileNameImageTypeComponent;
        }

        private IScanVesselImageServices Services;
        private ScanVesselImageStackIdentifier Identifier;

        public ProcDefImageUseConfig ProcDefUseConfig { get; private set; }

        /// <summary>
        /// Retry spec to be used when retrieving this image
        /// </summary>
        public IReadOnlyRetrySpec RetrySpec { get; private set; }

        /// <summary>
        /// The image is disposed only on an explicit Dispose call, not on the finalizer path. Base
        /// disposal always runs, even when already disposed.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    DisposeDisposables();
                }
            }
            base.Dispose(userCalled);
        }

        private void DisposeDisposables()
        {
            // Read once into a local so the dispose and the null-out act on the same instance.
            var i = Image;
            if (i != null)
            {
                i.Dispose();
                Image = null;
            }
        }

        /// <summary>
        /// This frees the image but leaves LoadException as it is. A later LoadImage reloads only
        /// if no load failure has been recorded.
        /// </summary>
        public void ClearPayload()
        {
            DisposeDisposables();
        }

        /// <summary>
        /// A null image counts as having no load exception.
        /// </summary>
        public static bool GetHasLoadException(SSAColorRangeImage i)
        {
            return i == null
                ? false
                : i.HasLoadException;
        }

        /// <summary>
        /// Whether or not the image is loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                AssertNotDisposed();
                return HasNonNullImage;
            }
        }

        public bool HasNonNullImage
        {
            get
            {
                AssertNotDisposed();
                return Image != null;
            }
        }

        /// <summary>
        /// Whether or not loading has been attempted on this image
        /// (as indicated by whether or not it's loaded, or has a load exception reported)
        /// </summary>
        public bool LoadAttempted
        {
            get
            {
                AssertNotDisposed();
                return IsLoaded || HasLoadException;
            }
        }

        /// <summary>
        /// Loads the image, and updates this info object with the image.
        /// If the image has already been loaded, it is not loaded again.
        /// </summary>
        /// <returns>Whether or not this image is loaded/available</returns>
        public bool LoadImage()
        {
            AssertNotDisposed();
            try
            {
                // A loaded image is returned as is, so repeated calls never fetch the bytes twice.
                if (IsLoaded)
                {
                    return true;
                }
                // A failure is sticky. Once an exception is recorded, LoadImage returns false
                // without trying again. Retrying happens only inside the service call, governed by
                // RetrySpec.
                if (HasLoadException)
                {
                    return false;
                }
                DoLoadImage();
                // Cleared only after a successful load, so a failed DoLoadImage leaves no half-set
                // state behind.
                LoadException = null;
                return true;
            }
            catch (Exception ex)
            {
                // Every exception is caught, traced and stored rather than rethrown. Callers see
                // failure only through the false result and HasLoadException.
                SnTrace.WriteLine(ex);
                LoadException = ex;
                return false;
            }
        }

        private void DoLoadImage()
        {
            var loadMethod = GetLoadMethod(Services);
            var imageBytes = loadMethod.Invoke(
                Identifier, MyFileType, RetrySpec,
                FileNameImageTypeComponent, ProcDefUseConfig);

            // The fetched bytes are decoded as an in-memory file and flipped. The Image setter
            // disposes any image held before.
            Image = Fi16Gray.FromInMemoryFileLoadFlip(imageBytes);
        }

        public string FileNameImageTypeComponent { get; }

        /// <summary>
        /// Protected hook choosing which service method fetches the payload bytes. It takes the
        /// file name component and use config as given to the constructor.
        /// </summary>
        protected virtual Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, IReadOnlyRetrySpec, string, ProcDefImageUseConfig, byte[]>
            GetLoadMethod(IScanVesselImageServices s)
        {
            return s.GetSsaColorRangeInitialMaskPayload;
        }

        public bool HasLoadException
        {
            get
            {
                AssertNotDisposed();
                return LoadException != null;
            }
        }

        public Exception LoadException { get; protected set; }

        /// <summary>
        /// May be null
        /// </summary>
        public Fi16Gray Image
        {
            get
            {
                AssertNotDisposed();
                return _Image;
            }
            // Assigning a value disposes the image currently held, because this object owns it.
            // Assigning the instance already held would therefore dispose the image it keeps.
            protected set
            {
                if (_Image != null)
                {
                    _Image.Dispose();
                }
                _Image = value;
            }
        }
        private Fi16Gray _Image;

        private ScanVesselImageInfo Info { get; set; }
    }
}
