/*
 * Exercises the site-geometry interop on plate shapes built by one helper. It checks how many site
 * configurations a well allows, where each configuration's sites fall, how wide mode and
 * whole-well tiling change the saved image size, and how a rotation swaps the drawn dimensions.
 * Engine fixes every argument except the well shape, well count, acquisition type and wide flag.
 * Sites expands a configuration by asking for its total first and then for each index in turn, and
 * every engine is disposed by a using block.
 */
using System.Collections.Generic;
using System.Linq;
using VelveVo.Drawing;
using Xunit;

namespace VelveVo.Tests
{
    // Image sites as 011's ImageSiteEngine asks for them (objective, vessel type, acquisition type,
    // wide mode; rotate 90 = false, flip X = false, flip Y = true).
    public class SiteGeometryTests
    {
        /// <summary>
        /// Standard and WholeWell are passed as the acquisition type, PhaseSinglePlane is the
        /// argument to the image-size queries, and x10 is passed to every engine built by Engine.
        /// </summary>
        private const int Standard = 1, WholeWell = 6, PhaseSinglePlane = 1, x10 = 2;

        private static ImageSiteEngineInterop Engine(bool circular, double width, double height, int swells, int acquisitionType, bool wide = false)
        {
            return new ImageSiteEngineInterop(circular, width, height, 7, acquisitionType, wide, swells, x10, 10.0, 1.0, 1.4, false, false, true);
        }

        private static List<SpecificSiteResult> Sites(ImageSiteEngineInterop e, int configuration)
        {
            // The total must succeed before its count is used, and site indexes then run from 0 to
            // totalSites - 1.
            TotalSitesResult total = e.GetTotalSites(configuration);
            Assert.True(total.succeeded);
            return Enumerable.Range(0, total.totalSites).Select(i => e.GetSpecificSite(configuration, i)).ToList();
        }

        [Fact]
        public void LargerWellsAllowDenserSiteGridsThatStayInsideTheWell()
        {
            using (var plate96 = Engine(true, 6.4, 6.4, 96, Standard))
            using (var plate6 = Engine(true, 35.0, 35.0, 6, Standard))
            {
                Assert.True(plate96.IsValidVessel());
                int small = plate96.GetSiteConfigurations(), large = plate6.GetSiteConfigurations();
                Assert.True(small >= 1 && large > small);

                // The last configuration index, large - 1, must form a full bounding grid, so its
                // site count equals xBoundingSites times yBoundingSites.
                TotalSitesResult densest = plate6.GetTotalSites(large - 1);
                Assert.Equal(densest.xBoundingSites * densest.yBoundingSites, densest.totalSites);
                foreach (SpecificSiteResult s in Sites(plate6, large - 1))
                {
                    Assert.True(s.succeeded);
                    // Site coordinates are taken relative to the well centre, so each must lie
                    // within half the 35.0 well width, 17.5.
                    Assert.True(System.Math.Sqrt(s.X * s.X + s.Y * s.Y) < 35.0 / 2);
                }
                // Index small is one past the last configuration, and site 1 of configuration 0 is
                // expected to be out of range. Both report failure through succeeded rather than
                // throwing.
                Assert.False(plate96.GetTotalSites(small).succeeded);
                Assert.False(plate96.GetSpecificSite(0, 1).succeeded);
            }
        }

        [Fact]
        public void SitesOfOneConfigurationAreDistinctAndCentredOnTheWell()
        {
            using (var plate6 = Engine(true, 35.0, 35.0, 6, Standard))
            {
                List<SpecificSiteResult> sites = Sites(plate6, 2);
                // Configuration 2 is expected to hold nine sites with distinct grid indexes, with
                // their mean position at the origin to six decimal places.
                Assert.Equal(9, sites.Select(s => (s.xSiteIndex, s.ySiteIndex)).Distinct().Count());
                Assert.Equal(0.0, sites.Average(s => s.X), 6);
                Assert.Equal(0.0, sites.Average(s => s.Y), 6);
            }
        }

        [Fact]
        public void WideModeUsesTheWholeFieldOfViewAndOnlyWholeWellScansTakeAMosaic()
        {
            using (var narrow = Engine(false, 10, 10, 24, Standard))
            using (var wide = Engine(false, 10, 10, 24, Standard, wide: true))
            using (var wholeWell = Engine(false, 10, 10, 24, WholeWell))
            {
                ImageSize_pixels n = narrow.GetSavedImageSize_pixels(PhaseSinglePlane), w = wide.GetSavedImageSize_pixels(PhaseSinglePlane);
                // Without wide mode the saved image is square, and wide mode makes it wider.
                Assert.Equal(n.Width, n.Height);
                Assert.True(w.Width > n.Width);
                Assert.True(narrow.GetIsWideModeAvailable());

                TileLayout none = narrow.GetTiledFovTileLayout();
                // A standard scan has no tile layout, so both counts are zero.
                Assert.Equal(0, none.ColumnCount + none.RowCount);

                TileLayout layout = wholeWell.GetTiledFovTileLayout();
                ImageSize_pixels tile = wholeWell.GetTiledFovTileSize_pixels(PhaseSinglePlane);
                TileOverlap overlap = wholeWell.GetTiledFovTileOverlap_pixels(PhaseSinglePlane);
                ImageSize_pixels mosaic = wholeWell.GetSavedImageSize_pixels(PhaseSinglePlane);
                Assert.True(layout.ColumnCount > 1 && layout.RowCount > 1);
                // Neighbouring tiles share overlap columns, so the mosaic width is the tile count
                // times the tile width, minus one overlap per seam. For example, 3 tiles of 1000
                // px with a 100 px overlap give 2800.
                Assert.Equal(layout.ColumnCount * tile.Width - (layout.ColumnCount - 1) * overlap.ColumnOverlap, mosaic.Width);
                double mpp = wholeWell.GetImageMpp(PhaseSinglePlane);
                // The mosaic must be at least 10000 / mpp pixels on each side, and a whole-well
                // scan offers a single site configuration.
                Assert.True(mosaic.Width >= (int)(10000 / mpp) && mosaic.Height >= (int)(10000 / mpp));
                Assert.Equal(1, wholeWell.GetSiteConfigurations());
            }
        }

        [Fact]
        public void DrawingOrientationFollowsTheRotation()
        {
            ImageSize_mm upright = NaturalViewInterop.OrientForDrawing(1.4, 1.0, 0);
            ImageSize_mm turned = NaturalViewInterop.OrientForDrawing(1.4, 1.0, 270);
            Assert.Equal((1.4, 1.0), (upright.Width, upright.Height));
            // A rotation of 270 swaps width and height, while 0 leaves them as given.
            Assert.Equal((1.0, 1.4), (turned.Width, turned.Height));
            // The 1.4 dimension becomes the 1167-pixel width, keeping the same ratio as the field
            // of view.
            Assert.Equal(new System.Drawing.Size(1167, 833), ImageDimensionsInterop.GetCorrectedFovImageDimensions(10.0, 1.0, 1.4));
        }
    }
}
