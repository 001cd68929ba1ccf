/*
 * Fixes the shared traits of sub-population mask image types. They belong only to the
 * SubPopulation job type, hold labels, are single-plane, carry a keepout mask and are stored as
 * 32-bit labelled TIFF.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ImageTypes
{
    public abstract class SubPopMaskImageType : AlysJobMaskType
    {
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.SubPopulation.ToJobType();
            }
        }

        /// <summary>
        /// Subclasses give the FriendlyName, which is appended to the "SubPop " prefix.
        /// </summary>
        public override String UserPrefPrefix => "SubPop " + FriendlyName;

        public override Boolean HoldsLabels => true;

        public override Boolean IsSinglePlaneAcq => true;

        public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffLabeled32;

        public override Boolean ContainsKeepoutMask => true;
    }
}
