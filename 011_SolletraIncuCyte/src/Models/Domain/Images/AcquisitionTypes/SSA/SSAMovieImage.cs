namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.SSA
{
    using System;

    using Solletra.Drawing;
    using Solletra.IO;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    /// <summary>
    /// Holds the raw bytes of one movie for a colour channel. The bytes are not decoded, so there
    /// is nothing to dispose beyond the base class.
    /// </summary>
    public class SSAMovieImage : DisposableBase
    {
        public static ImageFileTypeCode MyFileType
        {
            get { return IcImageFileType.FromSaveFormat(MySaveFormat); }
        }

        public static SaveFormat8BitGray MySaveFormat
        {
            get { return SaveFormat8BitGray.IcmCntrs; }
        }

        /// <summary>
        /// The single-plane image type's file name component with "Movie" appended. For example, a
        /// component "X" gives "XMovie".
        /// </summary>
        public static string FileNameImageTypeComponent(ColorChannelType ct)
        {
            return ct.GetSinglePlaneImageType().FileNameImageTypeComponent + "Movie";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aProcDefImageUseConfig">The usage options for this image</param>
        public SSAMovieImage(
            IScanVesselImageServices aServices,
            ScanVesselImageStackIdentifier aIdentifier,
            IReadOnlyRetrySpec retrySpec,
            ColorChannelType ct,
            ProcDefImageUseConfig aProcDefImageUseConfig = null)
        {
            // Only the services and identifier are checked. The retry spec and channel type are
            // stored as given.
            SnAssert.NotNull(aServices, aIdentifier);

            Services = aServices;
            Identifier = aIdentifier;
            ProcDefUseConfig = ProcDefImageUseConfig.ValueOrDefault(aProcDefImageUseConfig);
            RetrySpec = retrySpec;
            _colorChannelType = ct;
        }

        private IScanVesselImageServices Services;
        private ScanVesselImageStackIdentifier Identifier;
        private ColorChannelType _colorChannelType;

        public ProcDefImageUseConfig ProcDefUseConfig { get; private set; }

        /// <summary>
        /// Retry spec to be used when retrieving this image
        /// </summary>
        public IReadOnlyRetrySpec RetrySpec { get; private set; }

        /// <summary>
        /// Has no disposables of its own; the bytes are simply left for collection.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            base.Dispose(userCalled);
        }

        public void ClearPayload()
        {
            // Dropping the bytes makes IsLoaded false. LoadImage fetches again unless a load
            // exception is already recorded.
            ImageBytes = null;
        }

        /// <summary>
        /// A null instance reports no load exception.
        /// </summary>
        public static bool GetHasLoadException(SSAMovieImage i)
        {
            if (i == null)
            {
                return false;
            }
            return i.HasLoadException;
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
                return ImageBytes != null;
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
                if (IsLoaded)
                {
                    return true;
                }
                // A failure is sticky. After a recorded exception, LoadImage returns false without
                // calling the service again.
                if (HasLoadException)
                {
                    return false;
                }
                DoLoadImage();
                LoadException = null;
                return true;
            }
            catch (Exception ex)
            {
                // All exceptions are traced and kept instead of rethrown. The false return is the
                // caller's only signal.
                SnTrace.WriteLine(ex);
                LoadException = ex;
                return false;
            }
        }

        private void DoLoadImage()
        {
            var loadMethod = GetLoadMethod(Services);
            // The payload is fetched by colour channel type rather than by a file name component.
            // The returned bytes are stored undecoded.
            ImageBytes = Services.GetSsaMovieImagePayload(
                Identifier, MyFileType, RetrySpec,
                _colorChannelType, ProcDefUseConfig);
        }

        private Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, ProcDefImageUseConfig, byte[]>
            GetLoadMethod(IScanVesselImageServices s)
        {
            return s.GetChemoPhaseTopInitialMaskPayload;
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
        public Byte[] ImageBytes
        {
            get;
            private set;
        }
    }

}
