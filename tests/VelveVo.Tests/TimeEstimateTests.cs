/*
 * Checks the scan, mark and calibration time estimators through their interop classes, asserting
 * only orderings and failures rather than exact seconds. Small factories build a circular 96-well
 * vessel, its optics, a list of wells laid out in rows of twelve, and a single channel with a
 * chosen exposure. Standard96 combines these into one standard-scan estimate. Results come back
 * through float pointers, which is why the class is unsafe and why each output is a local whose
 * address is taken.
 */
using System.Collections.Generic;
using System.Linq;
using VelveVo.MarkTimeEstimation;
using VelveVo.ScanTimeEstimation;
using Xunit;

namespace VelveVo.Tests
{
    // Scan, mark and calibration time estimates, called the way 011's estimators call them.
    public unsafe class TimeEstimateTests
    {
        private const int BuildType = 2, Standard = 1;

        private static VesselInfo Plate96() => new VesselInfo { bCircular = true, dblSorWDimWidthOrRadius_mm = 6.4, dblSorWDimHeight_mm = 6.4, nVesselTypeID = 7, dblWell2WellDist = 9.0 };

        private static AcquisitionInfo Optics() => new AcquisitionInfo { nNumWells = 96, nMagnification = 2, dblObjMagFactor = 10.0, dblCorrectedFOVHeightMM = 1.0, dblCorrectedFOVWidthMM = 1.4 };

        /// <summary>
        /// Well i sits at row i / 12 and column i % 12, so i = 13 is row 1, column 1.
        /// </summary>
        private static List<ScanPatternSwell> Wells(int count) =>
            Enumerable.Range(0, count).Select(i => new ScanPatternSwell { RowZeroBased = i / 12, ColumnZeroBased = i % 12 }).ToList();

        private static List<ColorChannelInfo> Green(int exposure_ms) =>
            new List<ColorChannelInfo> { new ColorChannelInfo { lamp = 1, acquisitionTime_ms = exposure_ms, frameCount = 1, focusOffset_um = 5 } };

        private static float Standard96(int wells, int imagesPerWell, int exposure_ms)
        {
            // Stack locals need no pinning, so &seconds can be passed directly. The estimator's
            // true return is asserted before the value is trusted.
            float seconds = 0;
            using (var e = new ScanTimeEstimatorInterop(BuildType))
            {
                Assert.True(e.EstimateStandardScanTime(Standard, Plate96(), Optics(), Green(exposure_ms), Wells(wells), imagesPerWell, &seconds));
            }
            return seconds;
        }

        [Fact]
        public void StandardScanTimeGrowsWithWellsImagesAndExposure()
        {
            float oneWell = Standard96(1, 1, 300);
            Assert.True(oneWell > 0.3f);
            // The full plate must cost more than 50 single-well scans, not merely more than one.
            Assert.True(Standard96(96, 1, 300) > 50 * oneWell);
            Assert.True(Standard96(12, 4, 300) > Standard96(12, 1, 300));
            Assert.True(Standard96(12, 1, 800) > Standard96(12, 1, 300));
        }

        [Fact]
        public void ImagesPerWellThatDoNotFitTheWellFailTheEstimate()
        {
            float seconds = -1;
            using (var e = new ScanTimeEstimatorInterop(BuildType))
            {
                // Three and 400 images per well are both expected to be refused for this well, and
                // a well size of zero refuses the estimate.
                Assert.False(e.EstimateStandardScanTime(Standard, Plate96(), Optics(), Green(300), Wells(4), 3, &seconds));
                Assert.False(e.EstimateStandardScanTime(Standard, Plate96(), Optics(), Green(300), Wells(4), 400, &seconds));
                VesselInfo noWells = Plate96();
                noWells.dblSorWDimWidthOrRadius_mm = 0;
                Assert.False(e.EstimateStandardScanTime(Standard, noWells, Optics(), Green(300), Wells(4), 1, &seconds));
            }
            // Failed estimates leave the output untouched, so the -1 sentinel survives all three
            // calls.
            Assert.Equal(-1, seconds);
        }

        [Fact]
        public void ChemotaxisCountsTopAndBottomPlanesAndCellByCellAddsASeedImage()
        {
            var top = new ChemoColorChannelInfo { acquisitionTime_ms = 400, frameCount = 1, acquireTop = true };
            var both = new ChemoColorChannelInfo { acquisitionTime_ms = 400, frameCount = 1, acquireTop = true, acquireBottom = true };
            float topOnly = 0, topAndBottom = 0, standard = 0, cellByCell = 0;
            using (var e = new ScanTimeEstimatorInterop(BuildType))
            {
                Assert.True(e.EstimateChemoScanTime(Plate96(), Optics(), new List<ChemoColorChannelInfo> { top }, Wells(96), 1, &topOnly));
                // Same 400 ms exposure as top alone, but this channel also acquires the bottom
                // plane.
                Assert.True(e.EstimateChemoScanTime(Plate96(), Optics(), new List<ChemoColorChannelInfo> { both }, Wells(96), 1, &topAndBottom));
                Assert.True(e.EstimateStandardScanTime(Standard, Plate96(), Optics(), Green(400), Wells(96), 1, &standard));
                Assert.True(e.EstimateAdherentCellByCellScanTime(Plate96(), Optics(), Green(400), Wells(96), 1, &cellByCell));
            }
            Assert.True(topAndBottom > topOnly);
            // Cell-by-cell must cost more than a standard scan with the same channel, wells and
            // image count.
            Assert.True(cellByCell > standard);
        }

        [Fact]
        public void VesselEstimateWithPerChannelSettingsUsesTheImageDensity()
        {
            float one = 0, four = 0;
            using (var e = new ScanTimeEstimatorInterop(BuildType))
            {
                // The three calls differ only in images per well: 1, 4 and 5. Four images must
                // cost more than twice one, and 5 is expected to fail for this 6-well vessel.
                Assert.True(e.EstimateScanTime(true, 35.0, 35.0, 9, Standard, false, 6, 2, 10f, 1.0f, 1.4f, Wells(6), 1, 39.0, 300, 1, 0, 0, false, false, false, false, 0f, 0f, false, &one));
                Assert.True(e.EstimateScanTime(true, 35.0, 35.0, 9, Standard, false, 6, 2, 10f, 1.0f, 1.4f, Wells(6), 4, 39.0, 300, 1, 0, 0, false, false, false, false, 0f, 0f, false, &four));
                Assert.False(e.EstimateScanTime(true, 35.0, 35.0, 9, Standard, false, 6, 2, 10f, 1.0f, 1.4f, Wells(6), 5, 39.0, 300, 1, 0, 0, false, false, false, false, 0f, 0f, false, &one));
            }
            Assert.True(four > 2 * one);
        }

        [Fact]
        public void MarkTimeGrowsWithDistanceAndMarkSize()
        {
            // Every mark sits 200 microns off its well centre, and only row, column and size vary
            // between the three lists.
            MarkLocation Mark(int row, int column, double size) => new MarkLocation { RowZeroBased = row, ColumnZeroBased = column, MarkDimension_MM = size, WidthOffsetFromCenter_Microns = 200 };
            float near = 0, far = 0, big = 0;
            using (var e = new MarkTimeEstimatorInterop(BuildType))
            {
                e.EstimateMarkTime(7, 6.4f, 6.4f, 2.6f, new List<MarkLocation> { Mark(0, 0, 0.5), Mark(0, 1, 0.5) }, &near);
                // The far pair spans row 0, column 0 to row 7, column 11, the opposite corners of
                // the 8 by 12 grid that Wells assumes.
                e.EstimateMarkTime(7, 6.4f, 6.4f, 2.6f, new List<MarkLocation> { Mark(0, 0, 0.5), Mark(7, 11, 0.5) }, &far);
                e.EstimateMarkTime(7, 6.4f, 6.4f, 2.6f, new List<MarkLocation> { Mark(0, 0, 2.0), Mark(0, 1, 2.0) }, &big);
            }
            // The outputs start at zero, so near > 0 shows that the estimate wrote a result.
            Assert.True(near > 0);
            Assert.True(far > near);
            Assert.True(big > near);
        }

        [Fact]
        public void CalibrationTimesCoverEveryObjectiveAndChannel()
        {
            var one = new List<ObjectiveInfo> { new ObjectiveInfo { id = 1 } };
            var two = new List<ObjectiveInfo> { new ObjectiveInfo { id = 1 }, new ObjectiveInfo { id = 2 } };
            float flrOne = 0, flrTwo = 0, flrTwoOneChannel = 0, optics = 0, repeatability = 0;
            Assert.True(ScanTimeEstimatorInterop.EstimateFLRCalTime(BuildType, 3, one, &flrOne));
            Assert.True(ScanTimeEstimatorInterop.EstimateFLRCalTime(BuildType, 3, two, &flrTwo));
            Assert.True(ScanTimeEstimatorInterop.EstimateFLRCalTime(BuildType, 1, two, &flrTwoOneChannel));
            Assert.True(ScanTimeEstimatorInterop.EstimateOpticsTestTime(BuildType, two, &optics));
            Assert.True(ScanTimeEstimatorInterop.EstimateDrawerRepeatabilityTime(&repeatability));
            // FLR calibration time must scale exactly with the objective count, and 3 channels
            // must cost more than 1.
            Assert.Equal(2 * flrOne, flrTwo);
            Assert.True(flrTwo > flrTwoOneChannel);
            Assert.True(optics > 0 && repeatability > 0);
            // An objective id of -1 is expected to make the optics test estimate fail.
            Assert.False(ScanTimeEstimatorInterop.EstimateOpticsTestTime(BuildType, new List<ObjectiveInfo> { new ObjectiveInfo { id = -1 } }, &optics));
        }
    }
}
