/*
 * Extends a copied SearchJob with a list of analysis scan time and pattern pairs. The constructor
 * copies the given sequence into a new list, so a null sequence throws ArgumentNullException.
 */
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.VesselWares;




namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public class SearchJobAndScanTimes : SearchJob {
        public SearchJobAndScanTimes() { }

        public SearchJobAndScanTimes(SearchJob j, IEnumerable<DateTimeScanPatternPair> analysisScans)
            : base(j) {
            this.AnalysisScans = analysisScans.ToList<DateTimeScanPatternPair>();
        }

        public List<DateTimeScanPatternPair> AnalysisScans { get; set; }
    }
}
