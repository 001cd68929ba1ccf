using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Activities.Analysis.Jobs.Tasks
{
/// <summary>
/// Counts the analysis tasks for a set of scans as the number of selected swells present in each
/// scan's pattern times that pattern's images per swell.
/// </summary>
public class AlysJobTaskCountCalculator
    {
        #region construction
        /// <param name="aSet">
        /// A scan pattern per Scan, units: image count per Swell; 
        /// both colors will have the same number of images.
        /// </param>
        public AlysJobTaskCountCalculator(TimeRangeScanPatternSet aSet) 
        {
            SnAssert.NotNull(aSet);
            ScanPatternsByScan = aSet;
        }
        private TimeRangeScanPatternSet ScanPatternsByScan;
        #endregion construction

        #region functionality
        /// <summary>
        /// Example: 2 scans, each with 3 of the given swells in its pattern at 4 images per swell,
        /// give 2 × 3 × 4 = 24. Empty scans or swells give 0.
        /// </summary>
        public int  CalculateCount(IEnumerable<ScanDateTime> scans, IEnumerable<Swell> swells)
        {
            int result = 0;

            // Loop through all scans involved...
            foreach ( var sdt in scans )
            {
                var sp = ScanPatternsByScan.GetScanPattern(sdt);

                // Intersect drops duplicate swells, so a swell listed twice is counted once.
                var swellsAffected = sp.Swells.Intersect(swells).ToArray().Length;

                int taskCountForScan = swellsAffected * sp.ImagesPerSwell;

                result += taskCountForScan;
            }

            return result;
        }
        #endregion functionality
    }
}
