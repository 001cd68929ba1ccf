using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// A class to assist with exporting an image stack set.
    /// </summary>
    public class ImageExportProviderState : DisposableBase, Solletra.IncuCyte.Models.Domain.Exports.FormatProviders.IExportable 
    {
        /// <summary>
        /// ImageExportProvider.
        /// </summary>
        private ImageExportProvider _imageExportProvider;
        /// <summary>
        /// IImageExportApi.
        /// </summary>
        private IImageExportApi _imageExportApi;
        /// <summary>
        /// ImageStackIdentifier.
        /// </summary>
        private ImageStackIdentifier _imageStackIdentifier;
        /// <summary>
        /// The owning imagestack
        /// </summary>
        private OwningImageStack _owningImageStack;
        /// <summary>
        /// ImageSize.
        /// </summary>
        private ImageSize _ImageSize;
        /// <summary>
        /// The initial source rect.
        /// </summary>
        private RectangleF _initialSourceRect;
        /// <summary>
        /// Depicts the information about the Image Mark export
        /// </summary>
        private ImageMarkExportContext _imageMarkExportContext;
        /// <summary>
        /// GenericImageFormatProviderDescription collection.
        /// </summary>
        private List<GenericImageFormatProviderDescription> _exportFormatProviderDescriptions;
        /// <summary>
        /// IExportFormatProvider collection.
        /// </summary>
        private List<IExportFormatProvider> _exportFormatProviders;

        /// <summary>
        /// Details of the ImageExportApi that this instance was constructed with.
        /// </summary>
        public IImageExportApi ImageExportApi
        {
            // Every getter checks for disposal first, so any read after Dispose fails instead of
            // returning fields that Dispose has cleared.
            get { AssertNotDisposed(); return _imageExportApi; }
        }
        /// <summary>
        /// The ImageStackIdentifier that this export context is dealing with: VesselID, JobID, SDT, swell, etc.
        /// </summary>
        public ImageStackIdentifier ImageStackIdentifier
        {
            get { AssertNotDisposed(); return _imageStackIdentifier; }
        }
        /// <summary>
        /// Export size.
        /// </summary>
        public ImageSize ImageSize
        {
            get { AssertNotDisposed(); return _ImageSize; }
        }
        /// <summary>
        /// Initial selection rect.
        /// </summary>
        public RectangleF InitialSourceRect
        {
            get { AssertNotDisposed(); return _initialSourceRect; }
        }
        /// <summary>
        /// Details about the imagemark export
        /// </summary>
        public ImageMarkExportContext ImageMarkExportContext
        {
            get { AssertNotDisposed(); return _imageMarkExportContext; }
        }

        /// <summary>
        /// True if the export is as a GenericImageFormatProviderDescriptions only operation. No actual IExportFormatProvider objects are included.
        /// </summary>
        public bool ExportFormatProviderDescriptionsOnly
        {
            // True only when descriptions were supplied and no providers have been created yet.
            // The first call to ExportFormatProvider(description) sets up the provider list, and
            // after that this is always false.
            get { AssertNotDisposed(); return (ExportFormatProviderDescriptions != null && ExportFormatProviders == null); }
        }
        /// <summary>
        /// Descriptions about what the composite services can handle, like channel ids, etc.
        /// </summary>
        public IEnumerable<GenericImageFormatProviderDescription> ExportFormatProviderDescriptions
        {
            get { AssertNotDisposed(); return _exportFormatProviderDescriptions; }
        }
        /// <summary>
        /// Actual composite format providers available.
        /// </summary>
        public IEnumerable<IExportFormatProvider> ExportFormatProviders
        {
            get { AssertNotDisposed(); return _exportFormatProviders; }
        }

        /// <summary>
        /// returns the image stack tiem space for the VesselID
        /// </summary>
        public ImageStackTimeSpace ImageStackTimeSpace
        {
            // Built fresh on each read from the scan date, swell and site of the identifier's scan
            // vessel.
            get { AssertNotDisposed(); return new ImageStackTimeSpace(ImageStackIdentifier.ScanVesselIdentifier.ScanDateTime, ImageStackIdentifier.ScanVesselIdentifier.Swell, ImageStackIdentifier.ScanVesselIdentifier.SwellSite); }
        }

        /// <summary>
        /// Returns the attached vessel ID for the ImageStackIdentifier
        /// </summary>
        public int VesselID
        {
            get { AssertNotDisposed(); return ImageStackIdentifier.ScanVesselIdentifier.VesselID; }
        }

        /// <summary>
        /// Returns the attached Job ID for the ImageStackIdentifier
        /// </summary>
        public int JobID
        {
            get { AssertNotDisposed(); return ImageStackIdentifier.JobID; }
        }

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="aImageExportProvider"></param>
        /// <param name="aImageExportApi"></param>
        /// <param name="aImageStackIdentifier"></param>
        /// <param name="aOwningImageStack"></param>
        /// <param name="aImageSize"></param>
        /// <param name="aInitialSourceRect"></param>
        /// <param name="aImageMarkExportContext"></param>
        /// <param name="aExportFormatProviderDescriptions"></param>
        /// <param name="aExportFormatProviders"></param>
        public ImageExportProviderState(ImageExportProvider aImageExportProvider, IImageExportApi aImageExportApi
            , ImageStackIdentifier aImageStackIdentifier, OwningImageStack aOwningImageStack, ImageSize aImageSize, RectangleF aInitialSourceRect
            , ImageMarkExportContext aImageMarkExportContext, List<GenericImageFormatProviderDescription> aExportFormatProviderDescriptions, List<IExportFormatProvider> aExportFormatProviders)
            : base()
        {
            // The initial source rect and the image mark context are not checked, so the image
            // mark context may be null.
            SnAssert.NotNull(aImageExportProvider, aImageExportApi, aImageStackIdentifier, aOwningImageStack, aImageSize);
            // At least one of the two lists must be present. A state with descriptions only
            // creates its providers lazily.
            SnAssert.NotBothNull(aExportFormatProviders, aExportFormatProviderDescriptions);
            _imageExportProvider = aImageExportProvider;
            _imageExportApi = aImageExportApi;
            _imageStackIdentifier = aImageStackIdentifier;
            _owningImageStack = aOwningImageStack;
            _ImageSize = aImageSize;
            _initialSourceRect = aInitialSourceRect;
            _imageMarkExportContext = aImageMarkExportContext;
            _exportFormatProviderDescriptions = aExportFormatProviderDescriptions;
            _exportFormatProviders = aExportFormatProviders;
        }

        /// <summary>
        /// Gets a single composite export services implementor based on the description provider, caching the result for GC efficiency.
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        public IExportFormatProvider ExportFormatProvider(GenericImageFormatProviderDescription description)
        {
            AssertNotDisposed();
            SnAssert.NotNull(description);
            IExportFormatProvider iFormat = null;
            //rebuild any lost format providers after GC cleanup, since it is a custom cache instead of GdiCaches.
            if (_exportFormatProviders == null)
            {
                // A null list also happens after Dispose clears it, and in the descriptions-only
                // case. Creating it here lets the cache refill.
                _exportFormatProviders = new List<IExportFormatProvider>();
            }
            if (ExportFormatProviders.Any())
            {
                // The cache is matched by TypeCode, so there is at most one cached provider per
                // type code. If several share a code, the first one wins.
                iFormat = ExportFormatProviders.Where(format => format.TypeCode == description.TypeCode).FirstOrDefault();
            }
            if (iFormat == null)
            {
                // On a cache miss the owning provider builds the format provider. Nulls are not
                // cached, so the next call with the same code asks again.
                iFormat = _imageExportProvider.ExportFormatProvider(description);
                if (iFormat != null)
                {
                    // A provider is cached only when it was built, and from then on this state
                    // owns it and disposes it.
                    _exportFormatProviders.Add(iFormat);
                }
            }
            return iFormat;
        }
        /// <summary>
        /// Gets a single composite export services implementor based on the type code, caching the result for GC efficiency.
        /// </summary>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public IExportFormatProvider ExportFormatProvider(string typeCode)
        {
            AssertNotDisposed(); SnAssert.NotNull(typeCode);
            IExportFormatProvider exportProvider = null;
            // If the code is unknown, or there are no descriptions, this returns null rather than
            // throwing.
            if (ExportFormatProviderDescriptions != null && ExportFormatProviderDescriptions.Any())
            {
                var description = ExportFormatProviderDescriptions.Where((desc) => { return desc.TypeCode == typeCode; }).FirstOrDefault();
                if (description != null)
                {
                    exportProvider = ExportFormatProvider(description);
                }
            }
            return exportProvider;
        }

        /// <summary>
        /// Call Dispose.
        /// </summary>
        /// <param name="userCalled"></param>
        protected override void Dispose(bool userCalled)
        {
            // Returning early keeps a second Dispose from disposing the owning stack or the
            // providers twice.
            if (IsDisposed) { return; }
            base.Dispose(userCalled);
            // Owned objects are released only on an explicit Dispose, never on the finalizer path.
            if (userCalled)
            {
                _imageExportProvider = null;
                if (_owningImageStack != null)
                {
                    // This state owns the owning image stack, so disposing the state disposes the
                    // stack.
                    _owningImageStack.Dispose();
                    _owningImageStack = null;
                }
                if (_exportFormatProviders != null && _exportFormatProviders.Any())
                {
                    // All cached providers are disposed here, including ones handed out earlier.
                    // Callers must not keep using them after this state is disposed.
                    _exportFormatProviders.ForEach((p) => { p.Dispose(); });
                    _exportFormatProviders = null;
                }
            }
        }
    }
}
