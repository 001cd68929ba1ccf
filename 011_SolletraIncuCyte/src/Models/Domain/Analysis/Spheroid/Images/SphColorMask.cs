/*
 * Serves as the common base for the three spheroid color masks. It fixes the object and metric
 * types to basic color objects with spheroid color metrics. It forwards either services and an
 * identifier, or source info, status and a color channel result, to the generic mask.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public abstract class SphColorMask : AlysJobMask<IBasicColorObject, ISphColorMetrics>
    {
        protected SphColorMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier, SphColorMaskType aImageType) : base(aImageType, aServices, aIdentifier) { }

        protected SphColorMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, ColorAlysChannelTaskResult<IBasicColorObject, ISphColorMetrics> aColorResult, SphColorMaskType aImageType) : base(aImageType, aSourceInfo, aStatus, aColorResult)
        {}
    }
}
