/*
 * Organoid QC bright-field mask image, a thin subclass of the analysis mask that fixes its image
 * type to OqcBrightFieldMaskType. One constructor works from services and a task identifier. The
 * other works from a source image, a task status and a bright-field channel result.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images
{
    /// <summary>
    /// All behaviour comes from the generic analysis mask base over bright-field objects and
    /// metrics.
    /// </summary>
    public class OqcBrightFieldMask : AlysJobMask<ISphBfObject, ISphBfMetrics>
    {
        #region Constructors
        /// <summary>
        /// Used by OqcBrightFieldMaskType for as-saved export; the services and identifier go
        /// straight to the base.
        /// </summary>
        public OqcBrightFieldMask(IJobImageServices aServices,
                                  JobTaskIdentifier aIdentifier,
                                  OqcBrightFieldMaskType myImageType) : base(myImageType,
                                                                             aServices,
                                                                             aIdentifier)
        {
        }

        /// <summary>
        /// Builds the mask from a task's bright-field channel result; the source info, status and
        /// result go to the base, while the cube is not passed on.
        /// </summary>
        public OqcBrightFieldMask(ScanVesselImageInfo aSourceInfo,
                                  JobTaskStatus aStatus,
                                  AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> bfResult,
                                  Cube aCube,
                                  OqcBrightFieldMaskType myImageType) : base(myImageType, aSourceInfo, aStatus, bfResult)
        {
        }
        #endregion
    }
}
