/*
 * Reads the results of a loaded spheroid job for three channels: bright field, color 1 and color
 * 2. Each channel has two calls: metrics for a job at one scan time, and the objects that passed
 * filtering for one image stack. Results are dictionaries keyed by SwellSitePair.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs {

    public interface ILoadedSphJobServices {
        Dictionary<SwellSitePair, ISphBfMetrics> GetSphBrightFieldMetrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, IEnumerable<ISphBfObject>> GetSphPassFilterBrightFieldObjects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, ISphColorMetrics> GetSphColor1Metrics(int jobID, ScanDateTime sdt);
        /// <summary>
        /// Object collections here are declared as IEnumerable, not List, so the declared type
        /// gives callers enumeration only.
        /// </summary>
        Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> GetSphPassFilterColor1Objects(ImageStackIdentifier id);

        Dictionary<SwellSitePair, ISphColorMetrics> GetSphColor2Metrics(int jobID, ScanDateTime sdt);
        Dictionary<SwellSitePair, IEnumerable<IBasicColorObject>> GetSphPassFilterColor2Objects(ImageStackIdentifier id);
    }
}
