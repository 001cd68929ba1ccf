using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;

namespace Solletra.IncuCyte.Models.Domain.Images.Exports
{
    /// <summary>
    /// Supports IImageBlenderExportFactory for the PCD
    /// </summary>
    public class BlenderExportDelayLoader : DisposableBase
    {
        private IImageBlenderExportFactory _factory;
        private ScanVesselImageStackIdentifier _stackId;
        private IDvImageProviderApi _api;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="iFactory"></param>
        /// <param name="api"></param>
        public BlenderExportDelayLoader(IImageBlenderExportFactory iFactory, IDvImageProviderApi api)
        {
            // Neither argument is checked. A null factory only fails later, on the first method
            // that uses it.
            _factory = iFactory; _api = api;
        }
        /// <summary>
        /// loads the context.
        /// </summary>
        /// <param name="identifier"></param>
        public void LoadContext(ScanVesselImageStackIdentifier identifier)
        {
            // Stores the identifier only. Call this before the Create methods, or they pass a null
            // stack id to the factory.
            _stackId = identifier;
        }
        /// <summary>
        /// CreateExportBlendedImageCopyHeadless
        /// </summary>
        /// <returns></returns>
        public IExportBlenderHeadless CreateExportBlendedImageCopyHeadless()
        {
            // A fresh export blender is built each call from the stored identifier and api. The
            // caller owns what is returned.
            return _factory.CreateExportBlendedImageCopyHeadless(_stackId, _api);
        }
        /// <summary>
        /// exports adjusted image.
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        public IExportBlenderHeadless CreateExportAdjustedImageCopyHeadless(IImageType iType)
        {
            return _factory.CreateExportAdjustedImageCopyHeadless(iType, _stackId, _api);
        }
        /// <summary>
        /// IsBlendingCompositeAvailable
        /// </summary>
        /// <returns></returns>
        public bool IsBlendingCompositeAvailable()
        {
            // These availability checks go straight to the factory and do not depend on
            // LoadContext.
            return _factory.IsBlendingCompositeAvailable();
        }
        /// <summary>
        /// is export adjusted image available.
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        public bool IsExportAdjustedImageAvailable(IImageType iType)
        {
            return _factory.IsExportAdjustedImageAvailable(iType);
        }
        /// <summary>
        /// returns the channel intensities.
        /// </summary>
        /// <param name="iType"></param>
        /// <returns></returns>
        public Tuple<float, float> GetColorBlendChannelIntensities(IImageType iType)
        {
            return _factory.GetColorBlendChannelIntensities(iType);
        }
    }
}
