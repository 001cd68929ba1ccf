/*
 * Holds a spheroid bright-field object mask. It is built either from services and a task
 * identifier, to load it again, or from a source image's info, status and bright-field channel
 * result.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    public class SphBrightFieldMask : AlysJobMask<ISphBfObject, ISphBfMetrics>
    {
        public SphBrightFieldMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier, SphBrightFieldMaskType myImageType) : base(myImageType, aServices, aIdentifier) { }

        /// <summary>
        /// The mask's objects and metrics come from bfResult, and its state comes from aStatus.
        /// </summary>
        public SphBrightFieldMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus, AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> bfResult, Cube aCube, SphBrightFieldMaskType myImageType) : base(myImageType, aSourceInfo, aStatus, bfResult) { }
    }
}
