/*
 * Reads the results of a loaded scratch-wound job, returned as dictionaries keyed by
 * SwellSitePair. It returns metrics for a job at one scan time, plus lists of wound, color-1 and
 * color-2 objects that passed filtering for one image stack.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs {

    public interface ILoadedSwJobServices {
        /// <summary>
        /// Metrics are looked up by job ID and scan time, while the object lists below are looked
        /// up by image stack identifier.
        /// </summary>
        Dictionary<SwellSitePair, ISwMetrics> GetSwMetrics(int jobID, ScanDateTime sdt);

        Dictionary<SwellSitePair, List<IPhaseObject>> GetSwPassFilterWoundObjects(ImageStackIdentifier id);
        Dictionary<SwellSitePair, List<IBasicColorObject>> GetSwPassFilterColor1Objects(ImageStackIdentifier id);
        Dictionary<SwellSitePair, List<IBasicColorObject>> GetSwPassFilterColor2Objects(ImageStackIdentifier id);
    }
}
