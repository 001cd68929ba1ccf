/*
 * Base for angiogenesis mask image types: single-plane acquisitions stored as 32-bit labeled TIFF
 * with no keepout mask, with user-preference keys prefixed "Ang " plus FriendlyName.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ImageTypes
{
    public abstract class AngMaskImageType : AlysJobMaskType
    {
        public override IEnumerable<JobType> JobTypes
        {
            // The iterator yields exactly one job type, so these masks belong only to angiogenesis
            // jobs.
            get { yield return JobTypeCode.Angiogenesis.ToJobType(); }
        }

        public override string UserPrefPrefix => "Ang " + FriendlyName;
        public override bool IsSinglePlaneAcq => true;
        public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffLabeled32;
        public override bool ContainsKeepoutMask => false;
    }
}
