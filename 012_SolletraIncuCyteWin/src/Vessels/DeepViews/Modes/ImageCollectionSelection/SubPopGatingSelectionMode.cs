/*
 * Selects images for sub-population gating, treating the selections under all scan times as one
 * pool. The containment check, the reported sites and whole-well removal all read that flattened
 * pool rather than one time's list. Reported sites are copies adapted to the requested scan
 * vessel.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageColectionSelection;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using System.Collections.Generic;
using System.Linq;
using ScanVessel = Solletra.IncuCyte.Models.Domain.Scans.ScanVessel;

namespace Solletra.IncuCyte.Win.Vessels.DeepViews.Modes.ImageCollectionSelection
{
    public class SubPopGatingSelectionMode : ImageCollectionSelectionMode
    {
        public SubPopGatingSelectionMode(DeepViewUIState state) : base(state)
        {
            AllowUnLimitedImageSelection();
        }

        protected override bool ContainsSite(DvImageCollectionSelectionInfo site)
        {
            var infos = _uiState.SelectionInfos.SelectMany(i => i.Value).ToList();
            // A site counts as present if it intersects any selection at any time.
            return InfosContainsIntersectingSite(infos, site);
        }

        public override List<DvImageCollectionSelectionInfo> GetImageSites(ScanVessel sv)
        {
            var infos = new List<DvImageCollectionSelectionInfo>();
            foreach (var info in _uiState.SelectionInfos.SelectMany(i => i.Value))
            {
                // Each entry is copied for the given vessel. A site stored under several times
                // therefore produces several copies.
                var theCopy = info.CopyForScan(sv);
                infos.Add(theCopy);
            }
            return infos;
        }

        protected override void RemoveAllImages(ScanDateTime time, DvImageCollectionSelectionInfo selectInfo)
        {
            // Matches are gathered as (time, info) pairs into a list before removing anything, so
            // the lists are not modified while they are enumerated. Every entry in the clicked
            // well is matched, whatever its time.
            var pairs = _uiState.SelectionInfos.SelectMany(infoSet => infoSet.Value, (infoSet, info) => (infoSet, info))
                        .Where(a => a.info.Site.Swell.Equals(selectInfo.Site.Swell)).Select(a => (a.infoSet.Key, a.info)).ToList();

            pairs.ForEach(pair =>
            {
                _uiState.SelectionInfos[pair.Key].Remove(pair.info);
                // Each removed entry is also removed from the UI state's export sites, keeping
                // both in step.
                _uiState.RemoveExportSite(pair.info.Site);
            });
        }
    }
}
