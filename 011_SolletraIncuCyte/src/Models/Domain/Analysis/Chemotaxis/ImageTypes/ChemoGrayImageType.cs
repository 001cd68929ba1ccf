/*
 * Abstract base for chemotaxis grey job images. It reports both chemotaxis job types, a "Chemo
 * "-prefixed preference key, and fixed dual-plane, non-mask color flags.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    public abstract class ChemoGrayImageType : AlysJobGreyImageType
    {
        /// <summary>
        /// Subclasses may narrow this list; ChemoColorPreProcImageType overrides it to list
        /// ChemotaxisTopBot alone.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                yield return JobTypeCode.ChemotaxisTopBot.ToJobType();
                yield return JobTypeCode.ChemotaxisTop.ToJobType();
            }
        }

        /// <summary>
        /// If a prefix is added here, GetObjectNameFromContext() must also decipher it.
        /// </summary>
        public override string UserPrefPrefix => "Chemo " + FriendlyName;
        public override bool IsDualPlaneAcq => true;

        public override bool IsAlysJobMask => false;

        public override bool IsColor => true;
        public override bool IsColorDualPlaneAcq => true;
    }
}
