/*
 * Renders one well site's image into a bitmap for export without a visible viewer. The static
 * factory builds a separate packed-view UI state and an export request manager from the live
 * viewer's state, and hands both to a new exporter through LoadContext. The stack and API come
 * later through LoadContextHeadless or either Create...Headless method. GetBlendedImage then
 * reloads the UI state for that stack's scan, requests the site's view, waits for its image data
 * and draws it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Exports
{
    public class DvImageAndMovieExporter : IImageBlenderExportFactory, IExportBlenderHeadless
    {
        /// <summary>
        /// Set by LoadContext together with _uiState; GetBlendedImage and the channel queries read
        /// both.
        /// </summary>
        private ExportDvRequestManager _manager;
        private DeepViewUIState _uiState;
        private DvViewableImageSite _currentSite;
        private ScanVesselImageStackIdentifier _stackID;
        private IDvImageProviderApi _api;

        /// <summary>
        /// Takes the vessel and job from the current UI state; the job is null when the state's job
        /// isn't a Job.
        /// </summary>
        public static BlenderExportDelayLoader CreateBlenderDelayLoader(IDvImageProviderApi api,
            IDeepViewUiState currUiState, object messagingView)
            => CreateBlenderDelayLoader(api, currUiState, messagingView, currUiState.ScanVessel, currUiState.Job as Job);

        public static BlenderExportDelayLoader CreateBlenderDelayLoader(IDvImageProviderApi api,
            IDeepViewUiState currUiState, object messagingView, ScanVessel scanVessel, Job job)
        {
            var exporter = new DvImageAndMovieExporter();

            // The export works from its own UI state built from a serialized string of the current
            // channel configuration, a snapshot taken at this moment.
            var uIState = new DeepViewUIState(api.UserPrefs(), 0, currUiState.View, currUiState.ConfigManager.SerializeToString(), messagingView, false, null);
            uIState.PackedView = true;

            var context =
                new DeepViewUIStateContext(
                    scanVessel,
                    currUiState.CurrentUser,
                    job,
                    currUiState.ChipSize,
                    new List<DvImageCollectionSelectionInfo>());
            uIState.LoadContext(context);
            var messageSvc = ServiceContainer.Default.GetRequiredService<IDeepViewMessageService>();
            var manager = new ExportDvRequestManager();
            manager.LoadContext(new DvEngineFactory(), new DvDataFetcher(api), uIState, messageSvc, api.GetScannedScanPatterns(scanVessel.ID()), messagingView);
            exporter.LoadContext(manager, uIState);

            // The exporter has no stack or API yet; LoadContextHeadless must set them before
            // GetBlendedImage runs.
            return new BlenderExportDelayLoader(exporter, api);
        }

        public void ClearContext()
        {
            
        }

        public Image GetBlendedImage(bool withTags = false)
        {
            ScanVesselImageStackIdentifier stack = _stackID;
            // The vessel is fetched for the stack's own scan date/time and loaded into the UI
            // state, because every geometry and size read below comes from _uiState.ScanVessel.
            var scanVessel = _api.DeepViewDemoApi().GetScanVessel(_stackID.VesselID, _stackID.ScanDateTime);
            _uiState.LoadContext(new DeepViewUIStateContext(scanVessel, _uiState.CurrentUser, _uiState.Job, _uiState.ChipSize, null));

            var stackSite = new ImageSite(stack.Swell, stack.SwellSite);
            var mapLocations = new List<PointF>(_uiState.ScanVessel.GetImageSitesForCurrentGeometry());
            var swellCenterPoint = _uiState.ScanVessel.GeometryProvider.SwellToPointF(stack.Swell);
            // Site center in mm is the well center plus that site's offset, indexed zero-based, so
            // SwellSite must lie within the site list. E.g. well center (10, 20) plus offset (0.5,
            // -0.3) gives (10.5, 19.7).
            var centerPoint = new PointF(swellCenterPoint.X + mapLocations[stack.SwellSite.ValueZeroBased].X, swellCenterPoint.Y + mapLocations[stack.SwellSite.ValueZeroBased].Y);

            // With a 1.2 x 0.9 mm image centered at (10.5, 19.7), the top-left is x = 9.9, y =
            // 19.25.
            float x = centerPoint.X - _uiState.ScanVessel.DrawingOrientedImageSize_mm.Width / 2.0F;
            float y = centerPoint.Y - _uiState.ScanVessel.DrawingOrientedImageSize_mm.Height / 2.0F;

            var rect = new RectangleF(x, y, _uiState.ScanVessel.DrawingOrientedImageSize_mm.Width, _uiState.ScanVessel.DrawingOrientedImageSize_mm.Height);

            int scanId = _manager.ScanIDForScanDateTime(stack.ScanDateTime);
            _currentSite = new DvViewableImageSite(
                stackSite,
                rect,
                rect,
                0,
                _uiState.ScanVessel.ID(),
                scanId,
                _manager.Engine);

            _manager.SetView(_currentSite);

            // Polls every 50 ms and pumps the Windows message queue so work delivered through
            // UI-thread messages can run; the method returns only once the site reports new image
            // data.
            while (_currentSite.HasNewImageDataAvailable == false)
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            }

            Bitmap bmp = new Bitmap(_uiState.ScanVessel.ImageSize().Size_pixels.Width, _uiState.ScanVessel.ImageSize().Size_pixels.Height);
            Graphics gr = Graphics.FromImage(bmp);
            var clip = _uiState.ScanVessel.GeometryProvider.Bounds;
            // Pixels per mm on each axis; a 1000-pixel width over 2.0 mm gives 500.
            var scaleX = _uiState.ScanVessel.ImageSize().Size_pixels.Width / _uiState.ScanVessel.DrawingOrientedImageSize_mm.Width;
            var scaleY = _uiState.ScanVessel.ImageSize().Size_pixels.Height / _uiState.ScanVessel.DrawingOrientedImageSize_mm.Height;
            gr.ScaleTransform(scaleX, scaleY);
            // With the default prepend order the translation acts first: (x, y) maps to the origin
            // and (x + width, y + height) scales to the bitmap's pixel size, so the rectangle
            // fills the bitmap.
            gr.TranslateTransform(-x, -y);
            _currentSite.DrawImage(gr, _uiState);
            gr.Flush();
            return bmp;
        }

        public void LoadContextHeadless(ScanVesselImageStackIdentifier stackId, IDvImageProviderApi api)
        {
            _stackID = stackId;
            _api = api;
        }

        /// <summary>
        /// Both Create...Headless methods only store the stack and API and return this same
        /// instance, so a later call replaces the earlier stack.
        /// </summary>
        public IExportBlenderHeadless CreateExportAdjustedImageCopyHeadless(IImageType iType, ScanVesselImageStackIdentifier stackId, IDvImageProviderApi api)
        {
            LoadContextHeadless(stackId, api);
            return this;
        }

        public IExportBlenderHeadless CreateExportBlendedImageCopyHeadless(ScanVesselImageStackIdentifier stackId, IDvImageProviderApi api)
        {
            LoadContextHeadless(stackId, api);
            return this;
        }

        /// <summary>
        /// Returns the channel's range as (min, max), or null when the channel is off, has no
        /// configuration, or isn't a color-channel configuration.
        /// </summary>
        public Tuple<float, float> GetColorBlendChannelIntensities(IImageType iType)
        {
            if (IsExportAdjustedImageAvailable(iType) == false)
                return null;

            var config = _uiState.ConfigManager.GetConfigurationForImageType(iType) as DvEngineColorChannelBaseConfiguration;
            if (config == null || !config.On)
                return null;

            return new Tuple<float, float>(
                    config.ColorConfig.Range.Min, config.ColorConfig.Range.Max);
        }

        public bool IsBlendingCompositeAvailable()
        {
            // A composite needs at least two enabled channel configurations.
            return _uiState.ConfigManager.EnabledConfigsCount > 1;
        }

        public bool IsExportAdjustedImageAvailable(IImageType iType)
        {
            DvEngineChannelConfiguration config = _uiState.ConfigManager.GetConfigurationForImageType(iType);
            if (config == null)
                return false;
            return config.On;
        }

        public void LoadContext(ExportDvRequestManager manager, DeepViewUIState state)
        {
            Solletra.SnAssert.NotNull(manager, state);
            _uiState = state;
            _manager = manager;
        }
    }
}
