/*
 * Reads the results of a loaded non-adherent sub-population job, keyed by SwellSitePair: metrics
 * for a job at one scan time, and the objects that passed filtering for one image stack.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs {

    public interface ILoadedSubPopJobServices {
        Dictionary<SwellSitePair, SubPopMetrics> GetSubPopMetrics(int jobID, ScanDateTime sdt);

        Dictionary<SwellSitePair, List<SubPopObject>> GetSubPopPassFilterObjects(ImageStackIdentifier id);
    }
}
