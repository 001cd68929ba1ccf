/*
 * Lazily loads one seed image for a scan vessel image stack from IScanVesselImageServices and owns
 * the resulting 16-bit gray image. LoadImage is the entry point: it fetches the scale and bias,
 * then the payload bytes, and decodes them with Fi16Gray.FromInMemoryFileLoadFlip. Any failure is
 * recorded in LoadException instead of being thrown. IsLoaded, HasLoadException, LoadAttempted and
 * Image all assert the object is not disposed. ClearPayload or Dispose releases the image.
 */
using System;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes
{
    /// <summary>
    /// This image is used once in one service effort, from IScanVesselImageServices.
    /// </summary>
    public class AdherentSubPopSeedImage:DisposableBase
    {
        private IScanVesselImageServices Services;
        private ScanVesselImageStackIdentifier Identifier;
        private Fi16Gray _Image;
        /// <summary>
        /// Derived from MySaveFormat, so the reported file type always matches the save format.
        /// </summary>
        public static ImageFileTypeCode MyFileType
        {
            get
            {
                return IcImageFileType.FromSaveFormat(MySaveFormat);
            }
        }
        public static SaveFormat16BitGray MySaveFormat
        {
            get
            {
                return SaveFormat16BitGray.COMPRESSION_ADOBE_DEFLATE;
            }
        }
        public AdherentSubPopSeedImage(IScanVesselImageServices aServices, ScanVesselImageStackIdentifier aIdentifier,ProcDefImageUseConfig aProcDefImageUseConfig = null)
        {
            SnAssert.NotNull(new object[] { aServices, aIdentifier });
            Services=aServices;
            Identifier = aIdentifier;
            // A null config is resolved through ProcDefImageUseConfig.ValueOrDefault, and the
            // resolved value is passed to every payload fetch.
            ProcDefUseConfig = ProcDefImageUseConfig.ValueOrDefault(aProcDefImageUseConfig);
        }
        public ProcDefImageUseConfig ProcDefUseConfig { get; private set; }
        /// <summary>
        /// The image is released only on an explicit Dispose call, and only while IsDisposed is
        /// still false.
        /// </summary>
        protected override void Dispose(Boolean userCalled)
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
            if (Image != null)
            {
                Image.Dispose();
                Image = null;
            }
        }
        /// <summary>
        /// Releases the image but leaves the object usable. Afterwards IsLoaded is false, so a
        /// later LoadImage fetches again unless a load exception was recorded.
        /// </summary>
        public void ClearPayload()
        {
            DisposeDisposables();
        }
        /// <summary>
        /// Tolerates null: a missing instance counts as having no load exception.
        /// </summary>
        public static Boolean GetHasLoadException(AdherentSubPopSeedImage i)
        {
            if (i == null)
            {
                return false;
            }
            return i.HasLoadException;
        }
        public Boolean IsLoaded
        {
            get
            {
                AssertNotDisposed();
                return HasNonNullImage;
            }
        }
        public Boolean HasNonNullImage
        {
            get
            {
                AssertNotDisposed();
                return Image != null;
            }
        }
        /// <summary>
        /// True after either a successful or a failed load. It is false before any attempt, and
        /// again after ClearPayload follows a successful load.
        /// </summary>
        public Boolean LoadAttempted
        {
            get
            {
                AssertNotDisposed();
                return IsLoaded || HasLoadException;
            }
        }
        /// <summary>
        /// Load exceptions will surface here, only. No other exceptions are allowed. Tests should
        /// cover the cases all the way to the end.
        /// </summary>
        public Boolean LoadImage()
        {
            AssertNotDisposed();
            try
            {
                // An image already held is reported as success without refetching.
                if (IsLoaded)
                {
                    return true;
                }
                // A recorded failure is not retried; false is returned while LoadException stays
                // set.
                if (HasLoadException)
                {
                    return false;
                }
                DoLoadImage();
                LoadException = null;
                return true;
            }
            catch (Exception ex2)
            {
                // Every exception from fetching or decoding is traced and stored, not rethrown;
                // LoadException holds the cause.
                SnTrace.WriteLine(ex2);
                LoadException = ex2;
                return false;
            }
        }
        private void DoLoadImage()
        {
            // If the services return no scale-and-bias object, Scale and Bias keep their current
            // values, which are 0 on a first load.
            var adherentSubPopSeedScaleAndBias= Services.GetAdherentSubPopSeedScaleAndBias(Identifier);
            if (adherentSubPopSeedScaleAndBias != null)
            {
                Scale = adherentSubPopSeedScaleAndBias.Scale;
                Bias = adherentSubPopSeedScaleAndBias.Bias;
            }
            var data = GetLoadMethod(Services).Invoke(Identifier, ProcDefUseConfig);
            // Assigning through the Image setter disposes any image held before.
            Image = Fi16Gray.FromInMemoryFileLoadFlip(data);
        }
        public Single Scale { get; private set; }
        public Single Bias { get; private set; }
        /// <summary>
        /// Returns a delegate bound to the given services' GetAdherentSubPopSeedPayload, invoked
        /// with the identifier and the use config.
        /// </summary>
        protected Func<ScanVesselImageStackIdentifier,ProcDefImageUseConfig, Byte[]> GetLoadMethod(IScanVesselImageServices s)
        {
            return s.GetAdherentSubPopSeedPayload;
        }
        public Boolean HasLoadException
        {
            get
            {
                AssertNotDisposed();
                return LoadException != null;
            }
        }
        public Exception LoadException { get; protected set; }
        public static String FileNameImageTypeComponent { get { return "Seed"; } }
        public Fi16Gray Image
        {
            get
            {
                AssertNotDisposed();
                return _Image;
            }
            // Disposes the previously held image before storing the new one, so the object holds
            // one image at a time.
            protected set
            {
                if (_Image != null) _Image.Dispose();
                _Image = value;
            }
        }
    }
}
