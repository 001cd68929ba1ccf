/*
 * Loads and holds one phase initial-mask image for the top or bottom plane as an 8-bit gray
 * bitmap. A subclass names the services method that returns the file bytes. LoadImage calls that
 * method once with the stack identifier, the fixed TIFF file type and the use config, then decodes
 * the bytes with a flip. It keeps either the bitmap or the exception, so later calls return at
 * once without trying again. ClearPayload and an explicit Dispose release the bitmap, and most
 * members assert that the object is not disposed.
 */
using System;
using System.Drawing;

using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;


namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    public abstract class ChemoPhaseStrengthImage : DisposableBase
    {
        private IScanVesselImageServices Services;
        private ScanVesselImageStackIdentifier Identifier;
        private Fi8Gray _Image;

        /// <summary>
        /// The returned delegate maps identifier, file type and use config to raw file bytes; each
        /// subclass binds it to its plane's payload getter.
        /// </summary>
        protected abstract Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, ProcDefImageUseConfig, byte[]> GetLoadMethod(IScanVesselImageServices s);

        /// <summary>
        /// Derived from MySaveFormat, so the file type asked for always matches the TIFF save
        /// format.
        /// </summary>
        public static ImageFileTypeCode MyFileType => IcImageFileType.FromSaveFormat(MySaveFormat);

        public static SaveFormat8BitGray MySaveFormat => SaveFormat8BitGray.Tiff;

        #region CTOR and Dtor

        protected ChemoPhaseStrengthImage(IScanVesselImageServices aServices, ScanVesselImageStackIdentifier aIdentifier,
            ProcDefImageUseConfig aProcDefImageUseConfig = null)
        {
            // Services and identifier must be non-null; a null use config is replaced through
            // ValueOrDefault.
            SnAssert.NotNull(aServices, aIdentifier);
            Services = aServices;
            Identifier = aIdentifier;
            ProcDefUseConfig = ProcDefImageUseConfig.ValueOrDefault(aProcDefImageUseConfig);
        }

        public ProcDefImageUseConfig ProcDefUseConfig { get; private set; }

        protected override void Dispose(bool userCalled)
        {
            // The bitmap is released only on an explicit dispose, and the base Dispose runs either
            // way.
            if (!IsDisposed)
                if (userCalled)
                    DisposeDisposables();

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
        #endregion

        /// <summary>
        /// Releases the bitmap but keeps any stored LoadException. After a successful load this
        /// lets LoadImage fetch again, while after a failure LoadImage keeps returning false.
        /// </summary>
        public void ClearPayload()
        {
            DisposeDisposables();
        }

        /// <summary>
        /// Returns false for a null image instead of throwing.
        /// </summary>
        public static bool GetHasLoadException(ChemoPhaseStrengthImage i) => i != null && i.HasLoadException;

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
        /// True once a load has either produced a bitmap or stored an exception.
        /// </summary>
        public bool LoadAttempted
        {
            get
            {
                AssertNotDisposed();
                return IsLoaded || HasLoadException;
            }
        }

        public bool LoadImage()
        {
            AssertNotDisposed();
            try
            {
                // Already loaded returns true with no fetch; an earlier failure returns false with
                // no retry.
                if (IsLoaded)
                    return true;
                if (HasLoadException)
                    return false;

                DoLoadImage();
                // A successful load leaves no stored exception, so HasLoadException is false
                // afterwards.
                LoadException = null;
                return true;
            }
            catch (Exception ex)
            {
                // The failure is traced and then stored, so this and every later call return false
                // rather than throwing.
                SnTrace.WriteLine(ex);
                LoadException = ex;
                return false;
            }
        }

        private void DoLoadImage()
        {
            var imageBytes = GetLoadMethod(Services)(Identifier, MyFileType, ProcDefUseConfig);
            // The bytes are decoded with a vertical flip; the result goes through the Image
            // setter.
            Image = Fi8Gray.FromInMemoryFileLoadFlip(imageBytes);
        }

        public bool HasLoadException
        {
            get
            {
                AssertNotDisposed();
                return LoadException != null;
            }
        }

        /// <summary>
        /// The protected setter lets subclasses store or clear a failure themselves.
        /// </summary>
        public Exception LoadException { get; protected set; }

        public Fi8Gray Image
        {
            get
            {
                AssertNotDisposed();
                return _Image;
            }
            protected set
            {
                // Any bitmap already held is disposed before the new value replaces it.
                if (_Image != null)
                    _Image.Dispose();
                _Image = value;
            }
        }
    }

    public class ChemoPhaseTopStrengthImage : ChemoPhaseStrengthImage
    {
        public ChemoPhaseTopStrengthImage(IScanVesselImageServices aServices, ScanVesselImageStackIdentifier aIdentifier,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) : base(aServices, aIdentifier, aProcDefImageUseConfig)
        {
        }

        /// <summary>
        /// This file-name fragment is also what ChemoPhaseTopStrengthImageType reports.
        /// </summary>
        public static string FileNameImageTypeComponent => "ChemoPhTStr";

        /// <summary>
        /// Binds loading to the services' top-plane initial-mask payload getter.
        /// </summary>
        protected override Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, ProcDefImageUseConfig, byte[]> GetLoadMethod(IScanVesselImageServices s) =>
            s.GetChemoPhaseTopInitialMaskPayload;
    }

    public class ChemoPhaseBottomStrengthImage : ChemoPhaseStrengthImage
    {
        public ChemoPhaseBottomStrengthImage(IScanVesselImageServices aServices, ScanVesselImageStackIdentifier aIdentifier,
            ProcDefImageUseConfig aProcDefImageUseConfig = null) : base(aServices, aIdentifier, aProcDefImageUseConfig)
        {
        }

        /// <summary>
        /// This file-name fragment is also what ChemoPhaseBottomStrengthImageType reports.
        /// </summary>
        public static string FileNameImageTypeComponent => "ChemoPhBStr";

        /// <summary>
        /// Binds loading to the services' bottom-plane initial-mask payload getter.
        /// </summary>
        protected override Func<ScanVesselImageStackIdentifier, ImageFileTypeCode, ProcDefImageUseConfig, byte[]> GetLoadMethod(IScanVesselImageServices s) =>
            s.GetChemoPhaseBottomInitialMaskPayload;
    }
}
