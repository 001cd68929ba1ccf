/*
 * Defines the two bright-field mask images that a spheroid invasion analysis produces: one for the
 * whole object and one for the invading cells. Both derive from SphBrightFieldMask and differ only
 * in the image-type instance they hand to the base. Each offers two construction paths. One is
 * keyed by job image services and a task identifier. The other is built directly from a source
 * image's info, a task status, a bright-field channel result and the cube, which is how
 * SphInvPreviewer creates them after processing.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ImageTypes;
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Images
{
    using Solletra.Drawing;
    using Solletra.Drawing.FreeImages;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
    using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
    using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;

    public class SphInvWholeObjectBrightFieldMask : SphBrightFieldMask
    {
        /// <summary>
        /// Service-based path: the base is given the services and identifier, and the image
        /// contents are left to the base.
        /// </summary>
        public SphInvWholeObjectBrightFieldMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(aServices, aIdentifier, new SphInvWholeObjectBrightFieldMaskType())
        { }

        /// <summary>
        /// Result-based path: the base draws the mask from bfResult, labels it with aSourceInfo and
        /// aStatus, and uses aCube for the optics context.
        /// </summary>
        public SphInvWholeObjectBrightFieldMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
                                                AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> bfResult,
                                                Cube aCube)
            : base(aSourceInfo, aStatus, bfResult, aCube, new SphInvWholeObjectBrightFieldMaskType())
        { }
    }

    public class SphInvInvadingCellsBrightFieldMask : SphBrightFieldMask
    {
        public SphInvInvadingCellsBrightFieldMask(IJobImageServices aServices, JobTaskIdentifier aIdentifier)
            : base(aServices, aIdentifier, new SphInvInvadingCellsBrightFieldMaskType())
        { }

        public SphInvInvadingCellsBrightFieldMask(ScanVesselImageInfo aSourceInfo, JobTaskStatus aStatus,
                                                  AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> bfResult,
                                                  Cube aCube)
            : base(aSourceInfo, aStatus, bfResult, aCube, new SphInvInvadingCellsBrightFieldMaskType())
        { }
    }
}
