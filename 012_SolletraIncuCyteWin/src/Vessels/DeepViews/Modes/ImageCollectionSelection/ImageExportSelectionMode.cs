/*
 * Selects images for export with no limit on how many can be chosen, and replaces the base
 * selection layer with the export highlight layer. Adding a single image also adds the same site
 * under every scan time whose scan pattern has enough images per well. This means one click
 * selects that site across the whole time range. Removing a site strips every intersecting entry
 * from all times.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Linq;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageCollectionSelection
{
    public class ImageExportSelectionMode : ImageCollectionSelectionMode
    {
        public ImageExportSelectionMode(DeepViewUIState state) : base(state)
        {
            AllowUnLimitedImageSelection();
        }

        protected override void CreateSelectionlayer()
        {
            _selectionLayer = new ImageExportSelectionLayer(this, _uiState);
        }
        public override void AddSingleImage(ScanDateTime time, DvImageCollectionSelectionInfo info)
        {
            // The base add runs first, then the selection spreads to the other scan times.
            base.AddSingleImage(time, info);

            _uiState.TimeRangeScanPatterns.GetAllScanTimes().ToList().ForEach(x =>
            {
                var time = new ScanDateTime(x);
                var scanPattern = _uiState.TimeRangeScanPatterns.GetScanPattern(time);
                // The site is added only where the pattern has that many sites. For example,
                // zero-based site 3 fits a pattern with 4 images per well but is skipped for one
                // with 3.
                if (info.Site.SwellSite.ValueZeroBased < scanPattern.ImagesPerSwell)
                {
                    if (!_uiState.SelectionInfos.ContainsKey(time))
                    {
                        _uiState.SelectionInfos.Add(time, new());
                    }

                    _ = _uiState.ScanVessel.GetImageSitesForForImagesPerWellUsingCurrentRules(scanPattern.ImagesPerSwell);
                    // Sites are compared by equality so repeated clicks never duplicate a site
                    // under the same time. The same info instance is shared across times.
                    if (!_uiState.SelectionInfos[time].Where(i => i.Site.Equals(info.Site)).Any())
                    {
                        _uiState.SelectionInfos[time].Add(info);
                    }
                }
            });
        }

        protected override void RemoveIfPresent(DvImageCollectionSelectionInfo site)
        {
            base.RemoveIfPresent(site);
            _uiState.SelectionInfos.Keys.ToList().ForEach(t =>
            {
                // Matching uses intersection rather than equality, so overlapping entries are
                // removed too.
                _uiState.SelectionInfos[t].RemoveAll(x => x.IsIntersectingInfo(site));
            });
        }
    }
}
